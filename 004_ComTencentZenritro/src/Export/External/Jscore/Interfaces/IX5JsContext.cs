/*
 * Declares the C# side of a Java script-context interface, so C# code can call a Java object
 * through it or implement it for Java to call. The Register attribute maps the interface to its
 * Java name and names an invoker type that wraps Java instances with no managed class. Each
 * member's Register gives the Java method name, its JNI descriptor and a handler connector on that
 * invoker. Scripts go in as strings with a java.net.URL. EvaluateScript returns an IX5JsValue,
 * while EvaluateJavascript and EvaluateScriptAsync return void and take an Android IValueCallback
 * instead.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Zenritro.Export.External.Jscore.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsContext']"
	[Register ("com/tencent/zenritro/export/external/jscore/interfaces/IX5JsContext", "", "Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContextInvoker")]
	public interface IX5JsContext : IJavaObject
	{

		int NativeBufferId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsContext']/method[@name='getNativeBufferId' and count(parameter)=0]"
			[Register ("getNativeBufferId", "()I", "GetGetNativeBufferIdHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContextInvoker, TBSSDK.Binding.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsContext']/method[@name='addJavascriptInterface' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.String']]"
		[Register ("addJavascriptInterface", "(Ljava/lang/Object;Ljava/lang/String;)V", "GetAddJavascriptInterface_Ljava_lang_Object_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContextInvoker, TBSSDK.Binding.Android")]
		void AddJavascriptInterface (Java.Lang.Object p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsContext']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContextInvoker, TBSSDK.Binding.Android")]
		void Destroy ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsContext']/method[@name='evaluateJavascript' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.webkit.ValueCallback'] and parameter[3][@type='java.net.URL']]"
		[Register ("evaluateJavascript", "(Ljava/lang/String;Landroid/webkit/ValueCallback;Ljava/net/URL;)V", "GetEvaluateJavascript_Ljava_lang_String_Landroid_webkit_ValueCallback_Ljava_net_URL_Handler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContextInvoker, TBSSDK.Binding.Android")]
		void EvaluateJavascript (string p0, global::Android.Webkit.IValueCallback p1, global::Java.Net.URL p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsContext']/method[@name='evaluateScript' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.net.URL']]"
		[Register ("evaluateScript", "(Ljava/lang/String;Ljava/net/URL;)Lcom/tencent/zenritro/export/external/jscore/interfaces/IX5JsValue;", "GetEvaluateScript_Ljava_lang_String_Ljava_net_URL_Handler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContextInvoker, TBSSDK.Binding.Android")]
		global::Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValue EvaluateScript (string p0, global::Java.Net.URL p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsContext']/method[@name='evaluateScriptAsync' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.webkit.ValueCallback'] and parameter[3][@type='java.net.URL']]"
		[Register ("evaluateScriptAsync", "(Ljava/lang/String;Landroid/webkit/ValueCallback;Ljava/net/URL;)V", "GetEvaluateScriptAsync_Ljava_lang_String_Landroid_webkit_ValueCallback_Ljava_net_URL_Handler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContextInvoker, TBSSDK.Binding.Android")]
		void EvaluateScriptAsync (string p0, global::Android.Webkit.IValueCallback p1, global::Java.Net.URL p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsContext']/method[@name='getNativeBuffer' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getNativeBuffer", "(I)[B", "GetGetNativeBuffer_IHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContextInvoker, TBSSDK.Binding.Android")]
		byte[] GetNativeBuffer (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsContext']/method[@name='removeJavascriptInterface' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeJavascriptInterface", "(Ljava/lang/String;)V", "GetRemoveJavascriptInterface_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContextInvoker, TBSSDK.Binding.Android")]
		void RemoveJavascriptInterface (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsContext']/method[@name='setExceptionHandler' and count(parameter)=1 and parameter[1][@type='android.webkit.ValueCallback']]"
		[Register ("setExceptionHandler", "(Landroid/webkit/ValueCallback;)V", "GetSetExceptionHandler_Landroid_webkit_ValueCallback_Handler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContextInvoker, TBSSDK.Binding.Android")]
		void SetExceptionHandler (global::Android.Webkit.IValueCallback p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsContext']/method[@name='setName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContextInvoker, TBSSDK.Binding.Android")]
		void SetName (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsContext']/method[@name='setNativeBuffer' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("setNativeBuffer", "(I[B)I", "GetSetNativeBuffer_IarrayBHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContextInvoker, TBSSDK.Binding.Android")]
		int SetNativeBuffer (int p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsContext']/method[@name='setPerContextData' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("setPerContextData", "(Ljava/lang/Object;)V", "GetSetPerContextData_Ljava_lang_Object_Handler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContextInvoker, TBSSDK.Binding.Android")]
		void SetPerContextData (Java.Lang.Object p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsContext']/method[@name='stealValueFromOtherCtx' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.tencent.zenritro.export.external.jscore.interfaces.IX5JsContext'] and parameter[3][@type='java.lang.String']]"
		[Register ("stealValueFromOtherCtx", "(Ljava/lang/String;Lcom/tencent/zenritro/export/external/jscore/interfaces/IX5JsContext;Ljava/lang/String;)V", "GetStealValueFromOtherCtx_Ljava_lang_String_Lcom_tencent_zenritro_export_external_jscore_interfaces_IX5JsContext_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContextInvoker, TBSSDK.Binding.Android")]
		void StealValueFromOtherCtx (string p0, global::Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContext p1, string p2);

	}
}
