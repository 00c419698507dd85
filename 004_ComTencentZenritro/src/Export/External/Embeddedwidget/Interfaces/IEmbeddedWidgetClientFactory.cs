/*
 * Binds a Java factory interface that builds a widget client from a string, a string-to-string map
 * and a widget, plus an invoker that wraps Java objects implementing it. Managed calls on the
 * invoker convert arguments to JNI values and call the Java method. Java calls into a managed
 * implementation arrive through a cached delegate that converts the handles back. The invoker
 * keeps a global reference to the wrapped object's runtime class from construction until Dispose.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.zenritro.export.external.embeddedwidget.interfaces']/interface[@name='IEmbeddedWidgetClientFactory']"
	[Register ("com/tencent/zenritro/export/external/embeddedwidget/interfaces/IEmbeddedWidgetClientFactory", "", "Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetClientFactoryInvoker")]
	public interface IEmbeddedWidgetClientFactory : IJavaObject
	{

		[Register ("createWidgetClient", "(Ljava/lang/String;Ljava/util/Map;Lcom/tencent/zenritro/export/external/embeddedwidget/interfaces/IEmbeddedWidget;)Lcom/tencent/zenritro/export/external/embeddedwidget/interfaces/IEmbeddedWidgetClient;", "GetCreateWidgetClient_Ljava_lang_String_Ljava_util_Map_Lcom_tencent_zenritro_export_external_embeddedwidget_interfaces_IEmbeddedWidget_Handler:Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetClientFactoryInvoker, TBSSDK.Binding.Android")]
		IEmbeddedWidgetClient CreateWidgetClient (string? p0, IDictionary<string, string>? p1, IEmbeddedWidget? p2);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.zenritro.export.external.embeddedwidget.interfaces']/interface[@name='IEmbeddedWidgetClientFactory']"
	[global::Android.Runtime.Register ("com/tencent/zenritro/export/external/embeddedwidget/interfaces/IEmbeddedWidgetClientFactory", DoNotGenerateAcw=true)]
	internal class IEmbeddedWidgetClientFactoryInvoker : global::Java.Lang.Object, IEmbeddedWidgetClientFactory {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/zenritro/export/external/embeddedwidget/interfaces/IEmbeddedWidgetClientFactory", typeof (IEmbeddedWidgetClientFactoryInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's class, nonzero from construction until Dispose;
		/// createWidgetClient is also looked up on this class.
		/// </summary>
		IntPtr class_ref;

		public static IEmbeddedWidgetClientFactory? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IEmbeddedWidgetClientFactory> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before any field is set. A handle whose object
		/// does not implement the Java interface is rejected with an InvalidCastException that
		/// names its real class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tencent.zenritro.export.external.embeddedwidget.interfaces.IEmbeddedWidgetClientFactory"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check plus resetting class_ref keeps a repeated Dispose from deleting the
			// same global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IEmbeddedWidgetClientFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only for the current JNI
			// frame. It is promoted to a global reference, and the local one is freed at once so
			// local references do not pile up.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls, created on the first request and reused
		/// afterwards.
		/// </summary>
		static Delegate? cb_createWidgetClient_Ljava_lang_String_Ljava_util_Map_Lcom_tencent_zenritro_export_external_embeddedwidget_interfaces_IEmbeddedWidget_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register connector of CreateWidgetClient. It wraps n_CreateWidgetClient in
		/// the _JniMarshal_PPLLL_L shape: the JNI environment, the receiver, and three object
		/// references in, with an object reference out.
		/// </summary>
		static Delegate GetCreateWidgetClient_Ljava_lang_String_Ljava_util_Map_Lcom_tencent_zenritro_export_external_embeddedwidget_interfaces_IEmbeddedWidget_Handler ()
		{
			if (cb_createWidgetClient_Ljava_lang_String_Ljava_util_Map_Lcom_tencent_zenritro_export_external_embeddedwidget_interfaces_IEmbeddedWidget_ == null)
				cb_createWidgetClient_Ljava_lang_String_Ljava_util_Map_Lcom_tencent_zenritro_export_external_embeddedwidget_interfaces_IEmbeddedWidget_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreateWidgetClient_Ljava_lang_String_Ljava_util_Map_Lcom_tencent_zenritro_export_external_embeddedwidget_interfaces_IEmbeddedWidget_);
			return cb_createWidgetClient_Ljava_lang_String_Ljava_util_Map_Lcom_tencent_zenritro_export_external_embeddedwidget_interfaces_IEmbeddedWidget_;
		}

		static IntPtr n_CreateWidgetClient_Ljava_lang_String_Ljava_util_Map_Lcom_tencent_zenritro_export_external_embeddedwidget_interfaces_IEmbeddedWidget_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// The handles belong to the Java caller, so DoNotTransfer leaves ownership with it;
			// the receiver resolves to its managed implementation, and the map is wrapped as a
			// JavaDictionary.
			IEmbeddedWidgetClientFactory __this = global::Java.Lang.Object.GetObject<IEmbeddedWidgetClientFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string>? p1 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer)!;
			IEmbeddedWidget? p2 = global::Java.Lang.Object.GetObject<IEmbeddedWidget> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			IEmbeddedWidgetClient __ret = __this.CreateWidgetClient (p0, p1, p2);
			// The managed result becomes a new local reference, which the Java side receives as
			// the method's return value.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID looked up on class_ref by name and JNI signature on the first call, then kept
		/// for this instance.
		/// </summary>
		IntPtr id_createWidgetClient_Ljava_lang_String_Ljava_util_Map_Lcom_tencent_zenritro_export_external_embeddedwidget_interfaces_IEmbeddedWidget_;
		public unsafe IEmbeddedWidgetClient CreateWidgetClient (string? p0, IDictionary<string, string>? p1, IEmbeddedWidget? p2)
		{
			if (id_createWidgetClient_Ljava_lang_String_Ljava_util_Map_Lcom_tencent_zenritro_export_external_embeddedwidget_interfaces_IEmbeddedWidget_ == IntPtr.Zero)
				id_createWidgetClient_Ljava_lang_String_Ljava_util_Map_Lcom_tencent_zenritro_export_external_embeddedwidget_interfaces_IEmbeddedWidget_ = JNIEnv.GetMethodID (class_ref, "createWidgetClient", "(Ljava/lang/String;Ljava/util/Map;Lcom/tencent/zenritro/export/external/embeddedwidget/interfaces/IEmbeddedWidget;)Lcom/tencent/zenritro/export/external/embeddedwidget/interfaces/IEmbeddedWidgetClient;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The string and the map get new local references that this method must free. The
			// widget reuses its existing handle, or zero for null, so nothing extra is created for
			// it.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
			// returned wrapper, which then owns its release.
			var __rm = global::Java.Lang.Object.GetObject<IEmbeddedWidgetClient> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_createWidgetClient_Ljava_lang_String_Ljava_util_Map_Lcom_tencent_zenritro_export_external_embeddedwidget_interfaces_IEmbeddedWidget_, __args), JniHandleOwnership.TransferLocalRef);
			// Frees the two local references created above; the result was already handed over.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

	}

}
