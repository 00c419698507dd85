/*
 * Binds the Java interface JsValueFactory nested in IX5JsValue; the $ in its registered name is
 * how Java names nested types. By their signatures, Wrap turns an IX5JsValue into a plain Java
 * object and Unwrap turns a plain Java object into an IX5JsValue, so they convert in opposite
 * directions. JsValueClassName reports a class name as a string.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Zenritro.Export.External.Jscore.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue.JsValueFactory']"
	[Register ("com/tencent/zenritro/export/external/jscore/interfaces/IX5JsValue$JsValueFactory", "", "Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueJsValueFactoryInvoker")]
	public interface IX5JsValueJsValueFactory : IJavaObject
	{

		/// <summary>
		/// Read-only property over getJsValueClassName, descriptor ()Ljava/lang/String;. The result
		/// is only a string; nothing in this interface loads or checks a class by it.
		/// </summary>
		string JsValueClassName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue.JsValueFactory']/method[@name='getJsValueClassName' and count(parameter)=0]"
			[Register ("getJsValueClassName", "()Ljava/lang/String;", "GetGetJsValueClassNameHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueJsValueFactoryInvoker, TBSSDK.Binding.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue.JsValueFactory']/method[@name='unwrap' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("unwrap", "(Ljava/lang/Object;)Lcom/tencent/zenritro/export/external/jscore/interfaces/IX5JsValue;", "GetUnwrap_Ljava_lang_Object_Handler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueJsValueFactoryInvoker, TBSSDK.Binding.Android")]
		global::Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValue Unwrap (Java.Lang.Object p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsValue.JsValueFactory']/method[@name='wrap' and count(parameter)=1 and parameter[1][@type='com.tencent.zenritro.export.external.jscore.interfaces.IX5JsValue']]"
		[Register ("wrap", "(Lcom/tencent/zenritro/export/external/jscore/interfaces/IX5JsValue;)Ljava/lang/Object;", "GetWrap_Lcom_tencent_zenritro_export_external_jscore_interfaces_IX5JsValue_Handler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValueJsValueFactoryInvoker, TBSSDK.Binding.Android")]
		Java.Lang.Object Wrap (global::Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsValue p0);

	}
}
