/*
 * Callback interface that receives one log message as two nullable strings around a nullable
 * Logging.Severity.
 */
namespace Org.Webrtc;

/// <summary>
/// The Java descriptor orders the arguments String, Severity, String, which matches p0, p1 and p2
/// in the C# method.
/// </summary>
[global::Android.Runtime.Register("org/webrtc/Loggable", "", "Org.Webrtc.ILoggableInvoker")]
public interface ILoggable : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

	/// <java-name>
	/// onLogMessage
	/// </java-name>
	[global::Android.Runtime.Register ("onLogMessage", "(Ljava/lang/String;Lorg/webrtc/Logging$Severity;Ljava/lang/String;)V", "GetOnLogMessage_Ljava_lang_String_Lorg_webrtc_Logging_Severity_Ljava_lang_String_Handler:Org.Webrtc.ILoggableInvoker, LibWebRTC.Binding.Android")]
	void OnLogMessage (string? p0, global::Org.Webrtc.Logging.Severity? p1, string? p2);
}
