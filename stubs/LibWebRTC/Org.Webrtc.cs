// Stand-in for the org.webrtc classes of the live-video WebRTC SDK that the binding (002_Org) names
// but does not hold. Plain types with no native library behind them; only what the binding and the
// app use.
using System;
using Android.Runtime;

namespace Org.Webrtc
{
	[Register ("org/webrtc/PeerConnection", DoNotGenerateAcw = true)]
	public partial class PeerConnection : Java.Lang.Object
	{
		[Register ("org/webrtc/PeerConnection$PeerConnectionState", DoNotGenerateAcw = true)]
		public sealed partial class PeerConnectionState : Java.Lang.Object
		{
		}

		[Register ("org/webrtc/PeerConnection$IceConnectionState", DoNotGenerateAcw = true)]
		public sealed partial class IceConnectionState : Java.Lang.Object
		{
		}

		[Register ("org/webrtc/PeerConnection$IceGatheringState", DoNotGenerateAcw = true)]
		public sealed partial class IceGatheringState : Java.Lang.Object
		{
		}

		[Register ("org/webrtc/PeerConnection$SignalingState", DoNotGenerateAcw = true)]
		public sealed partial class SignalingState : Java.Lang.Object
		{
		}

		[Register ("org/webrtc/PeerConnection$Observer", "", "")]
		public partial interface IObserver : IJavaObject
		{
		}
	}

	[Register ("org/webrtc/MediaStreamTrack", DoNotGenerateAcw = true)]
	public partial class MediaStreamTrack : Java.Lang.Object
	{
		[Register ("org/webrtc/MediaStreamTrack$MediaType", DoNotGenerateAcw = true)]
		public sealed partial class MediaType : Java.Lang.Object
		{
		}
	}

	[Register ("org/webrtc/MediaStream", DoNotGenerateAcw = true)]
	public partial class MediaStream : Java.Lang.Object
	{
	}

	[Register ("org/webrtc/IceCandidate", DoNotGenerateAcw = true)]
	public partial class IceCandidate : Java.Lang.Object
	{
	}

	[Register ("org/webrtc/DataChannel", DoNotGenerateAcw = true)]
	public partial class DataChannel : Java.Lang.Object
	{
	}

	[Register ("org/webrtc/RtpReceiver", DoNotGenerateAcw = true)]
	public partial class RtpReceiver : Java.Lang.Object
	{
		[Register ("org/webrtc/RtpReceiver$Observer", "", "")]
		public partial interface IObserver : IJavaObject
		{
		}
	}

	[Register ("org/webrtc/RtpTransceiver", DoNotGenerateAcw = true)]
	public partial class RtpTransceiver : Java.Lang.Object
	{
	}

	[Register ("org/webrtc/RTCStatsReport", DoNotGenerateAcw = true)]
	public partial class RTCStatsReport : Java.Lang.Object
	{
	}

	[Register ("org/webrtc/StatsReport", DoNotGenerateAcw = true)]
	public partial class StatsReport : Java.Lang.Object
	{
	}

	[Register ("org/webrtc/VideoFrame", DoNotGenerateAcw = true)]
	public partial class VideoFrame : Java.Lang.Object
	{
	}

	[Register ("org/webrtc/Logging", DoNotGenerateAcw = true)]
	public partial class Logging : Java.Lang.Object
	{
		[Register ("org/webrtc/Logging$Severity", DoNotGenerateAcw = true)]
		public sealed partial class Severity : Java.Lang.Object
		{
		}
	}

	[Register ("org/webrtc/VideoSink", "", "")]
	public partial interface IVideoSink : IJavaObject
	{
	}

	[Register ("org/webrtc/VideoCapturer", "", "")]
	public partial interface IVideoCapturer : IJavaObject
	{
	}

	[Register ("org/webrtc/StatsObserver", "", "")]
	public partial interface IStatsObserver : IJavaObject
	{
	}

	[Register ("org/webrtc/RTCStatsCollectorCallback", "", "")]
	public partial interface IRTCStatsCollectorCallback : IJavaObject
	{
	}

	// The renderer view the live video is drawn on; with no video engine here it only stands in the
	// view tree, and its release is written out.
	[Register ("org/webrtc/SurfaceViewRenderer", DoNotGenerateAcw = true)]
	public partial class SurfaceViewRenderer : Android.Views.View
	{
		protected SurfaceViewRenderer (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// In the WebRTC SDK, release blocks until pending frames are returned and frees the
		/// renderer's drawing resources; in this stub it only writes a line.
		/// </summary>
		public virtual void Release ()
		{
			System.Console.WriteLine ("video renderer released");
		}
	}
}
