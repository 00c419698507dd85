/*
 * Exposes a Java request object to managed code as six read-only properties, each backed by one
 * Java getter: three booleans, the method string, the header map and a URL. Every getter is found
 * by the JNI name and signature in its Register attribute, so a renamed Java method fails the
 * lookup at run time.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Zenritro.Export.External.Interfaces
{
	[Register ("com/tencent/zenritro/export/external/interfaces/WebResourceRequest", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IWebResourceRequestInvoker")]
	public interface IWebResourceRequest : IJavaObject, IDisposable, IJavaPeerable
	{

		bool HasGesture {
			[Register ("hasGesture", "()Z", "GetHasGestureHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IWebResourceRequestInvoker, TBSSDK.Binding.Android")] get;
		}

		bool IsForMainFrame {
			[Register ("isForMainFrame", "()Z", "GetIsForMainFrameHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IWebResourceRequestInvoker, TBSSDK.Binding.Android")] get;
		}

		bool IsRedirect {
			[Register ("isRedirect", "()Z", "GetIsRedirectHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IWebResourceRequestInvoker, TBSSDK.Binding.Android")] get;
		}

		string Method {
			[Register ("getMethod", "()Ljava/lang/String;", "GetGetMethodHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IWebResourceRequestInvoker, TBSSDK.Binding.Android")] get;
		}

		/// <summary>
		/// The JNI signature only promises a java.util.Map, and the string-to-string typing is the
		/// managed view of it.
		/// </summary>
		IDictionary<string, string> RequestHeaders {
			[Register ("getRequestHeaders", "()Ljava/util/Map;", "GetGetRequestHeadersHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IWebResourceRequestInvoker, TBSSDK.Binding.Android")] get;
		}

		Android.Net.Uri Url {
			[Register ("getUrl", "()Landroid/net/Uri;", "GetGetUrlHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IWebResourceRequestInvoker, TBSSDK.Binding.Android")] get;
		}

	}
}
