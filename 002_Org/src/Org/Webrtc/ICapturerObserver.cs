/*
 * Managed view of a Java observer that is told when capture starts (with one bool), when it stops,
 * and about each captured frame, which is annotated nullable.
 */
namespace Org.Webrtc;

/// <summary>
/// Register ties the interface to org/webrtc/CapturerObserver and names ICapturerObserverInvoker as
/// the wrapper used when a Java object is seen through this interface.
/// </summary>
[global::Android.Runtime.Register("org/webrtc/CapturerObserver", "", "Org.Webrtc.ICapturerObserverInvoker")]
public interface ICapturerObserver : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

	/// <java-name>
	/// onCapturerStarted
	/// </java-name>
	[global::Android.Runtime.Register ("onCapturerStarted", "(Z)V", "GetOnCapturerStarted_ZHandler:Org.Webrtc.ICapturerObserverInvoker, LibWebRTC.Binding.Android")]
	void OnCapturerStarted (bool p0);

	/// <java-name>
	/// onCapturerStopped
	/// </java-name>
	[global::Android.Runtime.Register ("onCapturerStopped", "()V", "GetOnCapturerStoppedHandler:Org.Webrtc.ICapturerObserverInvoker, LibWebRTC.Binding.Android")]
	void OnCapturerStopped ();

	/// <java-name>
	/// onFrameCaptured
	/// </java-name>
	[global::Android.Runtime.Register ("onFrameCaptured", "(Lorg/webrtc/VideoFrame;)V", "GetOnFrameCaptured_Lorg_webrtc_VideoFrame_Handler:Org.Webrtc.ICapturerObserverInvoker, LibWebRTC.Binding.Android")]
	void OnFrameCaptured (global::Org.Webrtc.VideoFrame? p0);
}
