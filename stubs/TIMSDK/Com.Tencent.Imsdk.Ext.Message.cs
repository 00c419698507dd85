// Stand-in for the message receipt, locator and batch-result types of the instant-messaging SDK,
// which the binding (001_ComTencentImsdk) names but does not hold. Plain types with no IM service
// behind them; only what the binding uses.
using Android.Runtime;

namespace Com.Tencent.Imsdk.Ext.Message
{
	[Register ("com/tencent/imsdk/ext/message/TIMMessageReceipt", DoNotGenerateAcw = true)]
	public partial class TIMMessageReceipt : Java.Lang.Object
	{
	}

	[Register ("com/tencent/imsdk/ext/message/TIMMessageLocator", DoNotGenerateAcw = true)]
	public partial class TIMMessageLocator : Java.Lang.Object
	{
	}

	[Register ("com/tencent/imsdk/ext/message/TIMBatchOprDetailInfo", DoNotGenerateAcw = true)]
	public partial class TIMBatchOprDetailInfo : Java.Lang.Object
	{
	}
}
