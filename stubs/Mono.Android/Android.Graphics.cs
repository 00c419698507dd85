// Stand-in for android.graphics of the Android platform (Mono.Android): only the types the project names, no JVM behind them.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Rect", DoNotGenerateAcw = true)]
	public partial class Rect : Java.Lang.Object
	{
		public Rect (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public partial class Bitmap : Java.Lang.Object
	{
		public Bitmap (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	[Register ("android/graphics/Canvas", DoNotGenerateAcw = true)]
	public partial class Canvas : Java.Lang.Object
	{
		public Canvas (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	[Register ("android/graphics/SurfaceTexture", DoNotGenerateAcw = true)]
	public partial class SurfaceTexture : Java.Lang.Object
	{
		public SurfaceTexture (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}
}
