// Stand-in for the web-view SDK's types the app calls. There is no web core of the SDK's own:
// its WebView holds a platform web view as its one child and hands it the loads, scripts and
// script interfaces; the platform view's client calls reach the SDK's WebViewClient, its download
// listener and its WebChromeClient's file chooser those of the SDK's. QbSdk's init
// reports through its callback whether the SDK's core loaded, from the setting (environment
// variable) WEB_CORE_LOADED=true; otherwise the app runs on the plain web view.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Com.Tencent.Zenritro.Export.External.Interfaces;

namespace Com.Tencent.Zenritro.Sdk
{
	public static class QbSdk
	{
		public static void InitX5Environment (Context context, IPreInitCallback callback)
		{
			var loaded = System.Environment.GetEnvironmentVariable ("WEB_CORE_LOADED") == "true";
			Console.WriteLine ($"web core loaded: {loaded}");
			callback.OnCoreInitFinished ();
			callback.OnViewInitFinished (loaded);
		}

		public interface IPreInitCallback : Android.Runtime.IJavaObject
		{
			void OnCoreInitFinished ();
			void OnViewInitFinished (bool p0);
		}
	}

	public partial class WebView
	{
		readonly Android.Webkit.WebView view;

		public WebView (Context context) : base (context)
		{
			view = new Android.Webkit.WebView (context);
			AddView (view);
		}

		public Android.Views.View View => view;
		public WebSettings Settings { get; } = new WebSettings ();
		public string Url => view.Url;
		public string Title => view.Title;

		public WebViewClient WebViewClient {
			set => view.SetWebViewClient (new ClientAdapter (this, value));
		}

		public WebChromeClient WebChromeClient {
			set => view.SetWebChromeClient (new ChromeClientAdapter (this, value));
		}

		public static void SetWebContentsDebuggingEnabled (bool enabled) { }

		public void SetDownloadListener (IDownloadListener listener) => view.SetDownloadListener (new DownloadListenerAdapter (listener));
		public void AddJavascriptInterface (Java.Lang.Object obj, string name) => view.AddJavascriptInterface (obj, name);
		public void LoadUrl (string url) => view.LoadUrl (url);
		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl) => view.LoadDataWithBaseURL (baseUrl, data, mimeType, encoding, historyUrl);
		public void EvaluateJavascript (string script, IValueCallback resultCallback) => view.EvaluateJavascript (script, resultCallback);
		public void Reload () => view.Reload ();
		public void StopLoading () => view.StopLoading ();
		public void ClearCache (bool includeDiskFiles) => view.ClearCache (includeDiskFiles);
		public bool CanGoBack () => view.CanGoBack ();
		public void GoBack () => view.GoBack ();
		public void SaveState (Bundle outState) => view.SaveState (outState);
		public void RestoreState (Bundle inState) => view.RestoreState (inState);

		/// <summary>
		/// Only page start and finish, request interception and errors reach the SDK client; its
		/// ShouldOverrideUrlLoading is never called here, whereas the SDK's web view asks it before
		/// navigations.
		/// </summary>
		class ClientAdapter : Android.Webkit.WebViewClient
		{
			readonly WebView owner;
			readonly WebViewClient client;

			public ClientAdapter (WebView owner, WebViewClient client)
			{
				this.owner = owner;
				this.client = client;
			}

			public override void OnPageStarted (Android.Webkit.WebView view, string url, Bitmap favicon) => client.OnPageStarted (owner, url, favicon);

			public override void OnPageFinished (Android.Webkit.WebView view, string url) => client.OnPageFinished (owner, url);

			public override Android.Webkit.WebResourceResponse ShouldInterceptRequest (Android.Webkit.WebView view, Android.Webkit.IWebResourceRequest request)
			{
				var response = client.ShouldInterceptRequest (owner, new Request (request));
				return response == null ? null : new Android.Webkit.WebResourceResponse (response.MimeType, response.Encoding, response.Data);
			}

			/// <summary>
			/// The SDK client gets an empty WebResourceError, so the platform error's code and
			/// description are lost.
			/// </summary>
			public override void OnReceivedError (Android.Webkit.WebView view, Android.Webkit.IWebResourceRequest request, Android.Webkit.WebResourceError error) =>
				client.OnReceivedError (owner, new Request (request), new WebResourceError ());
		}

