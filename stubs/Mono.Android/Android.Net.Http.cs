// Stand-in for android.net.http of the Android platform (Mono.Android): only the types the project names, no JVM behind them.
using System;
using Android.Runtime;

namespace Android.Net.Http
{
	[Register ("android/net/http/SslCertificate", DoNotGenerateAcw = true)]
	public partial class SslCertificate : Java.Lang.Object
	{
		public SslCertificate (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}
}
