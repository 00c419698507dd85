// Stand-in for android.webkit of the Android platform (Mono.Android), host side. There is no web
// engine: a load records the URL and, on the UI queue, calls the WebViewClient as a browser would
// (page started, the request offered to ShouldInterceptRequest, then page finished, or an error
// when a local page is missing); the page's title is read from its <title>. Scripts run in the page
// are recorded and written out; objects added with AddJavascriptInterface are registered with the
// host, which can call their exported methods. The host can also have the page start a download
// (the download listener is called) or open its file chooser (the chrome client is called with a
// callback that writes out the files it is given).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Webkit
{
	[AttributeUsage (AttributeTargets.Method)]
	public sealed class JavascriptInterfaceAttribute : Attribute
	{
	}

	public class WebView : ViewGroup
	{
		WebViewClient client = new WebViewClient ();
		WebChromeClient chromeClient = new WebChromeClient ();
		IDownloadListener downloadListener;
		readonly List<string> history = new List<string> ();

		public WebView (Context context) : base (context) { }

		public WebSettings Settings { get; } = new WebSettings ();
		public string Url { get; private set; }
		public string Title { get; private set; }
		public List<string> Scripts { get; } = new List<string> ();

		public static void SetWebContentsDebuggingEnabled (bool enabled) { }

		public void SetWebViewClient (WebViewClient client) => this.client = client;
		public void SetWebChromeClient (WebChromeClient client) => chromeClient = client;
		public void SetDownloadListener (IDownloadListener listener) => downloadListener = listener;

		internal void StartDownload (string url, string mimeType) =>
			downloadListener?.OnDownloadStart (url, Settings.UserAgentString, "attachment", mimeType, -1);

		internal void ShowFileChooser () =>
			chromeClient.OnShowFileChooser (this, new FileChooserCallback (), new WebChromeClient.FileChooserParams ());

		class FileChooserCallback : Java.Lang.Object, IValueCallback
		{
			public void OnReceiveValue (Java.Lang.Object value) => Console.WriteLine ($"files chosen: {value}");
		}

		public void AddJavascriptInterface (Java.Lang.Object obj, string name) => Host.JavascriptInterfaces.Add ((this, name, obj));

		public void LoadUrl (string url) => Load (url, null);

		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl) => Load (baseUrl, data);

		public void Reload () => Load (Url, null);

		public void StopLoading () { }

		public void ClearCache (bool includeDiskFiles) { }

		public bool CanGoBack () => history.Count > 1;

		public void GoBack ()
		{
			history.RemoveAt (history.Count - 1);
			var url = history [history.Count - 1];
			history.RemoveAt (history.Count - 1);
			Load (url, null);
		}

		public void SaveState (Bundle outState) { }

		public void RestoreState (Bundle inState) { }

		public void EvaluateJavascript (string script, IValueCallback resultCallback)
		{
			Scripts.Add (script);
			Console.WriteLine ($"script: {script.ReplaceLineEndings (" ")}");
		}

		void Load (string url, string html)
		{
			Url = url;
			history.Add (url);
			Host.Post (() => {
				client.OnPageStarted (this, url, null);
				var request = new WebResourceRequest { Url = Android.Net.Uri.Parse (url) };
				if (html == null) {
					var response = client.ShouldInterceptRequest (this, request);
					var path = url.StartsWith ("file://") ? new System.Uri (url).LocalPath : null;
					if (response != null)
						using (var reader = new StreamReader (response.Data))
							html = reader.ReadToEnd ();
					else if (path != null && File.Exists (path))
						html = File.ReadAllText (path);
					else if (path != null) {
						client.OnReceivedError (this, request, new WebResourceError ());
						return;
					}
				}
				var title = html == null ? null : Regex.Match (html, "<title>(.*?)</title>", RegexOptions.Singleline).Groups [1].Value;
				Title = string.IsNullOrEmpty (title) ? url : title;
				Console.WriteLine ($"page loaded: {url} ({Title})");
				client.OnPageFinished (this, url);
			});
		}
	}

	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool DomStorageEnabled { get; set; }
		public bool DatabaseEnabled { get; set; }
		public string DatabasePath { get; set; }
		public bool BuiltInZoomControls { get; set; }
		public bool MediaPlaybackRequiresUserGesture { get; set; }
		public bool AllowUniversalAccessFromFileURLs { get; set; }
		public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 10)";
	}

	public interface IWebResourceRequest : IJavaObject
	{
		Android.Net.Uri Url { get; }
		bool IsForMainFrame { get; }
	}

	class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
	{
		public Android.Net.Uri Url { get; set; }
		public bool IsForMainFrame => true;
	}

	public class WebResourceResponse : Java.Lang.Object
	{
		public WebResourceResponse (string mimeType, string encoding, Stream data) { Data = data; }

		public Stream Data { get; }
		public IDictionary<string, string> ResponseHeaders { get; set; }
	}

	public class WebResourceError : Java.Lang.Object
	{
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

	public interface IDownloadListener : IJavaObject
	{
		void OnDownloadStart (string url, string userAgent, string contentDisposition, string mimetype, long contentLength);
	}

	public class CookieManager : Java.Lang.Object
	{
		// By URL, then by cookie name: the name=value part of each cookie set for it.
		readonly Dictionary<string, Dictionary<string, string>> cookies = new Dictionary<string, Dictionary<string, string>> ();

		public static CookieManager Instance { get; } = new CookieManager ();

		public void SetAcceptCookie (bool accept) { }

		public void SetCookie (string url, string value)
		{
			if (!cookies.TryGetValue (url, out var named))
				cookies [url] = named = new Dictionary<string, string> ();
			var cookie = value.Split (';') [0].Trim ();
			named [cookie.Split ('=') [0]] = cookie;
		}

		public string GetCookie (string url) => cookies.TryGetValue (url, out var named) ? string.Join ("; ", named.Values) : null;
		public void RemoveAllCookie () => cookies.Clear ();
	}
}
