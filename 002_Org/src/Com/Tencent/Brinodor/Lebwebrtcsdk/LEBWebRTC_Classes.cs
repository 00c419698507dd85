/*
 * Wraps a Java WebRTC client class so managed code can construct it, call its methods, read and
 * write one of its fields, and override its methods in subclasses. Each Java method has two
 * managed parts. The first is a public virtual method that calls the Java method through the
 * shared static `_members` table, keyed by a name-plus-JNI-signature string. The second is a
 * static `n_` entry point, reached through a lazily cached delegate, that Java uses to call back
 * into a managed override. The class also implements `IPeerConnectionEvent`, so the connection,
 * offer, ICE and first-packet `On*` methods form that interface's callback surface. The
 * constructor builds the Java instance from four arguments unless a Java handle already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Brinodor.Lebwebrtcsdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']"
	[global::Android.Runtime.Register ("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCClient", DoNotGenerateAcw=true)]
	public class LEBWebRTCClient : global::Java.Lang.Object, global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient.IPeerConnectionEvent {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']/field[@name='mConnectState']"
		[Register ("mConnectState")]
		public  global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCEventsConnectionState MConnectState {
			// Reads the Java field by its name and type descriptor. The returned local reference
			// goes to `GetObject` with `TransferLocalRef`, so the wrapper takes ownership and the
			// local reference is not leaked.
			get {
				// The id is the field name, a dot, then the field's JNI type descriptor. The `$`
				// marks `ConnectionState` as a nested class of `LEBWebRTCEvents`. The whole string
				// must match the Java field exactly, or the lookup fails at run time.
				const string __id = "mConnectState.Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents$ConnectionState;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCEventsConnectionState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mConnectState.Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents$ConnectionState;";
				// Turns the managed wrapper into a fresh local JNI reference that is passed to the
				// Java field setter.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleting in `finally` frees the local reference even if `SetValue` throws.
					// The Java field keeps its own reference to the object, so this delete does
					// not clear the field.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the one table for this class that ties the Java class name to the managed type.
		/// Every field access, method call and constructor below resolves its JNI id through this
		/// table, using the `__id` strings as keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCClient", typeof (LEBWebRTCClient));

		/// <summary>
		/// Exposes the raw JNI class handle held by `_members`. It is declared `new` to hide the
		/// base class's member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's member table, so calls made through the base resolve
		/// against this Java class rather than the base Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with `ThresholdType`, tells the runtime which Java class and managed type this
		/// binding level stands for. The runtime compares them with the object's actual type when
		/// it chooses how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered in `_members`.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists instead of creating a new
		/// one. `transfer` says whether the wrapper takes ownership of `javaReference`.
		/// </summary>
		protected LEBWebRTCClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the callback delegate for `getStatsReport`. It is created on first request and
		/// then reused, and the static field keeps it reachable while Java may still call it.
		/// </summary>
		static Delegate cb_getStatsReport;
#pragma warning disable 0169
		/// <summary>
		/// This handler is named in the `Register` attribute on the `StatsReport` getter. When a
		/// managed subclass overrides that getter, the runtime asks for this delegate so that Java
		/// calls to `getStatsReport` land in `n_GetStatsReport`.
		/// </summary>
		static Delegate GetGetStatsReportHandler ()
		{
			if (cb_getStatsReport == null)
				cb_getStatsReport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStatsReport);
			return cb_getStatsReport;
		}

		/// <summary>
		/// Runs when Java calls `getStatsReport` on an object backed by a managed override. It
		/// finds the managed peer for `native__this` with `DoNotTransfer`, because the incoming
		/// reference belongs to the JNI call frame. It then reads the possibly overridden property
		/// and returns a new local reference that Java takes ownership of.
		/// </summary>
		static IntPtr n_GetStatsReport (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.StatsReport);
		}

		/// <summary>
		/// Wraps Java `getStatsReport`. Being virtual lets a subclass replace it, and Java callers
		/// reach that replacement through the handler above.
		/// </summary>
		public virtual unsafe global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCStatsReport StatsReport {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']/method[@name='getStatsReport' and count(parameter)=0]"
			[Register ("getStatsReport", "()Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCStatsReport;", "GetGetStatsReportHandler")]
			get {
				const string __id = "getStatsReport.()Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCStatsReport;";
			
				// Passes null arguments because the Java method takes none. The call dispatches
				// virtually on the Java side, then `TransferLocalRef` hands the result reference
				// to the returned wrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCStatsReport> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the callback delegate for `mute`. The `_Z` suffix reflects the JNI code for a
		/// single boolean parameter.
		/// </summary>
		static Delegate cb_mute_Z;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and returns the cached one on later calls, so the runtime gets
		/// the same instance each time.
		/// </summary>
		static Delegate GetMute_ZHandler ()
		{
			if (cb_mute_Z == null)
				cb_mute_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_Mute_Z);
			return cb_mute_Z;
		}

		/// <summary>
		/// The boolean arrives already converted from the JNI value, so only the peer lookup is
		/// needed before forwarding to the possibly overridden `Mute`.
		/// </summary>
		static void n_Mute_Z (IntPtr jnienv, IntPtr native__this, bool isMute)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Mute (isMute);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']/method[@name='mute' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("mute", "(Z)V", "GetMute_ZHandler")]
		public virtual unsafe void Mute (bool isMute)
		{
			const string __id = "mute.(Z)V";
			// Uses one stack slot for the single argument. The pointer is valid only during this
			// call, which is enough because `InvokeVirtualVoidMethod` uses it synchronously.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isMute);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the callback delegate for `onConnectionChange`, which takes one object argument.
		/// </summary>
		static Delegate cb_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_;
#pragma warning disable 0169
		static Delegate GetOnConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_Handler ()
		{
			if (cb_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_ == null)
				cb_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_);
			return cb_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_;
		}

		/// <summary>
		/// The Java connection state arrives as an object reference and is wrapped with
		/// `DoNotTransfer`, because JNI still owns the incoming reference.
		/// </summary>
		static void n_OnConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newState)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Webrtc.PeerConnection.PeerConnectionState newState = global::Java.Lang.Object.GetObject<global::Org.Webrtc.PeerConnection.PeerConnectionState> (native_newState, JniHandleOwnership.DoNotTransfer);
			__this.OnConnectionChange (newState);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']/method[@name='onConnectionChange' and count(parameter)=1 and parameter[1][@type='org.webrtc.PeerConnection.PeerConnectionState']]"
		[Register ("onConnectionChange", "(Lorg/webrtc/PeerConnection$PeerConnectionState;)V", "GetOnConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_Handler")]
		public virtual unsafe void OnConnectionChange (global::Org.Webrtc.PeerConnection.PeerConnectionState newState)
		{
			const string __id = "onConnectionChange.(Lorg/webrtc/PeerConnection$PeerConnectionState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null managed argument is sent as a zero handle, so the Java method receives
				// null.
				__args [0] = new JniArgumentValue ((newState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newState).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns. Without this,
				// the collector could finalize it and release its Java handle while the call still
				// uses that handle.
				global::System.GC.KeepAlive (newState);
			}
		}
#pragma warning restore 0169

		static Delegate cb_onCreateOfferSuccess_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnCreateOfferSuccess_Ljava_lang_String_Handler ()
		{
			if (cb_onCreateOfferSuccess_Ljava_lang_String_ == null)
				cb_onCreateOfferSuccess_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCreateOfferSuccess_Ljava_lang_String_);
			return cb_onCreateOfferSuccess_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a managed string before calling the managed method. The
		/// incoming reference stays owned by JNI.
		/// </summary>
		static void n_OnCreateOfferSuccess_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sdp)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string sdp = JNIEnv.GetString (native_sdp, JniHandleOwnership.DoNotTransfer);
			__this.OnCreateOfferSuccess (sdp);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']/method[@name='onCreateOfferSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onCreateOfferSuccess", "(Ljava/lang/String;)V", "GetOnCreateOfferSuccess_Ljava_lang_String_Handler")]
		public virtual unsafe void OnCreateOfferSuccess (string sdp)
		{
			const string __id = "onCreateOfferSuccess.(Ljava/lang/String;)V";
			// Creates a Java string as a local reference. It is released in `finally` once the
			// call is done.
			IntPtr native_sdp = JNIEnv.NewString (sdp);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sdp);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local reference on every path, including when the Java call throws, so
				// repeated offers do not fill the local reference table.
				JNIEnv.DeleteLocalRef (native_sdp);
			}
		}
#pragma warning restore 0169

		static Delegate cb_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_;
#pragma warning disable 0169
		static Delegate GetOnFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_Handler ()
		{
			if (cb_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_ == null)
				cb_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_);
			return cb_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_;
		}

		/// <summary>
		/// Wraps the incoming Java media-type object without taking ownership and forwards it to
		/// the managed method.
		/// </summary>
		static void n_OnFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_media_type)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Webrtc.MediaStreamTrack.MediaType media_type = global::Java.Lang.Object.GetObject<global::Org.Webrtc.MediaStreamTrack.MediaType> (native_media_type, JniHandleOwnership.DoNotTransfer);
			__this.OnFirstPacketReceived (media_type);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']/method[@name='onFirstPacketReceived' and count(parameter)=1 and parameter[1][@type='org.webrtc.MediaStreamTrack.MediaType']]"
		[Register ("onFirstPacketReceived", "(Lorg/webrtc/MediaStreamTrack$MediaType;)V", "GetOnFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_Handler")]
		public virtual unsafe void OnFirstPacketReceived (global::Org.Webrtc.MediaStreamTrack.MediaType media_type)
		{
			const string __id = "onFirstPacketReceived.(Lorg/webrtc/MediaStreamTrack$MediaType;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null media type becomes a zero handle, so Java sees null.
				__args [0] = new JniArgumentValue ((media_type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) media_type).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (media_type);
			}
		}
#pragma warning restore 0169

		static Delegate cb_onIceCandidate_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetOnIceCandidate_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_onIceCandidate_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_onIceCandidate_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnIceCandidate_Ljava_lang_String_Ljava_lang_String_I);
			return cb_onIceCandidate_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the two Java strings to managed strings. The int arrives as-is, matching the
		/// `I` at the end of the signature.
		/// </summary>
		static void n_OnIceCandidate_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_candidate, IntPtr native_sdpMid, int sdpMLineIndex)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string candidate = JNIEnv.GetString (native_candidate, JniHandleOwnership.DoNotTransfer);
			string sdpMid = JNIEnv.GetString (native_sdpMid, JniHandleOwnership.DoNotTransfer);
			__this.OnIceCandidate (candidate, sdpMid, sdpMLineIndex);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']/method[@name='onIceCandidate' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("onIceCandidate", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetOnIceCandidate_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public virtual unsafe void OnIceCandidate (string candidate, string sdpMid, int sdpMLineIndex)
		{
			const string __id = "onIceCandidate.(Ljava/lang/String;Ljava/lang/String;I)V";
			// Both Java strings are created before the `try` block and freed in its `finally`.
			IntPtr native_candidate = JNIEnv.NewString (candidate);
			IntPtr native_sdpMid = JNIEnv.NewString (sdpMid);
			try {
				// Argument order must follow the descriptor `(String, String, int)`. For example,
				// the values `"candidate:1 ..."`, `"0"` and `0` go into slots 0, 1 and 2 in that
				// order, and swapping the slots would hand Java the wrong types.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_candidate);
				__args [1] = new JniArgumentValue (native_sdpMid);
				__args [2] = new JniArgumentValue (sdpMLineIndex);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both local references are released after the call, whether or not it throws.
				JNIEnv.DeleteLocalRef (native_candidate);
				JNIEnv.DeleteLocalRef (native_sdpMid);
			}
		}
#pragma warning restore 0169

		static Delegate cb_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_;
#pragma warning disable 0169
		static Delegate GetOnIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_Handler ()
		{
			if (cb_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_ == null)
				cb_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_);
			return cb_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_;
		}

		/// <summary>
		/// Wraps the Java ICE connection state without taking ownership, then forwards it to the
		/// possibly overridden managed method.
		/// </summary>
		static void n_OnIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iceConnectionState)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Webrtc.PeerConnection.IceConnectionState iceConnectionState = global::Java.Lang.Object.GetObject<global::Org.Webrtc.PeerConnection.IceConnectionState> (native_iceConnectionState, JniHandleOwnership.DoNotTransfer);
			__this.OnIceConnectionChange (iceConnectionState);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']/method[@name='onIceConnectionChange' and count(parameter)=1 and parameter[1][@type='org.webrtc.PeerConnection.IceConnectionState']]"
		[Register ("onIceConnectionChange", "(Lorg/webrtc/PeerConnection$IceConnectionState;)V", "GetOnIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_Handler")]
		public virtual unsafe void OnIceConnectionChange (global::Org.Webrtc.PeerConnection.IceConnectionState iceConnectionState)
		{
			const string __id = "onIceConnectionChange.(Lorg/webrtc/PeerConnection$IceConnectionState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Sends a zero handle for a null state, so the Java method receives null.
				__args [0] = new JniArgumentValue ((iceConnectionState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) iceConnectionState).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (iceConnectionState);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the callback delegate for `pause`. The `PP_V` marshal type means no arguments
		/// beyond the JNI environment and `this`, and no return value.
		/// </summary>
		static Delegate cb_pause;
#pragma warning disable 0169
		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Pause);
			return cb_pause;
		}

		/// <summary>
		/// Lets Java calls to `pause` reach a managed override.
		/// </summary>
		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pause ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "GetPauseHandler")]
		public virtual unsafe void Pause ()
		{
			const string __id = "pause.()V";
			// Takes no arguments, so null is passed for the argument pointer. The same pattern
			// applies to `resume`, `start` and `stop`.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the callback delegate for `resume`, built on first request.
		/// </summary>
		static Delegate cb_resume;
#pragma warning disable 0169
		static Delegate GetResumeHandler ()
		{
			if (cb_resume == null)
				cb_resume = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Resume);
			return cb_resume;
		}

		/// <summary>
		/// Lets Java calls to `resume` reach a managed override.
		/// </summary>
		static void n_Resume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Resume ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "GetResumeHandler")]
		public virtual unsafe void Resume ()
		{
			const string __id = "resume.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the callback delegate for `setRemoteSDP`.
		/// </summary>
		static Delegate cb_setRemoteSDP_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetRemoteSDP_Ljava_lang_String_Handler ()
		{
			if (cb_setRemoteSDP_Ljava_lang_String_ == null)
				cb_setRemoteSDP_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRemoteSDP_Ljava_lang_String_);
			return cb_setRemoteSDP_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java SDP string into a managed string and forwards it to the possibly
		/// overridden `SetRemoteSDP`.
		/// </summary>
		static void n_SetRemoteSDP_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sdp)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string sdp = JNIEnv.GetString (native_sdp, JniHandleOwnership.DoNotTransfer);
			__this.SetRemoteSDP (sdp);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']/method[@name='setRemoteSDP' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setRemoteSDP", "(Ljava/lang/String;)V", "GetSetRemoteSDP_Ljava_lang_String_Handler")]
		public virtual unsafe void SetRemoteSDP (string sdp)
		{
			const string __id = "setRemoteSDP.(Ljava/lang/String;)V";
			// Creates the Java string for the call. It is released in `finally` so no local
			// reference outlives the method.
			IntPtr native_sdp = JNIEnv.NewString (sdp);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sdp);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_sdp);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the callback delegate for `start`.
		/// </summary>
		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Lets Java calls to `start` reach a managed override.
		/// </summary>
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler")]
		public virtual unsafe void Start ()
		{
			const string __id = "start.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the callback delegate for `stop`.
		/// </summary>
		static Delegate cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Lets Java calls to `stop` reach a managed override.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			const string __id = "stop.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCClient']/constructor[@name='LEBWebRTCClient' and count(parameter)=4 and parameter[1][@type='com.tencent.brinodor.lebwebrtcsdk.LEBWebRTCParameters'] and parameter[2][@type='org.webrtc.SurfaceViewRenderer'] and parameter[3][@type='org.webrtc.EglBase'] and parameter[4][@type='com.tencent.brinodor.lebwebrtcsdk.LEBWebRTCEvents']]"
		[Register (".ctor", "(Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCParameters;Lorg/webrtc/SurfaceViewRenderer;Lorg/webrtc/EglBase;Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents;)V", "")]
		public unsafe LEBWebRTCClient (global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters rtcParams, global::Org.Webrtc.SurfaceViewRenderer surfaceView, global::Org.Webrtc.IEglBase eglBase, global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents events) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this wrapper, so a second
			// Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Fills four slots in the descriptor's order: parameters, surface view, EGL base
				// and events. A null argument in any slot becomes a zero handle, which Java
				// receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((rtcParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rtcParams).Handle);
				__args [1] = new JniArgumentValue ((surfaceView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) surfaceView).Handle);
				__args [2] = new JniArgumentValue ((eglBase == null) ? IntPtr.Zero : ((global::Java.Lang.Object) eglBase).Handle);
				__args [3] = new JniArgumentValue ((events == null) ? IntPtr.Zero : ((global::Java.Lang.Object) events).Handle);
				// Creates the Java object for the four-argument constructor. Passing `GetType()`
				// lets the runtime build the Java counterpart of a managed subclass when one is
				// being constructed.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCParameters;Lorg/webrtc/SurfaceViewRenderer;Lorg/webrtc/EglBase;Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents;)V", GetType (), __args);
				// The handle is stored before `FinishCreateInstance`, so any Java code that calls
				// back into managed methods during construction finds this peer already bound.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments used to start it.
				// The two signatures must stay identical.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCParameters;Lorg/webrtc/SurfaceViewRenderer;Lorg/webrtc/EglBase;Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents;)V", this, __args);
			} finally {
				// Keeps all four managed arguments reachable until construction is done, so none
				// of their Java handles is released while the Java constructor is still using
				// them.
				global::System.GC.KeepAlive (rtcParams);
				global::System.GC.KeepAlive (surfaceView);
				global::System.GC.KeepAlive (eglBase);
				global::System.GC.KeepAlive (events);
			}
		}
	}
}
