// Stand-in for the message element type of the instant-messaging SDK,
// which the binding (001_ComTencentImsdk) names but does not hold. Plain types with no IM service
// behind them; only what the binding uses.
using Android.Runtime;

namespace Com.Tencent.Imsdk.V2
{
	[Register ("com/tencent/imsdk/v2/V2TIMElem", DoNotGenerateAcw = true)]
	public partial class V2TIMElem : Java.Lang.Object
	{
		[Register ("com/tencent/imsdk/v2/V2TIMElem$V2ProgressInfo", DoNotGenerateAcw = true)]
		public partial class V2ProgressInfo : Java.Lang.Object
		{
		}
	}
}
