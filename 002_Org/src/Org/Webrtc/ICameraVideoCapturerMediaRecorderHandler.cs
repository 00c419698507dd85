/*
 * Managed view of a Java callback interface with an error notice that carries a string and a
 * success notice with no arguments. The Obsolete attribute carries only a message, so any use
 * compiles with a warning rather than an error.
 */
using System;

namespace Org.Webrtc;

/// <summary>
/// This class is obsoleted in this android platform
/// </summary>
[Obsolete("This class is obsoleted in this android platform")]
[global::Android.Runtime.Register("org/webrtc/CameraVideoCapturer$MediaRecorderHandler", "", "Org.Webrtc.ICameraVideoCapturerMediaRecorderHandlerInvoker")]
public interface ICameraVideoCapturerMediaRecorderHandler : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

	/// <summary>
	/// Descriptor (Ljava/lang/String;)V takes one Java string and returns nothing; p0 is annotated
	/// nullable.
	/// </summary>
	[global::Android.Runtime.Register ("onMediaRecorderError", "(Ljava/lang/String;)V", "GetOnMediaRecorderError_Ljava_lang_String_Handler:Org.Webrtc.ICameraVideoCapturerMediaRecorderHandlerInvoker, LibWebRTC.Binding.Android")]
	void OnMediaRecorderError (string? p0);

	[global::Android.Runtime.Register ("onMediaRecorderSuccess", "()V", "GetOnMediaRecorderSuccessHandler:Org.Webrtc.ICameraVideoCapturerMediaRecorderHandlerInvoker, LibWebRTC.Binding.Android")]
	void OnMediaRecorderSuccess ();

}
