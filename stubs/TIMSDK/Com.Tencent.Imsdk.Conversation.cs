// Stand-in for the conversation message type of the instant-messaging SDK,
// which the binding (001_ComTencentImsdk) names but does not hold. Plain types with no IM service
// behind them; only what the binding uses.
using Android.Runtime;

namespace Com.Tencent.Imsdk.Conversation
{
	[Register ("com/tencent/imsdk/conversation/Msg", DoNotGenerateAcw = true)]
	public partial class Msg : Java.Lang.Object
	{
	}
}
