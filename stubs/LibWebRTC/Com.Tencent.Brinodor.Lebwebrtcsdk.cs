// Stand-in for the live-video SDK's Java side: its connection-state type (Java
// LEBWebRTCEvents$ConnectionState) that the binding (002_Org) names but does not hold, and what the
// Java LEBWebRTCView and LEBWebRTCParameters do behind their bindings. There is no stream here: a
// parameters object keeps its stream URL; a view keeps its parameters and event sink, reports a
// local offer (OnEventOfferCreated) each time it starts playing, writes out the remote answer it is
// given and then reports that the connection failed; pause and stop are written out.
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Brinodor.Lebwebrtcsdk
{
	[Register ("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents$ConnectionState", DoNotGenerateAcw = true)]
	public sealed partial class LEBWebRTCEventsConnectionState : Java.Lang.Object
	{
		internal string Name;

		public override string ToString () => Name;
	}

	static class LEBWebRTCJavaSide
	{
		static readonly ConditionalWeakTable<IJavaPeerable, string> streamUrls = new ConditionalWeakTable<IJavaPeerable, string> ();
		static readonly ConditionalWeakTable<IJavaPeerable, LEBWebRTCParameters> parameters = new ConditionalWeakTable<IJavaPeerable, LEBWebRTCParameters> ();
		static readonly ConditionalWeakTable<IJavaPeerable, ILEBWebRTCEvents> events = new ConditionalWeakTable<IJavaPeerable, ILEBWebRTCEvents> ();

		[ModuleInitializer]
		internal static unsafe void Register ()
		{
			const string parametersType = "com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCParameters.";
			const string viewType = "com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCView.";
			var methods = JniPeerMembers.JavaMethods;
			methods [parametersType + "setStreamUrl.(Ljava/lang/String;)V"] = (self, args) => {
				streamUrls.AddOrUpdate (self, JNIEnv.GetString (args [0].Handle, JniHandleOwnership.DoNotTransfer));
				return IntPtr.Zero;
			};
			methods [parametersType + "getStreamUrl.()Ljava/lang/String;"] = (self, args) =>
				JNIEnv.NewString (streamUrls.TryGetValue (self, out var url) ? url : null);
			methods [viewType + "initilize.(Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCParameters;Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents;)V"] = (self, args) => {
				parameters.AddOrUpdate (self, Java.Lang.Object.GetObject<LEBWebRTCParameters> (args [0].Handle, JniHandleOwnership.DoNotTransfer));
				events.AddOrUpdate (self, Java.Lang.Object.GetObject<ILEBWebRTCEvents> (args [1].Handle, JniHandleOwnership.DoNotTransfer));
				return IntPtr.Zero;
			};
			methods [viewType + "startPlay.()V"] = (self, args) => {
				Console.WriteLine ($"live video playing: {(parameters.TryGetValue (self, out var rtcParams) ? rtcParams.StreamUrl : null)}");
				if (events.TryGetValue (self, out var sink))
					sink.OnEventOfferCreated ("v=0 local offer");
				return IntPtr.Zero;
			};
			methods [viewType + "setRemoteSDP.(Ljava/lang/String;)V"] = (self, args) => {
				Console.WriteLine ($"live video answer: {JNIEnv.GetString (args [0].Handle, JniHandleOwnership.DoNotTransfer)}");
				if (events.TryGetValue (self, out var sink))
					sink.OnEventConnectFailed (new LEBWebRTCEventsConnectionState { Name = "no stream here" });
				return IntPtr.Zero;
			};
			methods [viewType + "pausePlay.()V"] = (self, args) => { Console.WriteLine ("live video paused"); return IntPtr.Zero; };
			methods [viewType + "stopPlay.()V"] = (self, args) => { Console.WriteLine ("live video stopped"); return IntPtr.Zero; };
		}
	}
}
