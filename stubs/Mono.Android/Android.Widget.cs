// Stand-in for android.widget of the Android platform (Mono.Android): only the types the project names, no JVM behind them.
using System;
using Android.Runtime;

namespace Android.Widget
{
	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public partial class ImageView : Android.Views.View
	{
		public ImageView (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}
}
