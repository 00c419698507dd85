/*
 * Interface whose Load method takes one nullable string and returns a bool.
 */
namespace Org.Webrtc;

/// <summary>
/// Descriptor (Ljava/lang/String;)Z takes one Java string and returns a JNI boolean.
/// </summary>
[global::Android.Runtime.Register("org/webrtc/NativeLibraryLoader", "", "Org.Webrtc.INativeLibraryLoaderInvoker")]
public interface INativeLibraryLoader : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

	/// <java-name>
	/// load
	/// </java-name>
	[global::Android.Runtime.Register ("load", "(Ljava/lang/String;)Z", "GetLoad_Ljava_lang_String_Handler:Org.Webrtc.INativeLibraryLoaderInvoker, LibWebRTC.Binding.Android")]
	bool Load (string? p0);
}
