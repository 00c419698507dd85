/// <summary>
/// Declares delegate types whose parameters each begin with a JNI environment pointer and a class
/// handle, followed by primitive values or further handles, the shape a native callback registered
/// with the Java runtime receives. After them, an interface mirrors a Java interface with a single
/// newInstance call that takes a string and returns a Java object. Its Register attributes tie the
/// interface and that method to the Java type, the JNI signature and an invoker class that handles
/// the calls.
/// </summary>
internal delegate bool JniBoolWithEightIntsBoolAndHandle (global::System.IntPtr jnienv, global::System.IntPtr klass, int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, bool p8, global::System.IntPtr p9);
/// <summary>
/// Takes the same eight ints and bool as the delegate above but no trailing handle, so a callback
/// bound to one cannot be used through the other.
/// </summary>
internal delegate bool JniBoolWithEightIntsAndBool (global::System.IntPtr jnienv, global::System.IntPtr klass, int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, bool p8);
internal delegate void _JniMarshal_PPIIZZL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, int p0, int p1, bool p2, bool p3, global::System.IntPtr p4);
internal delegate void _JniMarshal_PPIIZZ_V (global::System.IntPtr jnienv, global::System.IntPtr klass, int p0, int p1, bool p2, bool p3);
/// <summary>
/// The first argument is a 64-bit long, followed by four ints, and nothing is returned.
/// </summary>
internal delegate void _JniMarshal_PPJIIII_V (global::System.IntPtr jnienv, global::System.IntPtr klass, long p0, int p1, int p2, int p3, int p4);
/// <summary>
/// The IntPtr returned here is a handle rather than a numeric result; the arguments are a long, an
/// int and two more longs.
/// </summary>
internal delegate global::System.IntPtr _JniMarshal_PPJIJJ_L (global::System.IntPtr jnienv, global::System.IntPtr klass, long p0, int p1, long p2, long p3);
internal delegate void _JniMarshal_PPLIJIL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, int p1, long p2, int p3, global::System.IntPtr p4);
internal delegate bool _JniMarshal_PPLJL_Z (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, long p1, global::System.IntPtr p2);
internal delegate void _JniMarshal_PPLJZ_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, long p1, bool p2);
/// <summary>
/// The last parameter is a 16-bit short, the only short among these delegates.
/// </summary>
internal delegate void _JniMarshal_PPLLIIS_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, int p2, int p3, short p4);
internal delegate void _JniMarshal_PPLLJJJL_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, long p2, long p3, long p4, global::System.IntPtr p5);
/// <summary>
/// Passes six handles and then a bool, and reports its outcome as a bool.
/// </summary>
internal delegate bool _JniMarshal_PPLLLLLLZ_Z (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, global::System.IntPtr p2, global::System.IntPtr p3, global::System.IntPtr p4, global::System.IntPtr p5, bool p6);
internal delegate bool _JniMarshal_PPLLLZL_Z (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, global::System.IntPtr p1, global::System.IntPtr p2, bool p3, global::System.IntPtr p4);
/// <summary>
/// Returns a handle built from a handle, a bool and an int.
/// </summary>
internal delegate global::System.IntPtr _JniMarshal_PPLZI_L (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1, int p2);
internal delegate void _JniMarshal_PPLZJLI_V (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1, long p2, global::System.IntPtr p3, int p4);
internal delegate bool _JniMarshal_PPLZZL_Z (global::System.IntPtr jnienv, global::System.IntPtr klass, global::System.IntPtr p0, bool p1, bool p2, global::System.IntPtr p3);

namespace Com.Tencent.Zenritro.Export.External {

	/// <java-name>
	/// com/tencent/zenritro/export/external/WebViewWizardBase
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/zenritro/export/external/WebViewWizardBase", "", "Com.Tencent.Zenritro.Export.External.IWebViewWizardBaseInvoker")]
	public interface IWebViewWizardBase : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <java-name>
		/// newInstance
		/// </java-name>
		[global::Android.Runtime.Register ("newInstance", "(Ljava/lang/String;)Ljava/lang/Object;", "GetNewInstance_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.IWebViewWizardBaseInvoker, TBSSDK.Binding.Android")]
		global::Java.Lang.Object NewInstance (string p0);

	}
}
