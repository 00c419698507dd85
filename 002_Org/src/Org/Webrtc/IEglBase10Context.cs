/*
 * Extends IEglBaseContext with a raw context typed as the javax.microedition.khronos EGLContext.
 */
namespace Org.Webrtc;

[global::Android.Runtime.Register("org/webrtc/EglBase10$Context", "", "Org.Webrtc.IEglBase10ContextInvoker")]
public interface IEglBase10Context : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::Org.Webrtc.IEglBaseContext {

	global::Javax.Microedition.Khronos.Egl.EGLContext? RawContext {
		// Uses the same getRawContext name as the EglBase14 binding; only the return type in the
		// descriptor differs.
		[global::Android.Runtime.Register ("getRawContext", "()Ljavax/microedition/khronos/egl/EGLContext;", "GetGetRawContextHandler:Org.Webrtc.IEglBase10ContextInvoker, LibWebRTC.Binding.Android")] get;
	}
}
