/*
 * Declares the managed view of a Java interface for an embedded widget: a numeric widget ID,
 * running a script string with a callback, an error call that takes a client, and setting an event
 * response type. Each Register attribute pairs a member with its Java name and JNI signature. The
 * connector text after them names a handler method on the invoker type, which Java-side calls are
 * routed through.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.zenritro.export.external.embeddedwidget.interfaces']/interface[@name='IEmbeddedWidget']"
	[Register ("com/tencent/zenritro/export/external/embeddedwidget/interfaces/IEmbeddedWidget", "", "Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetInvoker")]
	public interface IEmbeddedWidget : IJavaObject
	{
		long WidgetId {
			// The JNI signature ()J means no arguments and a Java long result, which maps to the
			// C# long.
			[Register ("getWidgetId", "()J", "GetGetWidgetIdHandler:Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetInvoker, TBSSDK.Binding.Android")] get;
		}

		[Register ("evaluateJavascript", "(Ljava/lang/String;Landroid/webkit/ValueCallback;)V", "GetEvaluateJavascript_Ljava_lang_String_Landroid_webkit_ValueCallback_Handler:Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetInvoker, TBSSDK.Binding.Android")]
		void EvaluateJavascript (string? p0, global::Android.Webkit.IValueCallback? p1);

		[Register ("onClientError", "(Lcom/tencent/zenritro/export/external/embeddedwidget/interfaces/IEmbeddedWidgetClient;)V", "GetOnClientError_Lcom_tencent_zenritro_export_external_embeddedwidget_interfaces_IEmbeddedWidgetClient_Handler:Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetInvoker, TBSSDK.Binding.Android")]
		void OnClientError (IEmbeddedWidgetClient? p0);

		/// <summary>
		/// The $ in the signature marks a nested Java type, exposed here as
		/// EmbeddedWidgetEventResponseType.
		/// </summary>
		[Register ("setEventResponseType", "(Lcom/tencent/zenritro/export/external/embeddedwidget/interfaces/IEmbeddedWidget$EventResponseType;)V", "GetSetEventResponseType_Lcom_tencent_zenritro_export_external_embeddedwidget_interfaces_IEmbeddedWidget_EventResponseType_Handler:Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetInvoker, TBSSDK.Binding.Android")]
		void SetEventResponseType (EmbeddedWidgetEventResponseType? p0);

	}
}
