/*
 * Exposes one read-only long, bound to the Java getNativeFrameDecryptor getter.
 */
namespace Org.Webrtc;

[global::Android.Runtime.Register("org/webrtc/FrameDecryptor", "", "Org.Webrtc.IFrameDecryptorInvoker")]
public interface IFrameDecryptor : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

	/// <java-name>
	/// getNativeFrameDecryptor
	/// </java-name>
	long NativeFrameDecryptor {
		// Descriptor ()J takes no arguments and returns a Java long; no setter is bound.
		[global::Android.Runtime.Register ("getNativeFrameDecryptor", "()J", "GetGetNativeFrameDecryptorHandler:Org.Webrtc.IFrameDecryptorInvoker, LibWebRTC.Binding.Android")] get;
	}
}
