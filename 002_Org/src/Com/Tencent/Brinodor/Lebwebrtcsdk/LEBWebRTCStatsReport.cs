/*
 * Exposes a Java statistics object to C# as numeric properties, one per public Java field. Each
 * property reads or writes the live Java field through JNI on every access. It looks the field up
 * in the shared _members table by name and type code, so nothing is held on the managed side. Two
 * reads of the same property can therefore differ if Java code changed the field in between. An
 * instance either wraps an existing Java object through the handle constructor or creates a new
 * one through the parameterless constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Brinodor.Lebwebrtcsdk
{
	/// <summary>
	/// Maps this class to the named Java class; DoNotGenerateAcw means no Java callable wrapper is
	/// produced for it, so the Java class itself must already exist at run time.
	/// </summary>
	[Register("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCStatsReport", DoNotGenerateAcw = true)]
	public class LEBWebRTCStatsReport : global::Java.Lang.Object
	{
		/// <summary>
		/// The single lookup table for this Java class. Every field and constructor access below
		/// goes through it, and it resolves each JNI ID from its name-and-signature key the first
		/// time that key is used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCStatsReport", typeof(LEBWebRTCStatsReport));

		/// <summary>
		/// Raw JNI handle of the Java class, for other binding code in the assembly that needs the
		/// class reference.
		/// </summary>
		internal static IntPtr class_ref
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get
			{
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Object which Java class and managed type
		/// this binding stands for. The base uses them to tell an instance of exactly this type
		/// from one of a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType
		{
			get
			{
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer says whether this wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected LEBWebRTCStatsReport(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe LEBWebRTCStatsReport() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle is already set when this managed object is being built for a Java instance
			// that was created first. In that case construction stops here, so no second Java
			// object is made.
			if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance makes the Java object, SetHandle takes ownership of the returned
			// local reference, and FinishCreateInstance completes construction. They must run in
			// this order because the last step works on the handle that SetHandle stored.
			var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(__id, this, null);
		}

		/// <summary>
		/// The key joins the Java field name with its JNI type code, here J for a 64-bit long. If
		/// the code does not match the Java field's declared type, the field lookup fails.
		/// </summary>
		[Register("mAudioBitrate")]
		public long MAudioBitrate
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mAudioBitrate.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mAudioBitrate.J", this, value);
			}
		}

		[Register("mAudioDelayMs")]
		public long MAudioDelayMs
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mAudioDelayMs.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mAudioDelayMs.J", this, value);
			}
		}

		[Register("mAudioJitterBufferDelayMs")]
		public long MAudioJitterBufferDelayMs
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mAudioJitterBufferDelayMs.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mAudioJitterBufferDelayMs.J", this, value);
			}
		}
		/// <summary>
		/// This field and mVideoPacketsLost carry type code I, a 32-bit int, unlike the long
		/// counters around them. Their values are therefore limited to int range.
		/// </summary>
		[Register("mAudioPacketsLost")]
		public int MAudioPacketsLost
		{
			get
			{
				return _members.InstanceFields.GetInt32Value("mAudioPacketsLost.I", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mAudioPacketsLost.I", this, value);
			}
		}

		[Register("mAudioPacketsReceived")]
		public long MAudioPacketsReceived
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mAudioPacketsReceived.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mAudioPacketsReceived.J", this, value);
			}
		}

		[Register("mAverageBitRate")]
		public long MAverageBitRate
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mAverageBitRate.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mAverageBitRate.J", this, value);
			}
		}

		/// <summary>
		/// Type code D marks a Java double, read and written as a C# double with no conversion.
		/// </summary>
		[Register("mAverageFrameRate")]
		public double MAverageFrameRate
		{
			get
			{
				return _members.InstanceFields.GetDoubleValue("mAverageFrameRate.D", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mAverageFrameRate.D", this, value);
			}
		}

		[Register("mFirstAudioPacketDelayMs")]
		public long MFirstAudioPacketDelayMs
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mFirstAudioPacketDelayMs.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mFirstAudioPacketDelayMs.J", this, value);
			}
		}

		[Register("mFirstFrameRenderDelayMs")]
		public long MFirstFrameRenderDelayMs
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mFirstFrameRenderDelayMs.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mFirstFrameRenderDelayMs.J", this, value);
			}
		}

		[Register("mFirstVideoPacketDelayMs")]
		public long MFirstVideoPacketDelayMs
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mFirstVideoPacketDelayMs.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mFirstVideoPacketDelayMs.J", this, value);
			}
		}

		/// <summary>
		/// Frame height and width are Java longs here, so a width of 1920 comes back as long 1920
		/// and needs a cast wherever an int size is expected.
		/// </summary>
		[Register("mFrameHeight")]
		public long MFrameHeight
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mFrameHeight.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mFrameHeight.J", this, value);
			}
		}

		[Register("mFrameWidth")]
		public long MFrameWidth
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mFrameWidth.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mFrameWidth.J", this, value);
			}
		}

		[Register("mFramerate")]
		public double MFramerate
		{
			get
			{
				return _members.InstanceFields.GetDoubleValue("mFramerate.D", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mFramerate.D", this, value);
			}
		}

		[Register("mFramesDecoded")]
		public long MFramesDecoded
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mFramesDecoded.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mFramesDecoded.J", this, value);
			}
		}

		[Register("mFramesDropped")]
		public long MFramesDropped
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mFramesDropped.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mFramesDropped.J", this, value);
			}
		}

		[Register("mFramesReceived")]
		public long MFramesReceived
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mFramesReceived.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mFramesReceived.J", this, value);
			}
		}

		[Register("mPlayTimeMs")]
		public long MPlayTimeMs
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mPlayTimeMs.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mPlayTimeMs.J", this, value);
			}
		}

		[Register("mRTT")]
		public long MRTT
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mRTT.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mRTT.J", this, value);
			}
		}

		/// <summary>
		/// The property name copies the Java field name as spelled; only the string key has to
		/// match the Java field for the lookup to succeed.
		/// </summary>
		[Register("mVdieoJitterBufferDelayMs")]
		public long MVdieoJitterBufferDelayMs
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mVdieoJitterBufferDelayMs.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mVdieoJitterBufferDelayMs.J", this, value);
			}
		}

		[Register("mVideoBitrate")]
		public long MVideoBitrate
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mVideoBitrate.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mVideoBitrate.J", this, value);
			}
		}

		[Register("mVideoDelayMs")]
		public long MVideoDelayMs
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mVideoDelayMs.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mVideoDelayMs.J", this, value);
			}
		}

		[Register("mVideoNacksSent")]
		public long MVideoNacksSent
		{
			get
			{
				return _members.InstanceFields.GetInt64Value("mVideoNacksSent.J", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mVideoNacksSent.J", this, value);
			}
		}

		/// <summary>
		/// Like mAudioPacketsLost, this is an int field, so the setter takes only int values.
		/// </summary>
		[Register("mVideoPacketsLost")]
		public int MVideoPacketsLost
		{
			get
			{
				return _members.InstanceFields.GetInt32Value("mVideoPacketsLost.I", this);
			}

			set
			{
				_members.InstanceFields.SetValue("mVideoPacketsLost.I", this, value);
			}
		}
	}
}
