// Stand-in for the live-video SDK's connection-state type (Java LEBWebRTCEvents$ConnectionState)
// that the binding (002_Org) names but does not hold.
using Android.Runtime;

namespace Com.Tencent.Brinodor.Lebwebrtcsdk
{
	[Register ("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents$ConnectionState", DoNotGenerateAcw = true)]
	public sealed partial class LEBWebRTCEventsConnectionState : Java.Lang.Object
	{
	}
}
