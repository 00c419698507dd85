// Stand-in for java.lang.annotation of the Android platform (Mono.Android).
using Android.Runtime;

namespace Java.Lang.Annotation
{
	[Register ("java/lang/annotation/Annotation", "", "")]
	public partial interface IAnnotation : IJavaObject
	{
	}
}
