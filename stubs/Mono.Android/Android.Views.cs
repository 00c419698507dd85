// Stand-in for android.view of the Android platform (Mono.Android): only the types the project names, no JVM behind them.
using System;
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object
	{
		public View (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public partial class MotionEvent : Java.Lang.Object
	{
		public MotionEvent (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	[Register ("android/view/Surface", DoNotGenerateAcw = true)]
	public partial class Surface : Java.Lang.Object
	{
		public Surface (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}
}
