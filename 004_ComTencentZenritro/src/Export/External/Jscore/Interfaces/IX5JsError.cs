/*
 * Binds a Java interface with two read-only string values, Message and Stack, each read through a
 * no-argument Java getter; it has nothing to set or call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Tencent.Zenritro.Export.External.Jscore.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsError']"
	[Register ("com/tencent/zenritro/export/external/jscore/interfaces/IX5JsError", "", "Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsErrorInvoker")]
	public interface IX5JsError : IJavaObject
	{
		/// <summary>
		/// Backed by getMessage; the descriptor ()Ljava/lang/String; means no arguments and a
		/// java.lang.String result, returned here as a C# string.
		/// </summary>
		string Message {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsError']/method[@name='getMessage' and count(parameter)=0]"
			[Register ("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsErrorInvoker, TBSSDK.Binding.Android")]
			get;
		}
		/// <summary>
		/// Backed by getStack, with the same no-argument, string-returning descriptor as Message;
		/// the two getters are separate reads.
		/// </summary>
		string Stack {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsError']/method[@name='getStack' and count(parameter)=0]"
			[Register ("getStack", "()Ljava/lang/String;", "GetGetStackHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsErrorInvoker, TBSSDK.Binding.Android")]
			get;
		}

	}
}
