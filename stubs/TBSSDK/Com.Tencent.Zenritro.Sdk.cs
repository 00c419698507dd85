// Stand-in for the web-view and video-cache types of the web-view SDK,
// which the binding (004_ComTencentZenritro) names but does not hold. Plain types with no web core
// behind them; only what the binding uses.
using System;
using Android.Runtime;

namespace Com.Tencent.Zenritro.Sdk
{
	[Register ("com/tencent/zenritro/sdk/TbsVideoCacheTask", DoNotGenerateAcw = true)]
	public partial class TbsVideoCacheTask : Java.Lang.Object
	{
	}

	[Register ("com/tencent/zenritro/sdk/WebView", DoNotGenerateAcw = true)]
	public partial class WebView : Android.Widget.FrameLayout
	{
		protected WebView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
