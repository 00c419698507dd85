// Stand-in for a microblog's sign-in and share SDK: there is no service here,
// so sign-in answers with its error callback and a share is only written out.
using System;
using Android.App;
using Android.Content;
using Android.Graphics;

namespace Com.Sina.Weibo.Sdk.Common
{
	public class UiError : Java.Lang.Object
	{
		/// <summary>
		/// Code and detail are dropped here; the SDK's UiError keeps them.
		/// </summary>
		public UiError (int errorCode, string errorMessage, string errorDetail) { ErrorMessage = errorMessage; }

		public string ErrorMessage { get; }
	}
}

namespace Com.Sina.Weibo.Sdk.Auth
{
	public class AuthInfo : Java.Lang.Object
	{
		public AuthInfo (Context context, string appKey, string redirectUrl, string scope) { }
	}

	public class Oauth2AccessToken : Java.Lang.Object
	{
		public string AccessToken { get; set; }
	}

	public interface IWbAuthListener : Android.Runtime.IJavaObject
	{
		void OnComplete (Oauth2AccessToken token);
		void OnError (Common.UiError error);
		void OnCancel ();
	}
}

namespace Com.Sina.Weibo.Sdk.Api
{
	public class TextObject : Java.Lang.Object
	{
		public string Text { get; set; }
	}

	public class ImageObject : Java.Lang.Object
	{
		public void SetImageData (Bitmap bitmap) { }
	}

	public class WebpageObject : Java.Lang.Object
	{
		public string Identify { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public string ActionUrl { get; set; }
		public string DefaultText { get; set; }
		public byte [] ThumbData { get; set; }
	}

	public class WeiboMultiMessage : Java.Lang.Object
	{
		public TextObject TextObject { get; set; }
		public ImageObject ImageObject { get; set; }
		public WebpageObject MediaObject { get; set; }
	}
}

namespace Com.Sina.Weibo.Sdk.Openapi
{
	public interface IWBAPI : Android.Runtime.IJavaObject
	{
		void RegisterApp (Context context, Auth.AuthInfo authInfo);
		void ShareMessage (Api.WeiboMultiMessage message, bool clientOnly);
		void Authorize (Auth.IWbAuthListener listener);
		void AuthorizeCallback (int requestCode, int resultCode, Intent data);
	}

	public static class WBAPIFactory
	{
		public static IWBAPI CreateWBAPI (Context context) => new WBAPI ();

		class WBAPI : Java.Lang.Object, IWBAPI
		{
			public void RegisterApp (Context context, Auth.AuthInfo authInfo) { }

			public void ShareMessage (Api.WeiboMultiMessage message, bool clientOnly) =>
				Console.WriteLine ($"microblog share: {message.TextObject?.Text} {message.MediaObject?.ActionUrl}");

			public void Authorize (Auth.IWbAuthListener listener)
			{
				Console.WriteLine ("microblog sign-in: no service here");
				listener.OnError (new Common.UiError (-1, "no microblog service here", null));
			}

			/// <summary>
			/// Does nothing here; the SDK hands the activity result to the sign-in listener.
			/// </summary>
			public void AuthorizeCallback (int requestCode, int resultCode, Intent data) { }
		}
	}
}
