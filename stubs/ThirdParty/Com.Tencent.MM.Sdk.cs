// Stand-in for a messenger's sign-in and share SDK: there is no service here,
// so every request is written out and answered through the event handler with an error response.
using System;
using Android.Content;
using Android.Graphics;

namespace Com.Tencent.MM.Sdk.Modelbase
{
	public class BaseReq : Java.Lang.Object
	{
		public string Transaction { get; set; }
		internal virtual int Type => 0;
		internal virtual string Shown => "request";
	}

	public class BaseResp : Java.Lang.Object
	{
		public int ErrCode { get; set; }
		public string ErrStr { get; set; }
		public int Type { get; set; }
	}
}

namespace Com.Tencent.MM.Sdk.Modelmsg
{
	public class SendAuth : Java.Lang.Object
	{
		public class Req : Modelbase.BaseReq
		{
			public string Scope { get; set; }
			public string State { get; set; }
			internal override int Type => 1;
			internal override string Shown => $"sign-in ({Scope})";
		}

		public class Resp : Modelbase.BaseResp
		{
			public string Code { get; set; }
		}
	}

	public class SendMessageToWX : Java.Lang.Object
	{
		public class Req : Modelbase.BaseReq
		{
			public const int WXSceneSession = 0;
			public const int WXSceneTimeline = 1;
			public const int WXSceneFavorite = 2;

			public WXMediaMessage Message { get; set; }
			public int Scene { get; set; }
			internal override int Type => 2;
			internal override string Shown => $"share to scene {Scene}: {Message.Title} {(Message.MediaObject as WXWebpageObject)?.WebpageUrl}";
		}
	}

	public interface IMediaObject : Android.Runtime.IJavaObject
	{
	}

	public class WXWebpageObject : Java.Lang.Object, IMediaObject
	{
		public string WebpageUrl { get; set; }
	}

	public class WXMediaMessage : Java.Lang.Object
	{
		public WXMediaMessage (IMediaObject mediaObject) { MediaObject = mediaObject; }

		internal IMediaObject MediaObject { get; }

		public string Title { get; set; }
		public string Description { get; set; }

		public void SetThumbImage (Bitmap bitmap) { }
	}
}

namespace Com.Tencent.MM.Sdk.Openapi
{
	public interface IWXAPIEventHandler : Android.Runtime.IJavaObject
	{
		void OnReq (Modelbase.BaseReq req);
		void OnResp (Modelbase.BaseResp resp);
	}

	public interface IWXAPI : Android.Runtime.IJavaObject
	{
		bool IsWXAppInstalled { get; }
		bool RegisterApp (string appId);
		bool HandleIntent (Intent intent, IWXAPIEventHandler handler);
		bool SendReq (Modelbase.BaseReq req);
	}

	public static class WXAPIFactory
	{
		public static IWXAPI CreateWXAPI (Context context, string appId, bool checkSignature) => new WXAPI ();

		class WXAPI : Java.Lang.Object, IWXAPI
		{
			IWXAPIEventHandler handler;

			/// <summary>
			/// Always true here; the SDK checks the device.
			/// </summary>
			public bool IsWXAppInstalled => true;

			public bool RegisterApp (string appId) => true;

			/// <summary>
			/// Only stores the handler for SendReq replies; the SDK parses the intent and passes
			/// its request or response to the handler.
			/// </summary>
			public bool HandleIntent (Intent intent, IWXAPIEventHandler handler)
			{
				this.handler = handler;
				return true;
			}

			public bool SendReq (Modelbase.BaseReq req)
			{
				Console.WriteLine ($"messenger {req.Shown}: no service here");
				handler?.OnResp (new Modelbase.BaseResp { ErrCode = -1, ErrStr = "no messenger service here", Type = req.Type });
				return false;
			}
		}
	}
}
