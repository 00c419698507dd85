/*
 * Performs one WeChat SDK operation per launch: login, or sharing a web page to a chat, the
 * timeline or favorites, as chosen by the intent's "action" extra. OnCreate creates and registers
 * the SDK API and lets HandleIntent dispatch any SDK result carried by the intent to OnReq or
 * OnResp. It then runs the requested action and finishes. Sharing builds the webpage message on
 * the UI thread and sends it from a background task after attaching a thumbnail. A successful
 * response of type 1 hands its code to the current WebEventHandler as a "wechat" login.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Tencent.MM.Sdk.Modelmsg;
using Com.Tencent.MM.Sdk.Openapi;

namespace LanlaLix
{
	/// <summary>
	/// Exported lets apps outside this package start the activity, which the SDK needs in order to
	/// deliver results to this class name.
	/// </summary>
	[Activity(Name= "com.melvolia985.course.wxapi.WXEntryActivity", Exported = true)]
	public class WXEntryActivity : Activity, IWXAPIEventHandler
	{
		IWXAPI _weChatApi;
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
			// The field starts null on every new instance, so each launch creates and registers
			// its own API object.
			if (_weChatApi == null)
			{
				_weChatApi = WXAPIFactory.CreateWXAPI(this, "YOUR_WECHAT_APP_ID", false);
				_weChatApi.RegisterApp("YOUR_WECHAT_APP_ID");
			}
			// HandleIntent runs before the action switch, so an intent carrying an SDK result
			// reaches OnResp. An intent with no matching action extra gets only this dispatch and
			// then Finish.
			_weChatApi.HandleIntent(Intent, this);
			string action = Intent.GetStringExtra("action");
			if (action == "login")
			{
				WeChatLogin();
			}
			else if (action == "friend")
			{
				ShareToFriend();
			}
			else if (action == "moment")
			{
				ShareToMoment();
			}
			else if (action == "favorite")
			{
				ShareToFavorite();
			}
			Finish();
		}

		private string BuildTransaction(string type)
		{
			// The current time as a Windows file time (100-nanosecond ticks since 1601) is
			// appended to the type. "webpage" therefore becomes "webpage" followed by those
			// digits, and a null type yields the digits alone.
			return type == null ? DateTime.Now.ToFileTime().ToString() : type + DateTime.Now.ToFileTime().ToString();
		}

		/// <summary>
		/// Fetches the thumbnail (the launcher icon when there is no image or it can't be fetched)
		/// and sends the message to the scene, off the UI thread.
		/// </summary>
		private void SendInBackground(WXMediaMessage msg, string image, int scene)
		{
			Task.Run(() =>
			{
				using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
				{
					if (!string.IsNullOrEmpty(image))
					{
						try
						{
							System.Net.WebResponse response = WebEventHandler.LoadRemoteUrl(image);
							System.IO.Stream stream = response.GetResponseStream();
							stream.CopyTo(ms);
							// CopyTo leaves the position at the end, so without rewinding
							// DecodeStream would read nothing.
							ms.Seek(0, System.IO.SeekOrigin.Begin);
							Bitmap bitmap = BitmapFactory.DecodeStream(ms);
							msg.SetThumbImage(bitmap);
						}
						catch (Exception)
						{
							// Any failure in download or decoding falls back to the launcher icon,
							// so the share is still sent.
							Bitmap bitmap = BitmapFactory.DecodeResource(Resources, Resource.Mipmap.ic_launcher_round);
							msg.SetThumbImage(bitmap);
						}
					}
					else
					{
						Bitmap bitmap = BitmapFactory.DecodeResource(Resources, Resource.Mipmap.ic_launcher_round);
						msg.SetThumbImage(bitmap);
					}

					SendMessageToWX.Req req = new SendMessageToWX.Req();
					req.Transaction = BuildTransaction("webpage");
					req.Message = msg;
					req.Scene = scene;
					_weChatApi.SendReq(req);
				}
			});
		}

		public void OnReq(Com.Tencent.MM.Sdk.Modelbase.BaseReq p0)
		{
		}

		public void OnResp(Com.Tencent.MM.Sdk.Modelbase.BaseResp p0)
		{
			// Only a zero ErrCode with Type 1 is converted and forwarded; every other response is
			// only logged below.
			if (p0.ErrCode == 0)
			{
				if (p0.Type == 1)
				{
					// GetObject wraps the same Java handle as a SendAuth.Resp without registering
					// the new wrapper, giving access to the auth code.
					SendAuth.Resp resp = GetObject<SendAuth.Resp>(p0.Handle, JniHandleOwnership.DoNotRegister);
					WebEventHandler.Current.OnLoggedInWith(resp.Code, "wechat");
				}
			}
			System.Console.WriteLine(p0.ErrCode.ToString() + p0.ErrStr);
		}

		public void WeChatLogin()
		{
			// When the app is not installed, no request is sent and no response ever reaches
			// OnResp.
			if (_weChatApi.IsWXAppInstalled)
			{
				SendAuth.Req req = new SendAuth.Req();
				req.Scope = "snsapi_userinfo";
				req.State = PackageName;
				_weChatApi.SendReq(req);
			}
		}

		public void ShareToFriend()
		{
			if (_weChatApi.IsWXAppInstalled)
			{
				string url = Intent.GetStringExtra("url");
				string title = Intent.GetStringExtra("title");
				string image = Intent.GetStringExtra("image");
				WXWebpageObject webpageObject = new WXWebpageObject();
				webpageObject.WebpageUrl = url;
				WXMediaMessage msg = new WXMediaMessage(webpageObject);
				msg.Title = title;
				msg.Description = "分享来自#示例学院#";

				// ShareToMoment and ShareToFavorite build the same message and differ only in this
				// scene constant.
				SendInBackground(msg, image, SendMessageToWX.Req.WXSceneSession);
			}
			Finish();
		}

		public void ShareToMoment()
		{
			if (_weChatApi.IsWXAppInstalled)
			{
				string url = Intent.GetStringExtra("url");
				string title = Intent.GetStringExtra("title");
				string image = Intent.GetStringExtra("image");
				WXWebpageObject webpageObject = new WXWebpageObject();
				webpageObject.WebpageUrl = url;

				WXMediaMessage msg = new WXMediaMessage(webpageObject);
				msg.Title = title;
				msg.Description = "分享来自#示例学院#";

				SendInBackground(msg, image, SendMessageToWX.Req.WXSceneTimeline);
			}
			Finish();
		}

		public void ShareToFavorite()
		{
			if (_weChatApi.IsWXAppInstalled)
			{
				string url = Intent.GetStringExtra("url");
				string title = Intent.GetStringExtra("title");
				string image = Intent.GetStringExtra("image");
				WXWebpageObject webpageObject = new WXWebpageObject();
				webpageObject.WebpageUrl = url;
				WXMediaMessage msg = new WXMediaMessage(webpageObject);
				msg.Title = title;
				msg.Description = "分享来自#示例学院#";

				SendInBackground(msg, image, SendMessageToWX.Req.WXSceneFavorite);
			}
			Finish();
		}
	}
}
