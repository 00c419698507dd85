// Stand-in for android.opengl of the Android platform (Mono.Android): only the types the project names, no JVM behind them.
using System;
using Android.Runtime;

namespace Android.Opengl
{
	[Register ("android/opengl/EGLContext", DoNotGenerateAcw = true)]
	public partial class EGLContext : Java.Lang.Object
	{
		public EGLContext (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}
}