		class ChromeClientAdapter : Android.Webkit.WebChromeClient
		{
			readonly WebView owner;
			readonly WebChromeClient client;

			public ChromeClientAdapter (WebView owner, WebChromeClient client)
			{
				this.owner = owner;
				this.client = client;
			}

			/// <summary>
			/// The SDK client gets empty chooser parameters, without the accept types or mode of
			/// the platform's.
			/// </summary>
			public override bool OnShowFileChooser (Android.Webkit.WebView webView, Android.Webkit.IValueCallback filePathCallback, FileChooserParams fileChooserParams) =>
				client.OnShowFileChooser (owner, new ValueCallback (filePathCallback), new WebChromeClient.FileChooserParams ());
		}

		class ValueCallback : Java.Lang.Object, IValueCallback
		{
			readonly Android.Webkit.IValueCallback callback;

			public ValueCallback (Android.Webkit.IValueCallback callback) { this.callback = callback; }

			public void OnReceiveValue (Java.Lang.Object value) => callback.OnReceiveValue (value);
		}

		class DownloadListenerAdapter : Java.Lang.Object, Android.Webkit.IDownloadListener
		{
			readonly IDownloadListener listener;

			public DownloadListenerAdapter (IDownloadListener listener) { this.listener = listener; }

			public void OnDownloadStart (string url, string userAgent, string contentDisposition, string mimetype, long contentLength) =>
				listener.OnDownloadStart (url, userAgent, contentDisposition, mimetype, contentLength);
		}

		class Request : Java.Lang.Object, IWebResourceRequest
		{
			readonly Android.Webkit.IWebResourceRequest request;

			public Request (Android.Webkit.IWebResourceRequest request) { this.request = request; }

			public Android.Net.Uri Url => request.Url;
			public bool IsForMainFrame => request.IsForMainFrame;
			/// <summary>
			/// These are fixed values rather than read from the platform request, so a POST still
			/// reports GET and the headers are always empty.
			/// </summary>
			public bool HasGesture => false;
			public bool IsRedirect => false;
			public string Method => "GET";
			public IDictionary<string, string> RequestHeaders { get; } = new Dictionary<string, string> ();
		}
	}

	/// <summary>
	/// These settings are only stored and none reaches the platform view, so JavaScriptEnabled =
	/// true leaves its JavaScript off, unlike the SDK, whose settings take effect; UserAgentString
	/// gives the fixed value, not the view's.
	/// </summary>
	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool DomStorageEnabled { get; set; }
		public bool DatabaseEnabled { get; set; }
		public string DatabasePath { get; set; }
		public bool BuiltInZoomControls { get; set; }
		public bool MediaPlaybackRequiresUserGesture { get; set; }
		public bool AllowFileAccess { get; set; }
		public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 10)";

		public void SetAllowUniversalAccessFromFileURLs (bool flag) { }
		public void SetAllowFileAccessFromFileURLs (bool flag) { }
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual void OnPageStarted (WebView view, string url, Bitmap favicon) { }
		public virtual void OnPageFinished (WebView view, string url) { }
		public virtual bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request) => false;
		public virtual WebResourceResponse ShouldInterceptRequest (WebView view, IWebResourceRequest request) => null;
		public virtual void OnReceivedError (WebView view, IWebResourceRequest request, WebResourceError error) { }
	}

	public class WebChromeClient : Java.Lang.Object
	{
		public virtual bool OnShowFileChooser (WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams) => false;

		public class FileChooserParams : Java.Lang.Object
		{
		}
	}
}

namespace Com.Tencent.Zenritro.Export.External.Interfaces
{
	public class WebResourceResponse : Java.Lang.Object
	{
		public WebResourceResponse (string mimeType, string encoding, Stream data)
		{
			MimeType = mimeType;
			Encoding = encoding;
			Data = data;
		}

		public string MimeType { get; }
		public string Encoding { get; }
		public Stream Data { get; }
		public IDictionary<string, string> ResponseHeaders { get; set; }
	}

	public class WebResourceError : Java.Lang.Object
	{
	}
}
