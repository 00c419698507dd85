using System;
using Android.Runtime;

namespace Com.Tencent.Zenritro.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.zenritro.sdk']/interface[@name='IValueCallback']"
	[Register ("com/tencent/zenritro/sdk/ValueCallback", "", "Com.Tencent.Zenritro.Sdk.IValueCallbackInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IValueCallback : global::Android.Webkit.IValueCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.sdk']/interface[@name='IValueCallback']/method[@name='onReceiveValue' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("onReceiveValue", "(Ljava/lang/Object;)V", "GetOnReceiveValue_Ljava_lang_Object_Handler:Com.Tencent.Zenritro.Sdk.IValueCallbackInvoker, TBSSDK.Binding.Android")]
		void OnReceiveValue (Java.Lang.Object p0);

	}
}
