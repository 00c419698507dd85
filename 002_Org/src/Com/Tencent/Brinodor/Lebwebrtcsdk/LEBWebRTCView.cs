/*
 * Wraps a Java player view, a subclass of the WebRTC SurfaceViewRenderer, so C# code can create
 * and drive it. Callers can pass parameters and an event listener to initilize, hand over a remote
 * SDP string, and start, pause, mute or stop playback. Each public method converts its arguments
 * to JNI values and invokes the Java method of the same name through the shared _members table.
 * Each such method also has a connector pair: a Get...Handler that builds and caches a delegate,
 * and the n_ method that delegate points at. The pair routes calls made from Java back to the
 * managed virtual method, so managed subclasses can override it.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Brinodor.Lebwebrtcsdk
{
	[Register("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCView", DoNotGenerateAcw = true)]
	public class LEBWebRTCView : global::Org.Webrtc.SurfaceViewRenderer
	{
		/// <summary>
		/// Shared JNI lookup table for this Java class; every constructor and method call below
		/// resolves its ID through it by a name-and-signature key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCView", typeof(LEBWebRTCView));

		/// <summary>
		/// Each field holds the delegate built by its Get...Handler; once set, it is reused on
		/// later requests instead of being rebuilt.
		/// </summary>
		static Delegate cb_initilize_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCParameters_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_;
		static Delegate cb_mutePlay_Z;
		static Delegate cb_pausePlay;
		static Delegate cb_setRemoteSDP_Ljava_lang_String_;
		static Delegate cb_startPlay;
		static Delegate cb_stopPlay;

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
		/// Used when wrapping a Java view that already exists, without creating a new one.
		/// </summary>
		protected LEBWebRTCView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe LEBWebRTCView(global::Android.Content.Context ctx) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";

			// A handle is already present when the managed object is being built for an existing
			// Java instance, so no second Java view is created.
			if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
				return;

			try
			{
				// The Context is passed as its raw handle, and IntPtr.Zero for null, so Java
				// receives null. The argument array lives on the stack only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(ctx == null ? IntPtr.Zero : ((global::Java.Lang.Object)ctx).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			}
			finally
			{
				// Keeps ctx reachable until the JNI call has returned, because only its raw handle
				// was passed and the wrapper could otherwise be collected mid-call.
				GC.KeepAlive(ctx);
			}
		}

		[Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe LEBWebRTCView(global::Android.Content.Context ctx, global::Android.Util.IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

			if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
				return;

			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(ctx == null ? IntPtr.Zero : ((global::Java.Lang.Object)ctx).Handle);
				__args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : ((global::Java.Lang.Object)attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			}
			finally
			{
				// Both wrappers stay reachable until construction finishes, for the same reason as
				// in the single-argument constructor.
				GC.KeepAlive(ctx);
				GC.KeepAlive(attrs);
			}
		}

		/// <summary>
		/// Connector named in the Register attribute below; it creates the delegate on first
		/// request and returns the cached one afterwards.
		/// </summary>
		static Delegate GetSetRemoteSDP_Ljava_lang_String_Handler()
		{
			if (cb_setRemoteSDP_Ljava_lang_String_ == null)
				cb_setRemoteSDP_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPL_V(n_SetRemoteSDP_Ljava_lang_String_));
			return cb_setRemoteSDP_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for calls coming from Java. It finds the managed object for native__this and
		/// converts the Java string to a C# string without taking ownership of either reference. It
		/// then dispatches through the virtual method so a managed override runs.
		/// </summary>
		static void n_SetRemoteSDP_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_sdp)
		{
			var __this = global::Java.Lang.Object.GetObject<LEBWebRTCView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var sdp = JNIEnv.GetString(native_sdp, JniHandleOwnership.DoNotTransfer);
			__this.SetRemoteSDP(sdp);
		}

		[Register("setRemoteSDP", "(Ljava/lang/String;)V", "GetSetRemoteSDP_Ljava_lang_String_Handler")]
		public virtual unsafe void SetRemoteSDP(string sdp)
		{
			// NewString creates a local reference to a new Java string. The finally block deletes
			// it even if the Java call throws, so repeated calls do not pile up local references.
			IntPtr native_sdp = JNIEnv.NewString(sdp);
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(native_sdp);
				// The key pairs the method name with its JNI signature, one String argument and a
				// void return.
				_members.InstanceMethods.InvokeVirtualVoidMethod("setRemoteSDP.(Ljava/lang/String;)V", this, __args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_sdp);
			}
		}

		static Delegate GetInitilize_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCParameters_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_Handler()
		{
			if (cb_initilize_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCParameters_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_ == null)
				cb_initilize_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCParameters_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPLL_V(n_Initilize_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCParameters_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_));
			return cb_initilize_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCParameters_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_;
		}

		/// <summary>
		/// Wraps both incoming Java references as managed objects; the events argument is resolved
		/// through the interface type ILEBWebRTCEvents.
		/// </summary>
		static void n_Initilize_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCParameters_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_(IntPtr jnienv, IntPtr native__this, IntPtr native_rtcParams, IntPtr native_rtcEvents)
		{
			var __this = global::Java.Lang.Object.GetObject<LEBWebRTCView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var rtcParams = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters>(native_rtcParams, JniHandleOwnership.DoNotTransfer);
			var rtcEvents = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents>(native_rtcEvents, JniHandleOwnership.DoNotTransfer);
			__this.Initilize(rtcParams, rtcEvents);
		}

		[Register("initilize", "(Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCParameters;Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents;)V", "GetInitilize_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCParameters_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_Handler")]
		public virtual unsafe void Initilize(global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters rtcParams, global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents rtcEvents)
		{
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				// A null parameters object or listener reaches Java as a null reference.
				__args[0] = new JniArgumentValue(rtcParams == null ? IntPtr.Zero : rtcParams.Handle);
				__args[1] = new JniArgumentValue(rtcEvents == null ? IntPtr.Zero : ((global::Java.Lang.Object)rtcEvents).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("initilize.(Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCParameters;Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents;)V", this, __args);
			}
			finally
			{
				// Keeps both wrappers reachable until the Java call returns, since only their raw
				// handles were passed.
				GC.KeepAlive(rtcParams);
				GC.KeepAlive(rtcEvents);
			}
		}

		static Delegate GetMutePlay_ZHandler()
		{
			if (cb_mutePlay_Z == null)
				cb_mutePlay_Z = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPZ_V(n_MutePlay_Z));
			return cb_mutePlay_Z;
		}

		/// <summary>
		/// isMute arrives already as a bool, so only the managed peer needs to be looked up.
		/// </summary>
		static void n_MutePlay_Z(IntPtr jnienv, IntPtr native__this, bool isMute)
		{
			var __this = global::Java.Lang.Object.GetObject<LEBWebRTCView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MutePlay(isMute);
		}

		[Register("mutePlay", "(Z)V", "GetMutePlay_ZHandler")]
		public virtual unsafe void MutePlay(bool isMute)
		{
			// The bool is passed by value as a JNI boolean, so no reference is created and nothing
			// needs keeping alive or deleting afterwards.
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(isMute);
			_members.InstanceMethods.InvokeVirtualVoidMethod("mutePlay.(Z)V", this, __args);
		}

		static Delegate GetPausePlayHandler()
		{
			if (cb_pausePlay == null)
				cb_pausePlay = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_V(n_PausePlay));
			return cb_pausePlay;
		}

		static void n_PausePlay(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<LEBWebRTCView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PausePlay();
		}

		[Register("pausePlay", "()V", "GetPausePlayHandler")]
		public virtual unsafe void PausePlay()
		{
			// The Java method takes no arguments, so a null argument pointer is passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod("pausePlay.()V", this, null);
		}

		static Delegate GetStartPlayHandler()
		{
			if (cb_startPlay == null)
				cb_startPlay = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_V(n_StartPlay));
			return cb_startPlay;
		}

		static void n_StartPlay(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<LEBWebRTCView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartPlay();
		}

		[Register("startPlay", "()V", "GetStartPlayHandler")]
		public virtual unsafe void StartPlay()
		{
			// Forwards the call with no arguments, the same way as pausePlay.
			_members.InstanceMethods.InvokeVirtualVoidMethod("startPlay.()V", this, null);
		}

		static Delegate GetStopPlayHandler()
		{
			if (cb_stopPlay == null)
				cb_stopPlay = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_V(n_StopPlay));
			return cb_stopPlay;
		}

		static void n_StopPlay(IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<LEBWebRTCView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopPlay();
		}

		[Register("stopPlay", "()V", "GetStopPlayHandler")]
		public virtual unsafe void StopPlay()
		{
			// Forwards the call with no arguments, the same way as pausePlay and startPlay.
			_members.InstanceMethods.InvokeVirtualVoidMethod("stopPlay.()V", this, null);
		}

	}
}
