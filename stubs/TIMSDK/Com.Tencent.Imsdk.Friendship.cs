// Stand-in for the friendship types of the instant-messaging SDK,
// which the binding (001_ComTencentImsdk) names but does not hold. Plain types with no IM service
// behind them; only what the binding uses.
using Android.Runtime;

namespace Com.Tencent.Imsdk.Friendship
{
	[Register ("com/tencent/imsdk/friendship/TIMFriendPendencyInfo", DoNotGenerateAcw = true)]
	public partial class TIMFriendPendencyInfo : Java.Lang.Object
	{
	}

	[Register ("com/tencent/imsdk/friendship/TIMSNSChangeInfo", DoNotGenerateAcw = true)]
	public partial class TIMSNSChangeInfo : Java.Lang.Object
	{
	}
}
