// Stand-in for the legacy message, conversation and listener types of the instant-messaging SDK,
// which the binding (001_ComTencentImsdk) names but does not hold. Plain types with no IM service
// behind them; only what the binding uses.
using Android.Runtime;

namespace Com.Tencent.Imsdk
{
	[Register ("com/tencent/imsdk/TIMMessage", DoNotGenerateAcw = true)]
	public partial class TIMMessage : Java.Lang.Object
	{
	}

	[Register ("com/tencent/imsdk/TIMConversation", DoNotGenerateAcw = true)]
	public partial class TIMConversation : Java.Lang.Object
	{
	}

	[Register ("com/tencent/imsdk/TIMGroupTipsElem", DoNotGenerateAcw = true)]
	public partial class TIMGroupTipsElem : Java.Lang.Object
	{
	}

	[Register ("com/tencent/imsdk/TIMOfflinePushNotification", DoNotGenerateAcw = true)]
	public partial class TIMOfflinePushNotification : Java.Lang.Object
	{
	}

	[Register ("com/tencent/imsdk/IMBaseListener", "", "")]
	public partial interface IMBaseListener : IJavaObject
	{
	}
}
