/*
 * Single-method interface that returns a 64-bit value from the Java createNative method.
 */
namespace Org.Webrtc;

/// <summary>
/// Register maps it to org/webrtc/FecControllerFactoryFactoryInterface; nothing in this interface
/// interprets the returned long.
/// </summary>
[global::Android.Runtime.Register("org/webrtc/FecControllerFactoryFactoryInterface", "", "Org.Webrtc.IFecControllerFactoryFactoryInterfaceInvoker")]
public interface IFecControllerFactoryFactoryInterface : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

	/// <java-name>
	/// createNative
	/// </java-name>
	[global::Android.Runtime.Register ("createNative", "()J", "GetCreateNativeHandler:Org.Webrtc.IFecControllerFactoryFactoryInterfaceInvoker, LibWebRTC.Binding.Android")]
	long CreateNative ();
}
