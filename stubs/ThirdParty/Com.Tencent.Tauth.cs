// Stand-in for a chat app's sign-in and share SDK: there is no service here, so sign-in and share
// are written out and answer with the listener's error callback.
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace Com.Tencent.Tauth
{
	public class UiError : Java.Lang.Object
	{
		public UiError (int errorCode, string errorMessage, string errorDetail) { ErrorMessage = errorMessage; }

		public string ErrorMessage { get; }
	}

	public interface IUiListener : Android.Runtime.IJavaObject
	{
		void OnComplete (Java.Lang.Object response);
		void OnError (UiError error);
		void OnCancel ();
	}

	public class Tencent : Java.Lang.Object
	{
		public static Tencent CreateInstance (string appId, Context context) => new Tencent ();

		public static bool OnActivityResultData (int requestCode, int resultCode, Intent data, IUiListener listener) => false;

		public void Login (Activity activity, string scope, IUiListener listener) => NoService ("sign-in", listener);

		public void ShareToQQ (Activity activity, Bundle parameters, IUiListener listener) =>
			NoService ($"share: {parameters.GetString ("title")} {parameters.GetString ("targetUrl")}", listener);

		public void ShareToQzone (Activity activity, Bundle parameters, IUiListener listener) =>
			NoService ($"space share: {parameters.GetString ("title")} {parameters.GetString ("targetUrl")}", listener);

		static void NoService (string what, IUiListener listener)
		{
			Console.WriteLine ($"chat-app {what}: no service here");
			listener.OnError (new UiError (-1, "no chat-app service here", null));
		}
	}
}
