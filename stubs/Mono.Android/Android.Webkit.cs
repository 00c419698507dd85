// Stand-in for android.webkit of the Android platform (Mono.Android): only the types the project names.
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/ValueCallback", "", "")]
	public partial interface IValueCallback : IJavaObject
	{
		void OnReceiveValue (Java.Lang.Object value);
	}
}
