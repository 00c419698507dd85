/*
 * Single-method interface that returns a 64-bit value from the Java
 * createNativeNetworkStatePredictorFactory method.
 */
namespace Org.Webrtc;

/// <summary>
/// Register binds it to org/webrtc/NetworkStatePredictorFactoryFactory; descriptor ()J means no
/// arguments and a Java long result, which nothing here interprets.
/// </summary>
[global::Android.Runtime.Register("org/webrtc/NetworkStatePredictorFactoryFactory", "", "Org.Webrtc.INetworkStatePredictorFactoryFactoryInvoker")]
public interface INetworkStatePredictorFactoryFactory : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

	/// <java-name>
	/// createNativeNetworkStatePredictorFactory
	/// </java-name>
	[global::Android.Runtime.Register ("createNativeNetworkStatePredictorFactory", "()J", "GetCreateNativeNetworkStatePredictorFactoryHandler:Org.Webrtc.INetworkStatePredictorFactoryFactoryInvoker, LibWebRTC.Binding.Android")]
	long CreateNativeNetworkStatePredictorFactory ();
}
