/*
 * Base context interface that exposes the native EGL context as a read-only 64-bit value.
 */
namespace Org.Webrtc;

[global::Android.Runtime.Register("org/webrtc/EglBase$Context", "", "Org.Webrtc.IEglBaseContextInvoker")]
public interface IEglBaseContext : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

	/// <java-name>
	/// getNativeEglContext
	/// </java-name>
	long NativeEglContext {
		// Descriptor ()J returns a Java long, which is held here as a C# long.
		[global::Android.Runtime.Register ("getNativeEglContext", "()J", "GetGetNativeEglContextHandler:Org.Webrtc.IEglBaseContextInvoker, LibWebRTC.Binding.Android")] get;
	}
}
