/*
 * Managed view of a Java EGL helper that binds a context getter, surface creation from a
 * SurfaceTexture, a Surface or a pbuffer size, thread binding and detaching, buffer swaps, size
 * queries and release calls. The interface holds no state of its own; any surface or context state
 * lives in the Java object behind it. Members are matched to Java by name plus JNI descriptor,
 * which is how the two createSurface overloads and the two swapBuffers overloads stay distinct.
 */
namespace Org.Webrtc;

/// <summary>
/// Register ties the interface to org/webrtc/EglBase and names IEglBaseInvoker as the wrapper for
/// Java objects seen through it.
/// </summary>
[global::Android.Runtime.Register("org/webrtc/EglBase", "", "Org.Webrtc.IEglBaseInvoker")]
public interface IEglBase : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

	/// <summary>
	/// The property is read-only and annotated nullable, so callers must allow for a null context.
	/// </summary>
	global::Org.Webrtc.IEglBaseContext? EglBaseContext {
		// The descriptor returns an EglBase$Context, which is the Java type IEglBaseContext is
		// registered against, so the result is seen through that interface.
		[global::Android.Runtime.Register ("getEglBaseContext", "()Lorg/webrtc/EglBase$Context;", "GetGetEglBaseContextHandler:Org.Webrtc.IEglBaseInvoker, LibWebRTC.Binding.Android")] get;
	}

	/// <summary>
	/// Read-only, because no setter is bound.
	/// </summary>
	bool HasSurface {
		// Descriptor ()Z takes no arguments and returns a JNI boolean, which is seen here as a
		// bool.
		[global::Android.Runtime.Register ("hasSurface", "()Z", "GetHasSurfaceHandler:Org.Webrtc.IEglBaseInvoker, LibWebRTC.Binding.Android")] get;
	}

	/// <java-name>
	/// createDummyPbufferSurface
	/// </java-name>
	[global::Android.Runtime.Register ("createDummyPbufferSurface", "()V", "GetCreateDummyPbufferSurfaceHandler:Org.Webrtc.IEglBaseInvoker, LibWebRTC.Binding.Android")]
	void CreateDummyPbufferSurface ();

	/// <java-name>
	/// createPbufferSurface
	/// </java-name>
	[global::Android.Runtime.Register ("createPbufferSurface", "(II)V", "GetCreatePbufferSurface_IIHandler:Org.Webrtc.IEglBaseInvoker, LibWebRTC.Binding.Android")]
	void CreatePbufferSurface (int p0, int p1);

	/// <java-name>
	/// createSurface
	/// </java-name>
	[global::Android.Runtime.Register ("createSurface", "(Landroid/graphics/SurfaceTexture;)V", "GetCreateSurface_Landroid_graphics_SurfaceTexture_Handler:Org.Webrtc.IEglBaseInvoker, LibWebRTC.Binding.Android")]
	void CreateSurface (global::Android.Graphics.SurfaceTexture? p0);

	/// <java-name>
	/// createSurface
	/// </java-name>
	[global::Android.Runtime.Register ("createSurface", "(Landroid/view/Surface;)V", "GetCreateSurface_Landroid_view_Surface_Handler:Org.Webrtc.IEglBaseInvoker, LibWebRTC.Binding.Android")]
	void CreateSurface (global::Android.Views.Surface? p0);

	/// <java-name>
	/// detachCurrent
	/// </java-name>
	[global::Android.Runtime.Register ("detachCurrent", "()V", "GetDetachCurrentHandler:Org.Webrtc.IEglBaseInvoker, LibWebRTC.Binding.Android")]
	void DetachCurrent ();

	/// <java-name>
	/// makeCurrent
	/// </java-name>
	[global::Android.Runtime.Register ("makeCurrent", "()V", "GetMakeCurrentHandler:Org.Webrtc.IEglBaseInvoker, LibWebRTC.Binding.Android")]
	void MakeCurrent ();

	/// <java-name>
	/// release
	/// </java-name>
	[global::Android.Runtime.Register ("release", "()V", "GetReleaseHandler:Org.Webrtc.IEglBaseInvoker, LibWebRTC.Binding.Android")]
	void Release ();

	/// <java-name>
	/// releaseSurface
	/// </java-name>
	[global::Android.Runtime.Register ("releaseSurface", "()V", "GetReleaseSurfaceHandler:Org.Webrtc.IEglBaseInvoker, LibWebRTC.Binding.Android")]
	void ReleaseSurface ();

	/// <java-name>
	/// surfaceHeight
	/// </java-name>
	[global::Android.Runtime.Register ("surfaceHeight", "()I", "GetSurfaceHeightHandler:Org.Webrtc.IEglBaseInvoker, LibWebRTC.Binding.Android")]
	int SurfaceHeight ();

	/// <java-name>
	/// surfaceWidth
	/// </java-name>
	[global::Android.Runtime.Register ("surfaceWidth", "()I", "GetSurfaceWidthHandler:Org.Webrtc.IEglBaseInvoker, LibWebRTC.Binding.Android")]
	int SurfaceWidth ();

	/// <java-name>
	/// swapBuffers
	/// </java-name>
	[global::Android.Runtime.Register ("swapBuffers", "()V", "GetSwapBuffersHandler:Org.Webrtc.IEglBaseInvoker, LibWebRTC.Binding.Android")]
	void SwapBuffers ();

	/// <java-name>
	/// swapBuffers
	/// </java-name>
	[global::Android.Runtime.Register ("swapBuffers", "(J)V", "GetSwapBuffers_JHandler:Org.Webrtc.IEglBaseInvoker, LibWebRTC.Binding.Android")]
	void SwapBuffers (long p0);
}
