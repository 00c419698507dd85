/*
 * Exposes one read-only long, bound to the Java getNativeFrameEncryptor getter.
 */
namespace Org.Webrtc;

[global::Android.Runtime.Register("org/webrtc/FrameEncryptor", "", "Org.Webrtc.IFrameEncryptorInvoker")]
public interface IFrameEncryptor : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

	/// <java-name>
	/// getNativeFrameEncryptor
	/// </java-name>
	long NativeFrameEncryptor {
		// Descriptor ()J takes no arguments and returns a Java long; no setter is bound.
		[global::Android.Runtime.Register ("getNativeFrameEncryptor", "()J", "GetGetNativeFrameEncryptorHandler:Org.Webrtc.IFrameEncryptorInvoker, LibWebRTC.Binding.Android")] get;
	}
}
