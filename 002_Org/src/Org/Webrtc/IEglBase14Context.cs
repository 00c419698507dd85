/*
 * Extends IEglBaseContext with a raw context typed as android.opengl.EGLContext.
 */
namespace Org.Webrtc;

[global::Android.Runtime.Register("org/webrtc/EglBase14$Context", "", "Org.Webrtc.IEglBase14ContextInvoker")]
public interface IEglBase14Context : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::Org.Webrtc.IEglBaseContext {

	global::Android.Opengl.EGLContext? RawContext {
		// Uses the same getRawContext name as the EglBase10 binding; only the descriptor's return
		// type differs.
		[global::Android.Runtime.Register ("getRawContext", "()Landroid/opengl/EGLContext;", "GetGetRawContextHandler:Org.Webrtc.IEglBase14ContextInvoker, LibWebRTC.Binding.Android")] get;
	}
}
