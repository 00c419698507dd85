/*
 * Single-method interface that returns a 64-bit value from the Java
 * createNativeMediaTransportFactory method.
 */
namespace Org.Webrtc;

/// <summary>
/// Descriptor ()J maps the Java long return to a C# long; nothing here interprets the value.
/// </summary>
[global::Android.Runtime.Register("org/webrtc/MediaTransportFactoryFactory", "", "Org.Webrtc.IMediaTransportFactoryFactoryInvoker")]
public interface IMediaTransportFactoryFactory : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

	/// <java-name>
	/// createNativeMediaTransportFactory
	/// </java-name>
	[global::Android.Runtime.Register ("createNativeMediaTransportFactory", "()J", "GetCreateNativeMediaTransportFactoryHandler:Org.Webrtc.IMediaTransportFactoryFactoryInvoker, LibWebRTC.Binding.Android")]
	long CreateNativeMediaTransportFactory ();
}
