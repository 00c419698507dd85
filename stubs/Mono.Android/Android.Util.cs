// Stand-in for android.util of the Android platform (Mono.Android): only the types the project names.
using Android.Runtime;

namespace Android.Util
{
	[Register ("android/util/AttributeSet", "", "")]
	public partial interface IAttributeSet : IJavaObject
	{
	}
}
