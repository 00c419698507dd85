/*
 * Single-method interface that returns a 64-bit value from the Java createNativePeerConnection
 * method.
 */
namespace Org.Webrtc;

/// <summary>
/// Register binds it to org/webrtc/NativePeerConnectionFactory, with
/// INativePeerConnectionFactoryInvoker wrapping Java objects seen as this interface.
/// </summary>
[global::Android.Runtime.Register("org/webrtc/NativePeerConnectionFactory", "", "Org.Webrtc.INativePeerConnectionFactoryInvoker")]
public interface INativePeerConnectionFactory : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

	/// <java-name>
	/// createNativePeerConnection
	/// </java-name>
	[global::Android.Runtime.Register ("createNativePeerConnection", "()J", "GetCreateNativePeerConnectionHandler:Org.Webrtc.INativePeerConnectionFactoryInvoker, LibWebRTC.Binding.Android")]
	long CreateNativePeerConnection ();
}
