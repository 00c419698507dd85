// Stand-in for android.content (and .pm, .res) of the Android platform (Mono.Android), host side:
// a Context's preferences, files, cache and assets live under the host's data and assets folders;
// the device reports the metrics of one plain phone (1080x2340 px at density 3.0, status bar 72 px).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Runtime;

namespace Android.Content
{
	public partial class Context
	{
		public const string ActivityService = "activity";
		public const string LocationService = "location";
		public const string DownloadService = "download";

		public Context ()
		{
		}

		public Context ApplicationContext => Application.Context;

		public string PackageName => (string) Host.Manifest.Attribute ("package");

		public Java.IO.File CacheDir => new Java.IO.File (Host.Folder ("cache"));

		public Java.IO.File FilesDir => new Java.IO.File (Host.Folder ("files"));

		public Res.AssetManager Assets { get; } = new Res.AssetManager ();

		public Res.Resources Resources { get; } = new Res.Resources ();

		public PM.PackageManager PackageManager { get; } = new PM.PackageManager ();

		public PM.ApplicationInfo ApplicationInfo => new PM.ApplicationInfo { ProcessName = PackageName };

		public ContentResolver ContentResolver { get; } = new ContentResolver ();

		public ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode) =>
			new SharedPreferences (Path.Combine (Host.Folder ("shared_prefs"), name + ".xml"));

		public Java.Lang.Object GetSystemService (string name) =>
			name == ActivityService ? new ActivityManager () :
			name == LocationService ? new Locations.LocationManager () :
			name == DownloadService ? new DownloadManager () : (Java.Lang.Object) null;

		public void StartActivity (Intent intent) => Host.StartActivity (intent);

