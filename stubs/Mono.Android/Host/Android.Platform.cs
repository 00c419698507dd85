// Stand-in for the smaller parts of the Android platform (Mono.Android) the app calls: android.os,
// .graphics, .util, .net, .provider, .database, .locations, .media, android.Manifest and
// android.R. The device is one plain phone on API level 29 with no media store; its one other app is
// a browser, which views http and https links.
// The setting (environment variable) ANDROID_LOCATION="lat,long" turns its GPS provider on with
// that last known fix; unset, no location provider is on and there is no fix.
using System;
using System.Globalization;
using System.IO;
using Android.Content;
using Android.Runtime;

namespace Android
{
	public partial class Resource
	{
		public partial class Id
		{
			public const int NavigationBarBackground = 0x01020030;
		}
	}

	public static class Manifest
	{
		public static class Permission
		{
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
		}
	}
}

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	public static class Extensions
	{
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject => instance as TResult;
	}
}

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		JellyBean = 16,
		Kitkat = 19,
		Lollipop = 21,
		M = 23,
		Q = 29,
	}

	public static class Build
	{
		public const string Brand = "generic";
		public const string Model = "Android stand-in";

		public static class VERSION
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
		}
	}

	public partial class Bundle
	{
		readonly System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object> ();

		public Bundle () { }

		public void PutString (string key, string value) => values [key] = value;
		public void PutInt (string key, int value) => values [key] = value;
		public void PutStringArrayList (string key, System.Collections.Generic.IList<string> value) => values [key] = value;
		public string GetString (string key) => values.TryGetValue (key, out var value) ? value as string : null;
		/// <summary>
		/// A value of another type under the key throws InvalidCastException here; Android returns
		/// 0.
		/// </summary>
		public int GetInt (string key) => values.TryGetValue (key, out var value) ? (int) value : 0;
	}

	public static class Process
	{
		public static int MyPid () => System.Environment.ProcessId;
	}

	public static class Environment
	{
		public const string DirectoryPictures = "Pictures";
	}
}

namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
		public float Density { get; set; }
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		readonly uint argb;

		Color (uint argb) { this.argb = argb; }

		public static Color White => new Color (0xffffffff);
		public static Color Transparent => new Color (0);

		// #RRGGBB or #AARRGGBB; anything else throws, as on Android.
		public static Color ParseColor (string colorString)
		{
			var value = Convert.ToUInt32 (colorString.Substring (1), 16);
			return new Color (colorString.Length == 7 ? value | 0xff000000 : value);
		}
	}

	public partial class Rect
	{
		public Rect () { }

		public int Top { get; set; }
		public int Bottom { get; set; }
	}

	public partial class Bitmap
	{
		internal Bitmap () { }

		/// <summary>
		/// Writes nothing to the stream and reports success; Android writes the compressed image
		/// into it.
		/// </summary>
		public bool Compress (CompressFormat format, int quality, Stream stream) => true;

		public sealed class CompressFormat : Java.Lang.Object
		{
			public static CompressFormat Jpeg { get; } = new CompressFormat ();
		}
	}

	public static class BitmapFactory
	{
		/// <summary>
		/// The stream is never read, so any data gives a bitmap, where Android returns null for
		/// data it cannot decode.
		/// </summary>
		public static Bitmap DecodeStream (Stream stream) => new Bitmap ();
		public static Bitmap DecodeResource (Android.Content.Res.Resources res, int id) => new Bitmap ();
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
		public static Drawable CreateFromPath (string pathName) => File.Exists (pathName) ? new Drawable () : null;
	}
}

namespace Android.Net
{
	public partial class Uri
	{
		string uri;

		public static Uri Parse (string uriString) => new Uri { uri = uriString };

		/// <summary>
		/// The segment is appended as given, where Android encodes it first.
		/// </summary>
		public static Uri WithAppendedPath (Uri baseUri, string pathSegment) => Parse (baseUri + "/" + pathSegment);

		public string LastPathSegment => new System.Uri (uri).Segments [^1];

		public override string ToString () => uri;

		Uri () { }
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public static class Global
		{
			/// <summary>
			/// Always the default, where Android reads the global setting and falls back to the
			/// default only when it is missing.
			/// </summary>
			public static int GetInt (ContentResolver cr, string name, int def) => def;
		}
	}

	public static class MediaStore
	{
		public static class MediaColumns
		{
			public const string Id = "_id";
			public const string Data = "_data";
		}

		public static class Images
		{
			public static class Media
			{
				public static Android.Net.Uri ExternalContentUri => Android.Net.Uri.Parse ("content://media/external/images/media");

				public static class InterfaceConsts
				{
					public const string Data = "_data";
				}
			}
		}
	}
}

namespace Android.Database
{
	public interface ICursor : IJavaObject
	{
		bool MoveToFirst ();
		int GetColumnIndex (string columnName);
		int GetInt (int columnIndex);
		void Close ();
	}
}

namespace Android.Locations
{
	public class Location : Java.Lang.Object
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}

	// Only the GPS provider, on when ANDROID_LOCATION gives its fix.
	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";

		public bool IsProviderEnabled (string provider) => GetLastKnownLocation (provider) != null;

		public Location GetLastKnownLocation (string provider)
		{
			var fix = System.Environment.GetEnvironmentVariable ("ANDROID_LOCATION")?.Split (',');
			if (provider != GpsProvider || fix == null)
				return null;
			return new Location { Latitude = double.Parse (fix [0], CultureInfo.InvariantCulture), Longitude = double.Parse (fix [1], CultureInfo.InvariantCulture) };
		}
	}
}

namespace Android.Media
{
	public static class MediaScannerConnection
	{
		public interface IOnScanCompletedListener : IJavaObject
		{
			void OnScanCompleted (string path, Android.Net.Uri uri);
		}
	}
}
