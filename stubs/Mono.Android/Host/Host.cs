// Stand-in for the Android host (the part of the platform that runs an app): starts the app's
// Application and its MainLauncher activity, keeps the activity stack, runs the UI queue when the
// caller pumps it, inflates layouts from the app's Resources/ folder, and lets a caller invoke what
// a page's script would call on an object added with AddJavascriptInterface.
// The caller can also act as the user: press the back key, click a menu button or a dialog's
// button, start a download or open the file chooser in the front page, pick a file.
// Settings (environment variables): ANDROID_DATA names the app's data folder (preferences, files,
// cache); ANDROID_ASSETS the folder of the packaged assets (default: Assets/ beside the program).
// What a user would see is written to standard output, one line each.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Webkit;

namespace Android.App
{
	public static class Host
	{
		static BlockingCollection<Action> queue = new BlockingCollection<Action> ();
		static int uiThread;
		static int pending;
		static Type resourceClass;
		internal static readonly List<Activity> Activities = new List<Activity> ();
		internal static readonly List<(WebView view, string name, Java.Lang.Object value)> JavascriptInterfaces = new List<(WebView, string, Java.Lang.Object)> ();
		internal static XElement Manifest;
		internal static readonly HashSet<string> GrantedPermissions = new HashSet<string> ();
		internal static readonly List<AlertDialog> Dialogs = new List<AlertDialog> ();
		internal static (Activity activity, int requestCode) ResultRequest;

		public static string DataFolder { get; private set; }

		public static string AssetsFolder { get; private set; }

		internal static string ResourcesFolder => Path.Combine (AppContext.BaseDirectory, "Resources");

		public static Activity Top => Activities.LastOrDefault ();