		// Delivered to the receivers the manifest declares for the action (the class whose
		// BroadcastReceiver attribute has the receiver's android:name).
		public void SendBroadcast (Intent intent)
		{
			Console.WriteLine ($"broadcast: {intent.Action} {intent.Data}");
			XNamespace android = "http://schemas.android.com/apk/res/android";
			var names = Host.Manifest.Descendants ("receiver")
				.Where (r => r.Descendants ("action").Any (a => (string) a.Attribute (android + "name") == intent.Action))
				.Select (r => (string) r.Attribute (android + "name"));
			foreach (var name in names) {
				var type = Application.Context.GetType ().Assembly.GetTypes ()
					.First (t => t.GetCustomAttribute<BroadcastReceiverAttribute> ()?.Name == name);
				((BroadcastReceiver) Activator.CreateInstance (type)).OnReceive (this, intent);
			}
		}
	}

	public enum FileCreationMode
	{
		Private = 0,
	}

	[Flags]
	public enum ActivityFlags
	{
		GrantReadUriPermission = 0x1,
		ClearTop = 0x4000000,
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public string Name { get; set; }
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive (Context context, Intent intent);
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionGetContent = "android.intent.action.GET_CONTENT";
		public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryOpenable = "android.intent.category.OPENABLE";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraStream = "android.intent.extra.STREAM";

		readonly Dictionary<string, object> extras = new Dictionary<string, object> ();

		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context context, Type type) { Component = type; }

		internal Type Component { get; private set; }
		public string Action { get; private set; }
		public Android.Net.Uri Data { get; private set; }

		/// <summary>
		/// Hands back the target itself, where Android wraps it in a new ACTION_CHOOSER intent.
		/// </summary>
		public static Intent CreateChooser (Intent target, string title) => target;

		public Intent SetClass (Context context, Type type) { Component = type; return this; }
		public Intent SetClass (Context context, Java.Lang.Class type) => SetClass (context, type.Type);
		public Intent SetAction (string action) { Action = action; return this; }
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		/// <summary>
		/// The type is dropped here, as are type, flags and categories in the next four setters;
		/// Android keeps all of them in the intent.
		/// </summary>
		public Intent SetDataAndType (Android.Net.Uri data, string type) => SetData (data);
		public Intent SetType (string type) => this;
		public Intent SetFlags (ActivityFlags flags) => this;
		public Intent AddFlags (ActivityFlags flags) => this;
		public Intent AddCategory (string category) => this;
		public Intent PutExtra (string name, string value) { extras [name] = value; return this; }
		public Intent PutExtra (string name, int value) { extras [name] = value; return this; }
		public Intent PutExtra (string name, Java.Lang.Object value) { extras [name] = value; return this; }
		public string GetStringExtra (string name) => extras.TryGetValue (name, out var value) ? value as string : null;
		/// <summary>
		/// An extra of another type under that name throws InvalidCastException here; Android logs
		/// a warning and returns the default.
		/// </summary>
		public int GetIntExtra (string name, int defaultValue) => extras.TryGetValue (name, out var value) ? (int) value : defaultValue;

		// The extras as a started intent shows them: " name=value" each.
		internal string ShownExtras => string.Concat (extras.Select (e => $" {e.Key}={e.Value}"));
	}

	public interface ISharedPreferences : IJavaObject
	{
		string GetString (string key, string defValue);
		ISharedPreferencesEditor Edit ();
	}

	public interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutString (string key, string value);
		bool Commit ();
	}

	// Kept as Android keeps them: <map><string name="key">value</string></map> in shared_prefs/NAME.xml.
	class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
	{
		readonly string path;
		readonly XElement map;

		public SharedPreferences (string path)
		{
			this.path = path;
			map = File.Exists (path) ? XElement.Load (path) : new XElement ("map");
		}

		XElement Find (string key) => map.Elements ().FirstOrDefault (e => (string) e.Attribute ("name") == key);

		public string GetString (string key, string defValue) => Find (key)?.Value ?? defValue;

		/// <summary>
		/// The editor is the preferences object itself, so PutString is seen by GetString before
		/// Commit; Android holds edits apart until commit or apply.
		/// </summary>
		public ISharedPreferencesEditor Edit () => this;

		public ISharedPreferencesEditor PutString (string key, string value)
		{
			Find (key)?.Remove ();
			map.Add (new XElement ("string", new XAttribute ("name", key), value));
			return this;
		}

		public bool Commit ()
		{
			map.Save (path);
			return true;
		}
	}

	public class ContentValues : Java.Lang.Object
	{
		/// <summary>
		/// The value is dropped here; Android stores it under the key.
		/// </summary>
		public void Put (string key, string value)
		{
		}
	}

	// No other app shares content here: queries find nothing and inserts are refused (null).
	public class ContentResolver : Java.Lang.Object
	{
		public Android.Database.ICursor Query (Android.Net.Uri uri, string [] projection, string selection, string [] selectionArgs, string sortOrder) => null;

		public Android.Net.Uri Insert (Android.Net.Uri url, ContentValues values) => null;
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Landscape = 0,
		Portrait = 1,
		Sensor = 4,
	}

	[Flags]
	public enum ConfigChanges
	{
		Orientation = 0x80,
		ScreenSize = 0x400,
	}

	public enum Permission
	{
		Denied = -1,
		Granted = 0,
	}

	public enum PackageInfoFlags
	{
		MatchDefaultOnly = 0x10000,
	}

	public class PackageInfo : Java.Lang.Object
	{
		public string VersionName { get; set; }
		public int VersionCode { get; set; }
		public long LongVersionCode { get; set; }
	}

	public class ApplicationInfo : Java.Lang.Object
	{
		public string ProcessName { get; set; }
	}

	public class ResolveInfo : Java.Lang.Object
	{
	}

	public class PackageManager : Java.Lang.Object
	{
		XNamespace android = "http://schemas.android.com/apk/res/android";

		/// <summary>
		/// Reads the version from the manifest whatever package name is given, where Android throws
		/// NameNotFoundException for a package that is not installed.
		/// </summary>
		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			var code = int.Parse ((string) Host.Manifest.Attribute (android + "versionCode"));
			return new PackageInfo { VersionName = (string) Host.Manifest.Attribute (android + "versionName"), VersionCode = code, LongVersionCode = code };
		}

		// The one other app here is a browser: it views http and https links.
		public IList<ResolveInfo> QueryIntentActivities (Intent intent, PackageInfoFlags flags) =>
			intent.Action == Intent.ActionView && intent.Data?.ToString ().StartsWith ("http") == true ? new List<ResolveInfo> { new ResolveInfo () } : new List<ResolveInfo> ();
	}
}

namespace Android.Content.Res
{
	public enum Orientation
	{
		Portrait = 1,
		Landscape = 2,
	}

	public class Configuration : Java.Lang.Object
	{
		public Orientation Orientation { get; set; } = Orientation.Portrait;
	}

	public class Resources : Java.Lang.Object
	{
		static readonly string [] dimensions = { "status_bar_height", "navigation_bar_height" };
		static readonly int [] pixels = { 72, 0 };

		public Configuration Configuration { get; } = new Configuration ();

		public int GetIdentifier (string name, string defType, string defPackage) => Array.IndexOf (dimensions, name) + 1;

		/// <summary>
		/// An id of 0, which GetIdentifier gives for an unknown name (-1 + 1), throws
		/// IndexOutOfRangeException here, where Android throws Resources.NotFoundException.
		/// </summary>
		public int GetDimensionPixelSize (int id) => pixels [id - 1];
	}

	public class AssetManager : Java.Lang.Object
	{
		public string [] List (string path)
		{
			var folder = Path.Combine (Host.AssetsFolder, path);
			return Directory.Exists (folder) ? Directory.GetFileSystemEntries (folder).Select (Path.GetFileName).OrderBy (n => n).ToArray () : new string [0];
		}

		public Stream Open (string fileName) => File.OpenRead (Path.Combine (Host.AssetsFolder, fileName));
	}
}
