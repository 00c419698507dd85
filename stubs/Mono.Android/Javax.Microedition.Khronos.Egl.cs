// Stand-in for javax.microedition.khronos.egl of the Android platform (Mono.Android): only the types the project names, no JVM behind them.
using System;
using Android.Runtime;

namespace Javax.Microedition.Khronos.Egl
{
	[Register ("javax/microedition/khronos/egl/EGLContext", DoNotGenerateAcw = true)]
	public partial class EGLContext : Java.Lang.Object
	{
		public EGLContext (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}
}
