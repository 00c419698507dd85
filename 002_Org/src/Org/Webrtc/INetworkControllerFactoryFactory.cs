/*
 * Single-method interface that returns a 64-bit value from the Java
 * createNativeNetworkControllerFactory method.
 */
namespace Org.Webrtc;

/// <summary>
/// Register binds it to org/webrtc/NetworkControllerFactoryFactory; descriptor ()J means no
/// arguments and a Java long result.
/// </summary>
[global::Android.Runtime.Register("org/webrtc/NetworkControllerFactoryFactory", "", "Org.Webrtc.INetworkControllerFactoryFactoryInvoker")]
public interface INetworkControllerFactoryFactory : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

	/// <java-name>
	/// createNativeNetworkControllerFactory
	/// </java-name>
	[global::Android.Runtime.Register ("createNativeNetworkControllerFactory", "()J", "GetCreateNativeNetworkControllerFactoryHandler:Org.Webrtc.INetworkControllerFactoryFactoryInvoker, LibWebRTC.Binding.Android")]
	long CreateNativeNetworkControllerFactory ();
}
