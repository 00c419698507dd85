// Stand-in for android.app of the Android platform (Mono.Android), host side: activities are
// created by the host from an Intent and taken through their lifecycle; dialogs and downloads
// are written to standard output. A permission asked for is granted (the user says yes). A download
// is fetched into the data folder's external public dirs, then DOWNLOAD_COMPLETE is broadcast.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public bool MainLauncher { get; set; }
		public string Name { get; set; }
		public string Theme { get; set; }
		public string Icon { get; set; }
		public bool ResizeableActivity { get; set; }
		public bool Exported { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
	}

	public enum Result
	{
		Canceled = 0,
		Ok = -1,
	}

	public class Application : Context
	{
		public static Context Context { get; internal set; }

		public Application ()
		{
		}

		public Application (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		public virtual void OnCreate ()
		{
		}
	}

	public class Activity : Context
	{
		bool resumed;
		readonly int run = Host.Run;
		string title;

		public Activity ()
		{
			Window = new Window (this);
		}

		public Intent Intent { get; set; }

		public Window Window { get; }

		public IWindowManager WindowManager { get; } = new WindowManagerImpl ();

		public Application Application => (Application) Application.Context;

		public string Title {
			get => title;
			set { title = value; Console.WriteLine ($"title: {value}"); }
		}

		public ScreenOrientation RequestedOrientation { get; set; }

		public bool IsTaskRoot => Host.Activities.IndexOf (this) == 0;

		internal void Create ()
		{
			OnCreate (null);
			OnStart ();
			Resume ();
		}

		internal virtual void Resume ()
		{
			resumed = true;
			OnResume ();
		}

		internal virtual void Pause ()
		{
			if (resumed)
				OnPause ();
			resumed = false;
		}

		protected internal virtual void OnCreate (Bundle savedInstanceState) { }
		protected internal virtual void OnStart () { }
		protected internal virtual void OnResume () { }
		protected internal virtual void OnPause () { }
		protected internal virtual void OnStop () { }
		protected internal virtual void OnDestroy () { }
		protected virtual void OnSaveInstanceState (Bundle outState) { }
		protected virtual void OnRestoreInstanceState (Bundle savedInstanceState) { }
		protected internal virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }
		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, [GeneratedEnum] Permission [] grantResults) { }
		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }
		public virtual bool OnPrepareOptionsMenu (IMenu menu) => true;

		public virtual void OnBackPressed () => Finish ();

		public virtual void Finish () => Host.Finish (this);

		public void SetContentView (int layoutResID)
		{
			Window.DecorView.RemoveAllViews ();
			Window.DecorView.AddView (LayoutInflater.From (this).Inflate (layoutResID, null));
		}

		public View FindViewById (int id) => Window.DecorView.FindViewById (id);

		public T FindViewById<T> (int id) where T : View => (T) FindViewById (id);

		// What an activity of an earlier start (a process that is gone) posts is dropped.
		public void RunOnUiThread (Action action)
		{
			if (run == Host.Run)
				Host.RunOnUiThread (action);
		}

		public void StartActivityForResult (Intent intent, int requestCode)
		{
			Host.ResultRequest = (this, requestCode);
			StartActivity (intent);
		}

		/// <summary>
		/// Does nothing here; on Android it sets the enter and exit animations of the transition.
		/// </summary>
		public void OverridePendingTransition (int enterAnim, int exitAnim)
		{
		}

		internal readonly Menu OptionsMenu = new Menu ();

		public void InvalidateOptionsMenu () => OnPrepareOptionsMenu (OptionsMenu);

		public void RequestPermissions (string [] permissions, int requestCode) => Host.Post (() => {
			foreach (var permission in permissions) {
				Host.GrantedPermissions.Add (permission);
				Console.WriteLine ($"permission granted: {permission}");
			}
			OnRequestPermissionsResult (requestCode, permissions, Array.ConvertAll (permissions, p => Permission.Granted));
		});
	}

	public class ActivityManager : Java.Lang.Object
	{
		public IList<RunningAppProcessInfo> RunningAppProcesses =>
			new [] { new RunningAppProcessInfo { Pid = Process.MyPid (), ProcessName = Application.Context.PackageName } };

		public class RunningAppProcessInfo : Java.Lang.Object
		{
			public int Pid { get; set; }
			public string ProcessName { get; set; }
		}
	}

	public class Dialog : Java.Lang.Object
	{
		public void Dismiss ()
		{
			Host.Dialogs.Remove (this as AlertDialog);
		}
	}

	public class DialogClickEventArgs : EventArgs
	{
	}

	public class AlertDialog : Dialog
	{
		string title, message;
		readonly Dictionary<string, EventHandler<DialogClickEventArgs>> buttons = new Dictionary<string, EventHandler<DialogClickEventArgs>> ();

		public void Show ()
		{
			Host.Dialogs.Add (this);
			Console.WriteLine ($"dialog: {title}: {message}");
		}

		internal bool HasButton (string text) => buttons.ContainsKey (text);

		// A click on a button runs its handler and closes the dialog.
		internal void Click (string text)
		{
			buttons [text]?.Invoke (this, new DialogClickEventArgs ());
			Dismiss ();
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog = new AlertDialog ();

			public Builder (Context context)
			{
			}

			public Builder SetTitle (string title) { dialog.title = title; return this; }
			public Builder SetMessage (string message) { dialog.message = message; return this; }
			/// <summary>
			/// Buttons are keyed by their text, so a negative button with the same text as the
			/// positive one replaces its handler; Android keeps them as two separate buttons.
			/// </summary>
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { dialog.buttons [text] = handler; return this; }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { dialog.buttons [text] = handler; return this; }
			/// <summary>
			/// Hands back the one dialog this builder fills, so calling Create twice gives the same
			/// object, where Android builds a new dialog each time.
			/// </summary>
			public AlertDialog Create () => dialog;
		}
	}

	public class DownloadManager : Java.Lang.Object
	{
		public const string ActionDownloadComplete = "android.intent.action.DOWNLOAD_COMPLETE";

		// The download runs on the UI queue: it is fetched into the data folder's external public
		// dir, then the receivers of DOWNLOAD_COMPLETE are told, whether it succeeded or not.
		public long Enqueue (Request request)
		{
			Console.WriteLine ($"download: {request.Uri}");
			Host.Post (() => {
				var path = Path.Combine (Host.DataFolder, request.DirType, request.SubPath);
				try {
					using (var client = new HttpClient ()) {
						var data = client.GetByteArrayAsync (request.Uri.ToString ()).GetAwaiter ().GetResult ();
						Directory.CreateDirectory (Path.GetDirectoryName (path));
						File.WriteAllBytes (path, data);
					}
					Console.WriteLine ($"downloaded: {request.Uri} to {path}");
				} catch (HttpRequestException e) {
					Console.WriteLine ($"download failed: {request.Uri}: {e.Message}");
				}
				Application.Context.SendBroadcast (new Intent (ActionDownloadComplete));
			});
			// Every download gets the id 1, where Android gives each enqueued download its own id.
			return 1;
		}

		public class Request : Java.Lang.Object
		{
			internal readonly Android.Net.Uri Uri;
			internal string DirType, SubPath;

			public Request (Android.Net.Uri uri) { Uri = uri; }

			/// <summary>
			/// Title and description are dropped here; Android shows them in the download
			/// notification.
			/// </summary>
			public Request SetTitle (string title) => this;
			public Request SetDescription (string description) => this;
			public Request SetDestinationInExternalPublicDir (string dirType, string subPath) { DirType = dirType; SubPath = subPath; return this; }
		}
	}
}
