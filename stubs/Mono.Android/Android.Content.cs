// Stand-in for android.content of the Android platform (Mono.Android): only the types the project names, no JVM behind them.
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public partial class Context : Java.Lang.Object
	{
		public Context (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}
}