		/// <summary>
		/// Starts the app in the given assembly: its Application, then its MainLauncher activity.
		/// The calling thread becomes the UI thread; call Pump to run the UI queue.
		/// </summary>
		public static void Start (Assembly app)
		{
			queue = new BlockingCollection<Action> ();
			Run++;
			pending = 0;
			Activities.Clear ();
			JavascriptInterfaces.Clear ();
			GrantedPermissions.Clear ();
			Dialogs.Clear ();
			ResultRequest = default;
			uiThread = Environment.CurrentManagedThreadId;
			DataFolder = Environment.GetEnvironmentVariable ("ANDROID_DATA") ?? Path.Combine (Path.GetTempPath (), "android-data");
			AssetsFolder = Environment.GetEnvironmentVariable ("ANDROID_ASSETS") ?? Path.Combine (AppContext.BaseDirectory, "Assets");
			Manifest = XElement.Load (Path.Combine (AppContext.BaseDirectory, "AndroidManifest.xml"));
			resourceClass = app.GetTypes ().First (t => t.Name == "Resource" && t.GetNestedType ("Layout") != null);

			var applicationType = app.GetTypes ().FirstOrDefault (t => t.GetCustomAttribute<ApplicationAttribute> () != null);
			var application = applicationType == null ? new Application () :
				(Application) Activator.CreateInstance (applicationType, JNIEnv.NewHandle (), JniHandleOwnership.TransferLocalRef);
			Application.Context = application;
			application.OnCreate ();
			var launcher = app.GetTypes ().First (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			StartActivity (new Intent (application, launcher));
		}

		/// <summary>Runs the UI queue until the condition holds (true) or the time is up (false).</summary>
		public static bool Pump (Func<bool> until, TimeSpan timeout)
		{
			var end = timeout == System.Threading.Timeout.InfiniteTimeSpan ? DateTime.MaxValue : DateTime.UtcNow + timeout;
			while (!until ()) {
				var left = end - DateTime.UtcNow;
				if (left <= TimeSpan.Zero)
					return false;
				if (queue.TryTake (out var action, left < TimeSpan.FromMilliseconds (50) ? left : TimeSpan.FromMilliseconds (50))) {
					action ();
					System.Threading.Interlocked.Decrement (ref pending);
				}
			}
			return true;
		}

		public static void Post (Action action)
		{
			System.Threading.Interlocked.Increment (ref pending);
			queue.Add (action);
		}

		/// <summary>True when nothing is waiting in the UI queue or running from it.</summary>
		public static bool Idle => pending == 0;

		/// <summary>Counts the starts: an activity of an earlier start is of a process that is gone.</summary>
		internal static int Run;

		internal static void RunOnUiThread (Action action)
		{
			if (Environment.CurrentManagedThreadId == uiThread)
				action ();
			else
				Post (action);
		}

		/// <summary>The user presses the back key.</summary>
		public static void PressBack () => Post (() => Top.OnBackPressed ());

		/// <summary>
		/// The user clicks the front window's menu button with the title; false when there is none or
		/// its listener does not handle the click.
		/// </summary>
		public static bool ClickMenuItem (string title)
		{
			var item = Top.OptionsMenu.Items.FirstOrDefault (i => i.Title == title);
			return item?.Listener?.OnMenuItemClick (item) ?? false;
		}

		internal static void StartActivity (Intent intent)
		{
			if (intent.Component == null) {
				Console.WriteLine ($"intent: {intent.Action} {intent.Data}{intent.ShownExtras}");
				return;
			}
			Post (() => {
				var previous = Top;
				previous?.Pause ();
				var activity = (Activity) Activator.CreateInstance (intent.Component);
				activity.Intent = intent;
				Activities.Add (activity);
				Console.WriteLine ($"activity started: {intent.Component.FullName}");
				activity.Create ();
				previous?.OnStop ();
			});
		}

		internal static void Finish (Activity activity)
		{
			Post (() => {
				var wasTop = activity == Top;
				if (!Activities.Remove (activity))
					return;
				activity.Pause ();
				activity.OnStop ();
				activity.OnDestroy ();
				Console.WriteLine ($"activity finished: {activity.GetType ().FullName}");
				if (wasTop)
					Top?.Resume ();
			});
		}

		static WebView FrontWebView => JavascriptInterfaces.Last (i => i.view.Context == Top).view;

		/// <summary>The user clicks the button with this text on the dialog shown last that has one.</summary>
		public static void ClickDialogButton (string text) => Post (() => Dialogs.Last (d => d.HasButton (text)).Click (text));

		/// <summary>The front window's page starts a download of the URL (a link to a file of that MIME type).</summary>
		public static void StartDownload (string url, string mimeType) => Post (() => FrontWebView.StartDownload (url, mimeType));

		/// <summary>The user taps a file input in the front window's page.</summary>
		public static void ShowFileChooser () => Post (() => FrontWebView.ShowFileChooser ());

		/// <summary>The user picks the file in what the last StartActivityForResult showed: OnActivityResult gets Ok and the file's Uri.</summary>
		public static void PickFile (string path) => Post (() => ResultRequest.activity.OnActivityResult (ResultRequest.requestCode, Result.Ok,
			new Intent ().SetData (Android.Net.Uri.Parse (new System.Uri (path).AbsoluteUri))));

		/// <summary>The user backs out of what the last StartActivityForResult showed: OnActivityResult gets Canceled and no data.</summary>
		public static void CancelPick () => Post (() => ResultRequest.activity.OnActivityResult (ResultRequest.requestCode, Result.Canceled, null));

		internal static string Folder (string name)
		{
			var path = Path.Combine (DataFolder, name);
			Directory.CreateDirectory (path);
			return path;
		}

		internal static string ResourceName (string kind, int id) =>
			resourceClass.GetNestedType (kind).GetFields ().First (f => (int) f.GetValue (null) == id).Name;

		internal static int ResourceId (string kind, string name) =>
			(int) resourceClass.GetNestedType (kind).GetField (name).GetValue (null);

		internal static Type FindType (string name)
		{
			var names = name.Contains ('.') ? new [] { name } : new [] { "Android.Widget." + name, "Android.Views." + name, "Android.Webkit." + name };
			return AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => names.Select (n => a.GetType (n, false, true))).First (t => t != null);
		}

		public static bool HasJavascriptInterface (string name) => JavascriptInterfaces.Any (i => i.name == name);

		/// <summary>
		/// Calls a method exported (Export, JavascriptInterface) by the object added under the name,
		/// on the front window's web view, with the arguments as a JSON array; returns its result.
		/// </summary>
		public static string CallJavascriptInterface (string name, string method, string arguments)
		{
			var found = JavascriptInterfaces.Where (i => i.name == name);
			var target = found.LastOrDefault (i => i.view.Context == Top).value ?? found.Last ().value;
			var info = target.GetType ().GetMethods ().First (m => m.GetCustomAttribute<JavascriptInterfaceAttribute> () != null &&
				(m.GetCustomAttribute<Java.Interop.ExportAttribute> ()?.Name ?? m.Name) == method);
			var values = JsonDocument.Parse (arguments).RootElement.EnumerateArray ().ToArray ();
			var args = info.GetParameters ().Select ((p, i) => values [i].Deserialize (p.ParameterType)).ToArray ();
			return info.Invoke (target, args)?.ToString ();
		}
	}
}
