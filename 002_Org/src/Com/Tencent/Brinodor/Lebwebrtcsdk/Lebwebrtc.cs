/*
 * Exposes a Java WebRTC peer-connection client to .NET on Android by forwarding each managed call
 * through JNI to the Java method with the same name and signature. It also lets managed subclasses
 * override those methods so that Java-side calls land in C# code. Each Java method is bound by
 * three pieces: a static field caching a delegate, a getter that builds that delegate around a
 * static n_ entry point, and a public virtual wrapper; the Register attributes tie the three
 * together by name and JNI signature. Every wrapper shares the static _members table, which caches
 * the Java class and the method IDs. Events flow the other way through the nested listener
 * interface, whose invoker wraps a Java-implemented listener and calls it through method IDs
 * cached on each instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore

namespace Com.Tencent.Brinodor.Lebwebrtcsdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']"
	[global::Android.Runtime.Register ("com/tencent/brinodor/lebwebrtcsdk/PeerConnectionClient", DoNotGenerateAcw=true)]
	public class PeerConnectionClient : global::Java.Lang.Object, global::Org.Webrtc.PeerConnection.IObserver, global::Org.Webrtc.RtpReceiver.IObserver {
		/// <summary>
		/// Binds this managed type to its Java class name. Every wrapper below looks up and caches
		/// its method ID through this table using its __id string, so a signature that does not
		/// match the Java method fails at the first call, not at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/brinodor/lebwebrtcsdk/PeerConnectionClient", typeof (PeerConnectionClient));

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members each time rather than stored; `new`
		/// hides the inherited member of the same name so callers of this type get this class's
		/// handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table makes instance calls resolve method IDs against this Java
		/// class rather than against the base Java.Lang.Object table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class this binding stands for;
		/// an instance whose runtime type differs is treated as a managed subclass when deciding
		/// how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Compared with the instance's actual managed type: on a match calls go out virtually,
		/// otherwise non-virtually, so a subclass calling the base wrapper reaches the Java
		/// implementation instead of looping back into its own override.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle without creating a new one; transfer decides
		/// whether this wrapper takes over the JNI reference or only borrows it. The runtime uses
		/// this when a Java object first crosses into managed code.
		/// </summary>
		protected PeerConnectionClient (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/constructor[@name='PeerConnectionClient' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.webrtc.EglBase'] and parameter[3][@type='com.tencent.brinodor.lebwebrtcsdk.PeerConnectionClient.PeerConnectionEvent'] and parameter[4][@type='com.tencent.brinodor.lebwebrtcsdk.LEBWebRTCParameters']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lorg/webrtc/EglBase;Lcom/tencent/brinodor/lebwebrtcsdk/PeerConnectionClient$PeerConnectionEvent;Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCParameters;)V", "")]
		public unsafe PeerConnectionClient (global::Android.Content.Context? applicationContext, global::Org.Webrtc.IEglBase? eglBase, global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient.IPeerConnectionEvent? e, global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters? webRTCParameters) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the four-argument Java constructor with a void return; it must
			// match exactly, character for character, or the constructor lookup fails.
			const string __id = "(Landroid/content/Context;Lorg/webrtc/EglBase;Lcom/tencent/brinodor/lebwebrtcsdk/PeerConnectionClient$PeerConnectionEvent;Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCParameters;)V";

			// A non-zero handle means a Java object is already attached to this peer, so creating
			// a second Java object is skipped and the managed constructor ends here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Arguments live on the stack only for this call. A null managed argument becomes
				// IntPtr.Zero, a null Java reference, so how null is treated is left entirely to
				// the Java constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((applicationContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) applicationContext).Handle);
				__args [1] = new JniArgumentValue ((eglBase == null) ? IntPtr.Zero : ((global::Java.Lang.Object) eglBase).Handle);
				__args [2] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				__args [3] = new JniArgumentValue ((webRTCParameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) webRTCParameters).Handle);
				// Passing the runtime type rather than this class lets a managed subclass be
				// created under its own Java peer class; the returned value is a local reference
				// to the new Java object.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef makes this wrapper take over the local reference and keep its
				// own reference instead, so the handle stays valid after the current JNI frame
				// ends.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Completes construction after the handle is set, so this managed peer is already
				// registered if the Java constructor calls an overridden method back into managed
				// code.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Each KeepAlive keeps its argument wrapper reachable until the Java call has
				// returned; without it a wrapper could be collected mid-call and release the
				// handle the JNI call is still reading.
				global::System.GC.KeepAlive (applicationContext);
				global::System.GC.KeepAlive (eglBase);
				global::System.GC.KeepAlive (e);
				global::System.GC.KeepAlive (webRTCParameters);
			}
		}

		/// <summary>
		/// Static cache for the delegate, built at most once and shared by all instances; it is
		/// null until Java first needs the managed override of addRemoteIceCandidate.
		/// </summary>
		static Delegate? cb_addRemoteIceCandidate_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetAddRemoteIceCandidate_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_addRemoteIceCandidate_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_addRemoteIceCandidate_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_AddRemoteIceCandidate_Ljava_lang_String_Ljava_lang_String_I);
			return cb_addRemoteIceCandidate_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Entry point Java calls when a managed subclass overrides this method: it resolves the
		/// managed peer for the receiver, converts both Java strings to .NET strings, where a null
		/// reference gives null, and makes a virtual call so the override runs.
		/// </summary>
		static void n_AddRemoteIceCandidate_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_candidate, IntPtr native_sdpMid, int sdpMLineIndex)
		{
			// DoNotTransfer borrows the reference without taking ownership, since Java still owns
			// it. The `!` assumes a peer is found; if none is, the call below throws
			// NullReferenceException.
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? candidate = global::Android.Runtime.JNIEnv.GetString (native_candidate, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string? sdpMid = global::Android.Runtime.JNIEnv.GetString (native_sdpMid, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.AddRemoteIceCandidate (candidate, sdpMid, sdpMLineIndex);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='addRemoteIceCandidate' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("addRemoteIceCandidate", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetAddRemoteIceCandidate_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public virtual unsafe void AddRemoteIceCandidate (string? candidate, string? sdpMid, int sdpMLineIndex)
		{
			// The "name.signature" string is the key _members uses to look up and cache the Java
			// method ID; the signature takes two strings and an int and returns void.
			const string __id = "addRemoteIceCandidate.(Ljava/lang/String;Ljava/lang/String;I)V";
			// NewString creates a Java string as a local reference, or IntPtr.Zero for a null
			// string. Both references are deleted in the finally block, so repeated calls do not
			// fill the JNI local reference table even if the Java method throws.
			IntPtr native_candidate = global::Android.Runtime.JNIEnv.NewString (candidate);
			IntPtr native_sdpMid = global::Android.Runtime.JNIEnv.NewString (sdpMid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_candidate);
				__args [1] = new JniArgumentValue (native_sdpMid);
				// The int passes through unconverted and unchecked; any value, negative included,
				// reaches the Java method unchanged.
				__args [2] = new JniArgumentValue (sdpMLineIndex);
				// Dispatches virtually when this object is exactly this class and non-virtually
				// for a managed subclass, so base.AddRemoteIceCandidate inside an override runs
				// the Java code instead of recursing.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_candidate);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sdpMid);
			}
		}

		/// <summary>
		/// Delegate cache for close; the same lazy, build-once pattern applies to every cb_ field
		/// in this file.
		/// </summary>
		static Delegate? cb_close;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by the name given in Close's Register attribute; it builds the delegate on
		/// first request only.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Takes no arguments beyond the JNI environment and receiver, so it only resolves the peer
		/// and forwards the call to the virtual Close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// The signature has no parameters and a void return, so null stands in for the
			// argument array and nothing needs releasing afterwards.
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for createOffer; null until a managed override first needs wiring to
		/// Java.
		/// </summary>
		static Delegate? cb_createOffer;
#pragma warning disable 0169
		static Delegate GetCreateOfferHandler ()
		{
			if (cb_createOffer == null)
				cb_createOffer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CreateOffer);
			return cb_createOffer;
		}

		/// <summary>
		/// Lets Java code that calls createOffer on a managed subclass reach the C# override.
		/// </summary>
		static void n_CreateOffer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.CreateOffer ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='createOffer' and count(parameter)=0]"
		[global::Android.Runtime.Register ("createOffer", "()V", "GetCreateOfferHandler")]
		public virtual unsafe void CreateOffer ()
		{
			// CreateOffer returns nothing here; any output it produces must come back through
			// callbacks, such as those on the listener passed to the constructor.
			const string __id = "createOffer.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for createPeerConnection, shared across instances.
		/// </summary>
		static Delegate? cb_createPeerConnection;
#pragma warning disable 0169
		/// <summary>
		/// Builds the createPeerConnection delegate on first use and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetCreatePeerConnectionHandler ()
		{
			if (cb_createPeerConnection == null)
				cb_createPeerConnection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CreatePeerConnection);
			return cb_createPeerConnection;
		}

		/// <summary>
		/// Forwards a Java-side createPeerConnection call to the virtual managed method, so an
		/// override can replace or extend the Java behaviour.
		/// </summary>
		static void n_CreatePeerConnection (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.CreatePeerConnection ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='createPeerConnection' and count(parameter)=0]"
		[global::Android.Runtime.Register ("createPeerConnection", "()V", "GetCreatePeerConnectionHandler")]
		public virtual unsafe void CreatePeerConnection ()
		{
			// Parameterless void call; which arguments the peer connection is built from is
			// decided on the Java side, from state this wrapper never sees.
			const string __id = "createPeerConnection.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// getStats has two overloads in Java; each has its own cache field, handler name and __id,
		/// told apart by the argument types in the signature.
		/// </summary>
		static Delegate? cb_getStats_Lorg_webrtc_RTCStatsCollectorCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the single-argument getStats overload, taking an RTCStatsCollectorCallback.
		/// </summary>
		static Delegate GetGetStats_Lorg_webrtc_RTCStatsCollectorCallback_Handler ()
		{
			if (cb_getStats_Lorg_webrtc_RTCStatsCollectorCallback_ == null)
				cb_getStats_Lorg_webrtc_RTCStatsCollectorCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetStats_Lorg_webrtc_RTCStatsCollectorCallback_);
			return cb_getStats_Lorg_webrtc_RTCStatsCollectorCallback_;
		}

		/// <summary>
		/// Wraps the Java callback object in a managed peer, or gives null for a null reference,
		/// before calling the override.
		/// </summary>
		static void n_GetStats_Lorg_webrtc_RTCStatsCollectorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The callback is fetched as an interface type, so the runtime returns either an
			// existing managed implementation or a wrapper that calls the Java object.
			global::Org.Webrtc.IRTCStatsCollectorCallback? callback = global::Java.Lang.Object.GetObject<global::Org.Webrtc.IRTCStatsCollectorCallback> (native__callback, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.GetStats (callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='getStats' and count(parameter)=1 and parameter[1][@type='org.webrtc.RTCStatsCollectorCallback']]"
		[global::Android.Runtime.Register ("getStats", "(Lorg/webrtc/RTCStatsCollectorCallback;)V", "GetGetStats_Lorg_webrtc_RTCStatsCollectorCallback_Handler")]
		public virtual unsafe void GetStats (global::Org.Webrtc.IRTCStatsCollectorCallback? callback)
		{
			// Signature for the callback-only overload; any results are delivered to the callback,
			// since the method itself returns void.
			const string __id = "getStats.(Lorg/webrtc/RTCStatsCollectorCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the callback's Java handle; a managed implementation of the callback
				// interface exposes the handle of its own Java peer here.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback wrapper alive only until the call returns; keeping it alive
				// for later delivery is up to whatever holds the Java reference.
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cache for the two-argument getStats overload taking a StatsObserver and a
		/// MediaStreamTrack.
		/// </summary>
		static Delegate? cb_getStats_Lorg_webrtc_StatsObserver_Lorg_webrtc_MediaStreamTrack_;
#pragma warning disable 0169
		/// <summary>
		/// Returned by name for the two-argument overload, kept apart from the one-argument handler
		/// above.
		/// </summary>
		static Delegate GetGetStats_Lorg_webrtc_StatsObserver_Lorg_webrtc_MediaStreamTrack_Handler ()
		{
			if (cb_getStats_Lorg_webrtc_StatsObserver_Lorg_webrtc_MediaStreamTrack_ == null)
				cb_getStats_Lorg_webrtc_StatsObserver_Lorg_webrtc_MediaStreamTrack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_GetStats_Lorg_webrtc_StatsObserver_Lorg_webrtc_MediaStreamTrack_);
			return cb_getStats_Lorg_webrtc_StatsObserver_Lorg_webrtc_MediaStreamTrack_;
		}

		/// <summary>
		/// Converts both the observer and the track references to managed peers independently;
		/// either one may arrive as null.
		/// </summary>
		static void n_GetStats_Lorg_webrtc_StatsObserver_Lorg_webrtc_MediaStreamTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_observer, IntPtr native_track)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Webrtc.IStatsObserver? observer = global::Java.Lang.Object.GetObject<global::Org.Webrtc.IStatsObserver> (native_observer, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Org.Webrtc.MediaStreamTrack? track = global::Java.Lang.Object.GetObject<global::Org.Webrtc.MediaStreamTrack> (native_track, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.GetStats (observer, track);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='getStats' and count(parameter)=2 and parameter[1][@type='org.webrtc.StatsObserver'] and parameter[2][@type='org.webrtc.MediaStreamTrack']]"
		[global::Android.Runtime.Register ("getStats", "(Lorg/webrtc/StatsObserver;Lorg/webrtc/MediaStreamTrack;)V", "GetGetStats_Lorg_webrtc_StatsObserver_Lorg_webrtc_MediaStreamTrack_Handler")]
		public virtual unsafe void GetStats (global::Org.Webrtc.IStatsObserver? observer, global::Org.Webrtc.MediaStreamTrack? track)
		{
			// Distinguished from the other overload only by this signature, so the two __id
			// strings must stay different.
			const string __id = "getStats.(Lorg/webrtc/StatsObserver;Lorg/webrtc/MediaStreamTrack;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((observer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) observer).Handle);
				// A null track passes as a null Java reference; what that selects is decided by
				// the Java method.
				__args [1] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (observer);
				// Both argument wrappers stay reachable until after the JNI call.
				global::System.GC.KeepAlive (track);
			}
		}

		/// <summary>
		/// The On* members from here on implement the WebRTC PeerConnection observer methods;
		/// WebRTC calls them on the Java object, and this cache lets a managed subclass intercept
		/// onAddStream.
		/// </summary>
		static Delegate? cb_onAddStream_Lorg_webrtc_MediaStream_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the onAddStream delegate lazily, once per process.
		/// </summary>
		static Delegate GetOnAddStream_Lorg_webrtc_MediaStream_Handler ()
		{
			if (cb_onAddStream_Lorg_webrtc_MediaStream_ == null)
				cb_onAddStream_Lorg_webrtc_MediaStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAddStream_Lorg_webrtc_MediaStream_);
			return cb_onAddStream_Lorg_webrtc_MediaStream_;
		}

		/// <summary>
		/// Reached when WebRTC reports an added stream on a Java object whose managed type
		/// overrides OnAddStream.
		/// </summary>
		static void n_OnAddStream_Lorg_webrtc_MediaStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mediaStream)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Webrtc.MediaStream? mediaStream = global::Java.Lang.Object.GetObject<global::Org.Webrtc.MediaStream> (native_mediaStream, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnAddStream (mediaStream);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='onAddStream' and count(parameter)=1 and parameter[1][@type='org.webrtc.MediaStream']]"
		[global::Android.Runtime.Register ("onAddStream", "(Lorg/webrtc/MediaStream;)V", "GetOnAddStream_Lorg_webrtc_MediaStream_Handler")]
		public virtual unsafe void OnAddStream (global::Org.Webrtc.MediaStream? mediaStream)
		{
			// Calling this from C# runs the Java class's own onAddStream handler with the given
			// stream.
			const string __id = "onAddStream.(Lorg/webrtc/MediaStream;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mediaStream == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mediaStream).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (mediaStream);
			}
		}

		/// <summary>
		/// Cache for onAddTrack, whose second argument is a Java array rather than a single object.
		/// </summary>
		static Delegate? cb_onAddTrack_Lorg_webrtc_RtpReceiver_arrayLorg_webrtc_MediaStream_;
#pragma warning disable 0169
		/// <summary>
		/// Handler name for onAddTrack as listed in its Register attribute.
		/// </summary>
		static Delegate GetOnAddTrack_Lorg_webrtc_RtpReceiver_arrayLorg_webrtc_MediaStream_Handler ()
		{
			if (cb_onAddTrack_Lorg_webrtc_RtpReceiver_arrayLorg_webrtc_MediaStream_ == null)
				cb_onAddTrack_Lorg_webrtc_RtpReceiver_arrayLorg_webrtc_MediaStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAddTrack_Lorg_webrtc_RtpReceiver_arrayLorg_webrtc_MediaStream_);
			return cb_onAddTrack_Lorg_webrtc_RtpReceiver_arrayLorg_webrtc_MediaStream_;
		}

		/// <summary>
		/// Converts the receiver and copies the Java array into a new managed array before calling
		/// the override.
		/// </summary>
		static void n_OnAddTrack_Lorg_webrtc_RtpReceiver_arrayLorg_webrtc_MediaStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rtpReceiver, IntPtr native_mediaStreams)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Webrtc.RtpReceiver? rtpReceiver = global::Java.Lang.Object.GetObject<global::Org.Webrtc.RtpReceiver> (native_rtpReceiver, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// GetArray copies the elements, so the managed array is a separate snapshot, not a
			// view of the Java array.
			global::Org.Webrtc.MediaStream[]? mediaStreams = (global::Org.Webrtc.MediaStream[]?) global::Android.Runtime.JNIEnv.GetArray (native_mediaStreams, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (global::Org.Webrtc.MediaStream));
			__this.OnAddTrack (rtpReceiver, mediaStreams);
			// Writes the managed elements back into the Java array after the override, so element
			// replacements made in C# become visible to the Java caller; a null array skips this.
			if (mediaStreams != null)
				global::Android.Runtime.JNIEnv.CopyArray (mediaStreams, native_mediaStreams);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='onAddTrack' and count(parameter)=2 and parameter[1][@type='org.webrtc.RtpReceiver'] and parameter[2][@type='org.webrtc.MediaStream[]']]"
		[global::Android.Runtime.Register ("onAddTrack", "(Lorg/webrtc/RtpReceiver;[Lorg/webrtc/MediaStream;)V", "GetOnAddTrack_Lorg_webrtc_RtpReceiver_arrayLorg_webrtc_MediaStream_Handler")]
		public virtual unsafe void OnAddTrack (global::Org.Webrtc.RtpReceiver? rtpReceiver, global::Org.Webrtc.MediaStream[]? mediaStreams)
		{
			// Signature takes an RtpReceiver and a MediaStream array and returns void.
			const string __id = "onAddTrack.(Lorg/webrtc/RtpReceiver;[Lorg/webrtc/MediaStream;)V";
			// NewArray builds a Java array from the managed one as a local reference; the finally
			// block below handles copying back and deleting it.
			IntPtr native_mediaStreams = global::Android.Runtime.JNIEnv.NewArray (mediaStreams);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((rtpReceiver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rtpReceiver).Handle);
				__args [1] = new JniArgumentValue (native_mediaStreams);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (mediaStreams != null) {
					// Copies the Java array back after the call so any element changes Java made
					// show up in the caller's array, then frees the local reference; for a null
					// array nothing is copied or deleted.
					global::Android.Runtime.JNIEnv.CopyArray (native_mediaStreams, mediaStreams);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mediaStreams);
				}
				global::System.GC.KeepAlive (rtpReceiver);
				// Both the receiver wrapper and the managed array stay reachable until the Java
				// call finishes.
				global::System.GC.KeepAlive (mediaStreams);
			}
		}

		/// <summary>
		/// Cache for onConnectionChange on this class; the listener interface below declares a
		/// method of the same name, handled by separate members of the invoker.
		/// </summary>
		static Delegate? cb_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the observer's onConnectionChange, taking a PeerConnectionState.
		/// </summary>
		static Delegate GetOnConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_Handler ()
		{
			if (cb_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_ == null)
				cb_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_);
			return cb_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_;
		}

		/// <summary>
		/// The state is a Java enum constant, wrapped as a managed object rather than as a .NET
		/// enum value.
		/// </summary>
		static void n_OnConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newState)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Webrtc.PeerConnection.PeerConnectionState? newState = global::Java.Lang.Object.GetObject<global::Org.Webrtc.PeerConnection.PeerConnectionState> (native_newState, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnConnectionChange (newState);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='onConnectionChange' and count(parameter)=1 and parameter[1][@type='org.webrtc.PeerConnection.PeerConnectionState']]"
		[global::Android.Runtime.Register ("onConnectionChange", "(Lorg/webrtc/PeerConnection$PeerConnectionState;)V", "GetOnConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_Handler")]
		public virtual unsafe void OnConnectionChange (global::Org.Webrtc.PeerConnection.PeerConnectionState? newState)
		{
			// The Java class's onConnectionChange receives the state by reference; null passes as
			// a null reference.
			const string __id = "onConnectionChange.(Lorg/webrtc/PeerConnection$PeerConnectionState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((newState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newState).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (newState);
			}
		}

		/// <summary>
		/// Cache for onDataChannel, filled on first use.
		/// </summary>
		static Delegate? cb_onDataChannel_Lorg_webrtc_DataChannel_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the onDataChannel delegate, creating it only once.
		/// </summary>
		static Delegate GetOnDataChannel_Lorg_webrtc_DataChannel_Handler ()
		{
			if (cb_onDataChannel_Lorg_webrtc_DataChannel_ == null)
				cb_onDataChannel_Lorg_webrtc_DataChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDataChannel_Lorg_webrtc_DataChannel_);
			return cb_onDataChannel_Lorg_webrtc_DataChannel_;
		}

		/// <summary>
		/// Wraps the incoming DataChannel reference in a managed peer before calling the override.
		/// </summary>
		static void n_OnDataChannel_Lorg_webrtc_DataChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataChannel)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Webrtc.DataChannel? dataChannel = global::Java.Lang.Object.GetObject<global::Org.Webrtc.DataChannel> (native_dataChannel, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnDataChannel (dataChannel);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='onDataChannel' and count(parameter)=1 and parameter[1][@type='org.webrtc.DataChannel']]"
		[global::Android.Runtime.Register ("onDataChannel", "(Lorg/webrtc/DataChannel;)V", "GetOnDataChannel_Lorg_webrtc_DataChannel_Handler")]
		public virtual unsafe void OnDataChannel (global::Org.Webrtc.DataChannel? dataChannel)
		{
			// Forwards a data channel to the Java handler; the channel is passed by handle, never
			// copied.
			const string __id = "onDataChannel.(Lorg/webrtc/DataChannel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((dataChannel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataChannel).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (dataChannel);
			}
		}

		/// <summary>
		/// Cache for onFirstPacketReceived, which comes from the RtpReceiver observer that this
		/// class also implements.
		/// </summary>
		static Delegate? cb_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_;
#pragma warning disable 0169
		/// <summary>
		/// Handler name for the RtpReceiver observer method, kept apart from the listener
		/// interface's own method of the same name.
		/// </summary>
		static Delegate GetOnFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_Handler ()
		{
			if (cb_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_ == null)
				cb_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_);
			return cb_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_;
		}

		/// <summary>
		/// The media type is a Java enum constant wrapped as a managed peer.
		/// </summary>
		static void n_OnFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_media_type)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Webrtc.MediaStreamTrack.MediaType? media_type = global::Java.Lang.Object.GetObject<global::Org.Webrtc.MediaStreamTrack.MediaType> (native_media_type, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnFirstPacketReceived (media_type);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='onFirstPacketReceived' and count(parameter)=1 and parameter[1][@type='org.webrtc.MediaStreamTrack.MediaType']]"
		[global::Android.Runtime.Register ("onFirstPacketReceived", "(Lorg/webrtc/MediaStreamTrack$MediaType;)V", "GetOnFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_Handler")]
		public virtual unsafe void OnFirstPacketReceived (global::Org.Webrtc.MediaStreamTrack.MediaType? media_type)
		{
			// Signature takes a MediaStreamTrack.MediaType; the $ in the descriptor marks a nested
			// Java type.
			const string __id = "onFirstPacketReceived.(Lorg/webrtc/MediaStreamTrack$MediaType;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((media_type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) media_type).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (media_type);
			}
		}

		/// <summary>
		/// Cache for the observer's onIceCandidate, which takes a WebRTC IceCandidate object.
		/// </summary>
		static Delegate? cb_onIceCandidate_Lorg_webrtc_IceCandidate_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for the single-object onIceCandidate.
		/// </summary>
		static Delegate GetOnIceCandidate_Lorg_webrtc_IceCandidate_Handler ()
		{
			if (cb_onIceCandidate_Lorg_webrtc_IceCandidate_ == null)
				cb_onIceCandidate_Lorg_webrtc_IceCandidate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIceCandidate_Lorg_webrtc_IceCandidate_);
			return cb_onIceCandidate_Lorg_webrtc_IceCandidate_;
		}

		/// <summary>
		/// Reached when WebRTC reports a locally gathered candidate on a managed subclass.
		/// </summary>
		static void n_OnIceCandidate_Lorg_webrtc_IceCandidate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iceCandidate)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Webrtc.IceCandidate? iceCandidate = global::Java.Lang.Object.GetObject<global::Org.Webrtc.IceCandidate> (native_iceCandidate, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnIceCandidate (iceCandidate);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='onIceCandidate' and count(parameter)=1 and parameter[1][@type='org.webrtc.IceCandidate']]"
		[global::Android.Runtime.Register ("onIceCandidate", "(Lorg/webrtc/IceCandidate;)V", "GetOnIceCandidate_Lorg_webrtc_IceCandidate_Handler")]
		public virtual unsafe void OnIceCandidate (global::Org.Webrtc.IceCandidate? iceCandidate)
		{
			// Takes an IceCandidate object, whereas the listener's OnIceCandidate takes two
			// strings and an int, the same parameter shape as AddRemoteIceCandidate.
			const string __id = "onIceCandidate.(Lorg/webrtc/IceCandidate;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((iceCandidate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) iceCandidate).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (iceCandidate);
			}
		}

		/// <summary>
		/// Cache for onIceCandidatesRemoved, the second method here whose argument is a Java array.
		/// </summary>
		static Delegate? cb_onIceCandidatesRemoved_arrayLorg_webrtc_IceCandidate_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the array-taking onIceCandidatesRemoved.
		/// </summary>
		static Delegate GetOnIceCandidatesRemoved_arrayLorg_webrtc_IceCandidate_Handler ()
		{
			if (cb_onIceCandidatesRemoved_arrayLorg_webrtc_IceCandidate_ == null)
				cb_onIceCandidatesRemoved_arrayLorg_webrtc_IceCandidate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIceCandidatesRemoved_arrayLorg_webrtc_IceCandidate_);
			return cb_onIceCandidatesRemoved_arrayLorg_webrtc_IceCandidate_;
		}

		/// <summary>
		/// Copies the Java candidate array into a managed array, runs the override, then writes the
		/// elements back if the array was not null.
		/// </summary>
		static void n_OnIceCandidatesRemoved_arrayLorg_webrtc_IceCandidate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iceCandidates)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Webrtc.IceCandidate[]? iceCandidates = (global::Org.Webrtc.IceCandidate[]?) global::Android.Runtime.JNIEnv.GetArray (native_iceCandidates, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (global::Org.Webrtc.IceCandidate));
			__this.OnIceCandidatesRemoved (iceCandidates);
			if (iceCandidates != null)
				global::Android.Runtime.JNIEnv.CopyArray (iceCandidates, native_iceCandidates);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='onIceCandidatesRemoved' and count(parameter)=1 and parameter[1][@type='org.webrtc.IceCandidate[]']]"
		[global::Android.Runtime.Register ("onIceCandidatesRemoved", "([Lorg/webrtc/IceCandidate;)V", "GetOnIceCandidatesRemoved_arrayLorg_webrtc_IceCandidate_Handler")]
		public virtual unsafe void OnIceCandidatesRemoved (global::Org.Webrtc.IceCandidate[]? iceCandidates)
		{
			const string __id = "onIceCandidatesRemoved.([Lorg/webrtc/IceCandidate;)V";
			// Creates a Java array copy of the candidates as a local reference, released after the
			// call in the finally block.
			IntPtr native_iceCandidates = global::Android.Runtime.JNIEnv.NewArray (iceCandidates);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_iceCandidates);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (iceCandidates != null) {
					// Brings any element changes made on the Java side back into the managed array
					// before deleting the Java copy.
					global::Android.Runtime.JNIEnv.CopyArray (native_iceCandidates, iceCandidates);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iceCandidates);
				}
				global::System.GC.KeepAlive (iceCandidates);
			}
		}

		/// <summary>
		/// Cache for onIceConnectionChange on this class; the listener interface has its own
		/// separately bound method of the same name.
		/// </summary>
		static Delegate? cb_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the observer's ICE connection state callback.
		/// </summary>
		static Delegate GetOnIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_Handler ()
		{
			if (cb_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_ == null)
				cb_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_);
			return cb_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_;
		}

		/// <summary>
		/// Converts the IceConnectionState enum constant to its managed peer before calling the
		/// override.
		/// </summary>
		static void n_OnIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iceConnectionState)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Webrtc.PeerConnection.IceConnectionState? iceConnectionState = global::Java.Lang.Object.GetObject<global::Org.Webrtc.PeerConnection.IceConnectionState> (native_iceConnectionState, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnIceConnectionChange (iceConnectionState);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='onIceConnectionChange' and count(parameter)=1 and parameter[1][@type='org.webrtc.PeerConnection.IceConnectionState']]"
		[global::Android.Runtime.Register ("onIceConnectionChange", "(Lorg/webrtc/PeerConnection$IceConnectionState;)V", "GetOnIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_Handler")]
		public virtual unsafe void OnIceConnectionChange (global::Org.Webrtc.PeerConnection.IceConnectionState? iceConnectionState)
		{
			// Passes the state's handle, or a null reference when the state is null.
			const string __id = "onIceConnectionChange.(Lorg/webrtc/PeerConnection$IceConnectionState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((iceConnectionState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) iceConnectionState).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (iceConnectionState);
			}
		}

		/// <summary>
		/// Cache for onIceConnectionReceivingChange, whose only argument is a primitive boolean.
		/// </summary>
		static Delegate? cb_onIceConnectionReceivingChange_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the boolean-argument delegate on first use.
		/// </summary>
		static Delegate GetOnIceConnectionReceivingChange_ZHandler ()
		{
			if (cb_onIceConnectionReceivingChange_Z == null)
				cb_onIceConnectionReceivingChange_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnIceConnectionReceivingChange_Z);
			return cb_onIceConnectionReceivingChange_Z;
		}

		/// <summary>
		/// The boolean arrives already converted, so only the receiver needs resolving.
		/// </summary>
		static void n_OnIceConnectionReceivingChange_Z (IntPtr jnienv, IntPtr native__this, bool b)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnIceConnectionReceivingChange (b);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='onIceConnectionReceivingChange' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("onIceConnectionReceivingChange", "(Z)V", "GetOnIceConnectionReceivingChange_ZHandler")]
		public virtual unsafe void OnIceConnectionReceivingChange (bool b)
		{
			// No reference is created or borrowed here, so the call needs no try/finally and no
			// KeepAlive.
			const string __id = "onIceConnectionReceivingChange.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (b);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cache for onIceGatheringChange.
		/// </summary>
		static Delegate? cb_onIceGatheringChange_Lorg_webrtc_PeerConnection_IceGatheringState_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the gathering-state delegate, building it once.
		/// </summary>
		static Delegate GetOnIceGatheringChange_Lorg_webrtc_PeerConnection_IceGatheringState_Handler ()
		{
			if (cb_onIceGatheringChange_Lorg_webrtc_PeerConnection_IceGatheringState_ == null)
				cb_onIceGatheringChange_Lorg_webrtc_PeerConnection_IceGatheringState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIceGatheringChange_Lorg_webrtc_PeerConnection_IceGatheringState_);
			return cb_onIceGatheringChange_Lorg_webrtc_PeerConnection_IceGatheringState_;
		}

		/// <summary>
		/// Converts the IceGatheringState enum constant before dispatching to the override.
		/// </summary>
		static void n_OnIceGatheringChange_Lorg_webrtc_PeerConnection_IceGatheringState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iceGatheringState)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Webrtc.PeerConnection.IceGatheringState? iceGatheringState = global::Java.Lang.Object.GetObject<global::Org.Webrtc.PeerConnection.IceGatheringState> (native_iceGatheringState, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnIceGatheringChange (iceGatheringState);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='onIceGatheringChange' and count(parameter)=1 and parameter[1][@type='org.webrtc.PeerConnection.IceGatheringState']]"
		[global::Android.Runtime.Register ("onIceGatheringChange", "(Lorg/webrtc/PeerConnection$IceGatheringState;)V", "GetOnIceGatheringChange_Lorg_webrtc_PeerConnection_IceGatheringState_Handler")]
		public virtual unsafe void OnIceGatheringChange (global::Org.Webrtc.PeerConnection.IceGatheringState? iceGatheringState)
		{
			// Forwards the gathering state to the Java handler by reference.
			const string __id = "onIceGatheringChange.(Lorg/webrtc/PeerConnection$IceGatheringState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((iceGatheringState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) iceGatheringState).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (iceGatheringState);
			}
		}

		/// <summary>
		/// Cache for onRemoveStream, the counterpart of onAddStream.
		/// </summary>
		static Delegate? cb_onRemoveStream_Lorg_webrtc_MediaStream_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for stream removal, built lazily.
		/// </summary>
		static Delegate GetOnRemoveStream_Lorg_webrtc_MediaStream_Handler ()
		{
			if (cb_onRemoveStream_Lorg_webrtc_MediaStream_ == null)
				cb_onRemoveStream_Lorg_webrtc_MediaStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRemoveStream_Lorg_webrtc_MediaStream_);
			return cb_onRemoveStream_Lorg_webrtc_MediaStream_;
		}

		/// <summary>
		/// Wraps the removed stream in a managed peer; the same stream object as in the earlier
		/// OnAddStream call may map to the same peer.
		/// </summary>
		static void n_OnRemoveStream_Lorg_webrtc_MediaStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mediaStream)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Webrtc.MediaStream? mediaStream = global::Java.Lang.Object.GetObject<global::Org.Webrtc.MediaStream> (native_mediaStream, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnRemoveStream (mediaStream);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='onRemoveStream' and count(parameter)=1 and parameter[1][@type='org.webrtc.MediaStream']]"
		[global::Android.Runtime.Register ("onRemoveStream", "(Lorg/webrtc/MediaStream;)V", "GetOnRemoveStream_Lorg_webrtc_MediaStream_Handler")]
		public virtual unsafe void OnRemoveStream (global::Org.Webrtc.MediaStream? mediaStream)
		{
			// Forwards the removed stream to the Java handler by handle.
			const string __id = "onRemoveStream.(Lorg/webrtc/MediaStream;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mediaStream == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mediaStream).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (mediaStream);
			}
		}

		/// <summary>
		/// Cache for onRenegotiationNeeded, which takes no arguments.
		/// </summary>
		static Delegate? cb_onRenegotiationNeeded;
#pragma warning disable 0169
		/// <summary>
		/// Builds the parameterless delegate on first use.
		/// </summary>
		static Delegate GetOnRenegotiationNeededHandler ()
		{
			if (cb_onRenegotiationNeeded == null)
				cb_onRenegotiationNeeded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRenegotiationNeeded);
			return cb_onRenegotiationNeeded;
		}

		/// <summary>
		/// Only resolves the receiver and calls the override, since the callback carries no data.
		/// </summary>
		static void n_OnRenegotiationNeeded (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnRenegotiationNeeded ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='onRenegotiationNeeded' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onRenegotiationNeeded", "()V", "GetOnRenegotiationNeededHandler")]
		public virtual unsafe void OnRenegotiationNeeded ()
		{
			// Argument-less call, so null is passed as the argument array.
			const string __id = "onRenegotiationNeeded.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cache for onSignalingChange.
		/// </summary>
		static Delegate? cb_onSignalingChange_Lorg_webrtc_PeerConnection_SignalingState_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the signaling-state delegate, creating it once.
		/// </summary>
		static Delegate GetOnSignalingChange_Lorg_webrtc_PeerConnection_SignalingState_Handler ()
		{
			if (cb_onSignalingChange_Lorg_webrtc_PeerConnection_SignalingState_ == null)
				cb_onSignalingChange_Lorg_webrtc_PeerConnection_SignalingState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSignalingChange_Lorg_webrtc_PeerConnection_SignalingState_);
			return cb_onSignalingChange_Lorg_webrtc_PeerConnection_SignalingState_;
		}

		/// <summary>
		/// Wraps the SignalingState enum constant in a managed peer.
		/// </summary>
		static void n_OnSignalingChange_Lorg_webrtc_PeerConnection_SignalingState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_signalingState)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Webrtc.PeerConnection.SignalingState? signalingState = global::Java.Lang.Object.GetObject<global::Org.Webrtc.PeerConnection.SignalingState> (native_signalingState, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnSignalingChange (signalingState);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='onSignalingChange' and count(parameter)=1 and parameter[1][@type='org.webrtc.PeerConnection.SignalingState']]"
		[global::Android.Runtime.Register ("onSignalingChange", "(Lorg/webrtc/PeerConnection$SignalingState;)V", "GetOnSignalingChange_Lorg_webrtc_PeerConnection_SignalingState_Handler")]
		public virtual unsafe void OnSignalingChange (global::Org.Webrtc.PeerConnection.SignalingState? signalingState)
		{
			// Passes the signaling state through by handle, or a null reference.
			const string __id = "onSignalingChange.(Lorg/webrtc/PeerConnection$SignalingState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((signalingState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signalingState).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (signalingState);
			}
		}

		/// <summary>
		/// Cache for onTrack, which receives an RtpTransceiver.
		/// </summary>
		static Delegate? cb_onTrack_Lorg_webrtc_RtpTransceiver_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the transceiver callback.
		/// </summary>
		static Delegate GetOnTrack_Lorg_webrtc_RtpTransceiver_Handler ()
		{
			if (cb_onTrack_Lorg_webrtc_RtpTransceiver_ == null)
				cb_onTrack_Lorg_webrtc_RtpTransceiver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnTrack_Lorg_webrtc_RtpTransceiver_);
			return cb_onTrack_Lorg_webrtc_RtpTransceiver_;
		}

		/// <summary>
		/// Wraps the transceiver reference before calling the override.
		/// </summary>
		static void n_OnTrack_Lorg_webrtc_RtpTransceiver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transceiver)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Webrtc.RtpTransceiver? transceiver = global::Java.Lang.Object.GetObject<global::Org.Webrtc.RtpTransceiver> (native_transceiver, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnTrack (transceiver);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='onTrack' and count(parameter)=1 and parameter[1][@type='org.webrtc.RtpTransceiver']]"
		[global::Android.Runtime.Register ("onTrack", "(Lorg/webrtc/RtpTransceiver;)V", "GetOnTrack_Lorg_webrtc_RtpTransceiver_Handler")]
		public virtual unsafe void OnTrack (global::Org.Webrtc.RtpTransceiver? transceiver)
		{
			// Forwards the transceiver to the Java onTrack handler.
			const string __id = "onTrack.(Lorg/webrtc/RtpTransceiver;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((transceiver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transceiver).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (transceiver);
			}
		}

		/// <summary>
		/// Cache for setMute; like the other non-observer methods, it exists so a managed subclass
		/// can override the Java method.
		/// </summary>
		static Delegate? cb_setMute_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setMute delegate on first use.
		/// </summary>
		static Delegate GetSetMute_ZHandler ()
		{
			if (cb_setMute_Z == null)
				cb_setMute_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMute_Z);
			return cb_setMute_Z;
		}

		/// <summary>
		/// Forwards the mute flag from Java to the managed override.
		/// </summary>
		static void n_SetMute_Z (IntPtr jnienv, IntPtr native__this, bool bMute)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetMute (bMute);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='setMute' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setMute", "(Z)V", "GetSetMute_ZHandler")]
		public virtual unsafe void SetMute (bool bMute)
		{
			// The flag is passed by value; what muting affects is decided entirely on the Java
			// side.
			const string __id = "setMute.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (bMute);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cache for setRemoteSDP.
		/// </summary>
		static Delegate? cb_setRemoteSDP_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the setRemoteSDP delegate, building it once.
		/// </summary>
		static Delegate GetSetRemoteSDP_Ljava_lang_String_Handler ()
		{
			if (cb_setRemoteSDP_Ljava_lang_String_ == null)
				cb_setRemoteSDP_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRemoteSDP_Ljava_lang_String_);
			return cb_setRemoteSDP_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the SDP Java string to a .NET string, or null, before calling the override.
		/// </summary>
		static void n_SetRemoteSDP_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sdp)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? sdp = global::Android.Runtime.JNIEnv.GetString (native_sdp, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetRemoteSDP (sdp);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='setRemoteSDP' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setRemoteSDP", "(Ljava/lang/String;)V", "GetSetRemoteSDP_Ljava_lang_String_Handler")]
		public virtual unsafe void SetRemoteSDP (string? sdp)
		{
			// Signature takes one Java string and returns void.
			const string __id = "setRemoteSDP.(Ljava/lang/String;)V";
			// A null sdp becomes a null Java reference; the local reference is deleted in the
			// finally block even if Java throws.
			IntPtr native_sdp = global::Android.Runtime.JNIEnv.NewString (sdp);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sdp);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sdp);
			}
		}

		/// <summary>
		/// Cache for setVideoRender.
		/// </summary>
		static Delegate? cb_setVideoRender_Lorg_webrtc_VideoSink_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setVideoRender delegate on first use.
		/// </summary>
		static Delegate GetSetVideoRender_Lorg_webrtc_VideoSink_Handler ()
		{
			if (cb_setVideoRender_Lorg_webrtc_VideoSink_ == null)
				cb_setVideoRender_Lorg_webrtc_VideoSink_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetVideoRender_Lorg_webrtc_VideoSink_);
			return cb_setVideoRender_Lorg_webrtc_VideoSink_;
		}

		/// <summary>
		/// Resolves the VideoSink as an interface, so a managed sink implementation or a wrapped
		/// Java sink both work.
		/// </summary>
		static void n_SetVideoRender_Lorg_webrtc_VideoSink_ (IntPtr jnienv, IntPtr native__this, IntPtr native_render)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Webrtc.IVideoSink? render = global::Java.Lang.Object.GetObject<global::Org.Webrtc.IVideoSink> (native_render, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetVideoRender (render);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient']/method[@name='setVideoRender' and count(parameter)=1 and parameter[1][@type='org.webrtc.VideoSink']]"
		[global::Android.Runtime.Register ("setVideoRender", "(Lorg/webrtc/VideoSink;)V", "GetSetVideoRender_Lorg_webrtc_VideoSink_Handler")]
		public virtual unsafe void SetVideoRender (global::Org.Webrtc.IVideoSink? render)
		{
			// Hands the sink's Java handle to the Java method; passing null sends a null
			// reference, with its meaning left to Java.
			const string __id = "setVideoRender.(Lorg/webrtc/VideoSink;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((render == null) ? IntPtr.Zero : ((global::Java.Lang.Object) render).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (render);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient.PeerConnectionEvent']"
		[global::Android.Runtime.Register ("com/tencent/brinodor/lebwebrtcsdk/PeerConnectionClient$PeerConnectionEvent", "", "Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient/IPeerConnectionEventInvoker")]
		public interface IPeerConnectionEvent : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient.PeerConnectionEvent']/method[@name='onConnectionChange' and count(parameter)=1 and parameter[1][@type='org.webrtc.PeerConnection.PeerConnectionState']]"
			[global::Android.Runtime.Register ("onConnectionChange", "(Lorg/webrtc/PeerConnection$PeerConnectionState;)V", "GetOnConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_Handler:Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient/IPeerConnectionEventInvoker, LibWebRTC.Binding.Android")]
			void OnConnectionChange (global::Org.Webrtc.PeerConnection.PeerConnectionState? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient.PeerConnectionEvent']/method[@name='onCreateOfferSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("onCreateOfferSuccess", "(Ljava/lang/String;)V", "GetOnCreateOfferSuccess_Ljava_lang_String_Handler:Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient/IPeerConnectionEventInvoker, LibWebRTC.Binding.Android")]
			void OnCreateOfferSuccess (string? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient.PeerConnectionEvent']/method[@name='onFirstPacketReceived' and count(parameter)=1 and parameter[1][@type='org.webrtc.MediaStreamTrack.MediaType']]"
			[global::Android.Runtime.Register ("onFirstPacketReceived", "(Lorg/webrtc/MediaStreamTrack$MediaType;)V", "GetOnFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_Handler:Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient/IPeerConnectionEventInvoker, LibWebRTC.Binding.Android")]
			void OnFirstPacketReceived (global::Org.Webrtc.MediaStreamTrack.MediaType? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient.PeerConnectionEvent']/method[@name='onIceCandidate' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
			[global::Android.Runtime.Register ("onIceCandidate", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetOnIceCandidate_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient/IPeerConnectionEventInvoker, LibWebRTC.Binding.Android")]
			void OnIceCandidate (string? p0, string? p1, int p2);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='PeerConnectionClient.PeerConnectionEvent']/method[@name='onIceConnectionChange' and count(parameter)=1 and parameter[1][@type='org.webrtc.PeerConnection.IceConnectionState']]"
			[global::Android.Runtime.Register ("onIceConnectionChange", "(Lorg/webrtc/PeerConnection$IceConnectionState;)V", "GetOnIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_Handler:Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient/IPeerConnectionEventInvoker, LibWebRTC.Binding.Android")]
			void OnIceConnectionChange (global::Org.Webrtc.PeerConnection.IceConnectionState? p0);

		}

		/// <summary>
		/// Wraps a Java object that implements the listener interface so managed code can call it;
		/// the interface's Register attribute names this type as its invoker. DoNotGenerateAcw
		/// keeps the build from producing a Java class for it, since it only wraps existing
		/// objects.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/brinodor/lebwebrtcsdk/PeerConnectionClient$PeerConnectionEvent", DoNotGenerateAcw=true)]
		internal class IPeerConnectionEventInvoker : global::Java.Lang.Object, IPeerConnectionEvent {
			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object, not to the
			/// interface; method IDs are looked up against it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface's Java class, taken from this invoker's own _members table; only
			/// Validate uses it.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the invoker's table, which describes the listener interface rather than
			/// PeerConnectionClient.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the wrapped object's concrete class, which differs for each wrapped object.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The managed type recorded in the invoker's own table.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the existing managed peer for the handle if there is one, otherwise a
			/// wrapper for it; transfer controls ownership of the reference.
			/// </summary>
			public static global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient.IPeerConnectionEvent? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient.IPeerConnectionEvent> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle whose object does not implement the
			/// listener interface throws InvalidCastException, naming both class names, before the
			/// wrapper takes ownership.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.tencent.brinodor.lebwebrtcsdk.PeerConnectionClient.PeerConnectionEvent"));
				// On success the same handle is returned unchanged for the base constructor.
				return handle;
			}

			/// <summary>
			/// Releases the global class reference once; zeroing the field makes a second Dispose
			/// skip the delete, and the base class then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate checks the handle before ownership is taken; the body then records the
			/// object's concrete class.
			/// </summary>
			public IPeerConnectionEventInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass gives a local reference that would die with the current JNI
				// frame, so it is promoted to a global reference and the local one freed at once.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

		/// <summary>
		/// This cache belongs to the invoker and is separate from the outer class's field of the
		/// same name; it serves the listener's onConnectionChange.
		/// </summary>
		static Delegate? cb_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_;
#pragma warning disable 0169
			/// <summary>
			/// Named, together with the invoker type, in the interface's Register attribute, so a
			/// managed class implementing the listener gets its Java callbacks routed here.
			/// </summary>
			static Delegate GetOnConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_Handler ()
			{
				if (cb_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_ == null)
					cb_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_);
				return cb_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_;
			}

			/// <summary>
			/// Resolves the receiver as the interface, so any managed implementation, not only this
			/// invoker, receives the call.
			/// </summary>
			static void n_OnConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient.IPeerConnectionEvent __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient.IPeerConnectionEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Org.Webrtc.PeerConnection.PeerConnectionState? p0 = global::Java.Lang.Object.GetObject<global::Org.Webrtc.PeerConnection.PeerConnectionState> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.OnConnectionChange (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache for this instance, zero until the first OnConnectionChange; since
			/// class_ref differs per instance, each instance caches its own ID.
			/// </summary>
			IntPtr id_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_;

			/// <summary>
			/// Cache for onCreateOfferSuccess, the listener method that takes a string.
			/// </summary>
			static Delegate? cb_onCreateOfferSuccess_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the onCreateOfferSuccess delegate on first use.
			/// </summary>
			static Delegate GetOnCreateOfferSuccess_Ljava_lang_String_Handler ()
			{
				if (cb_onCreateOfferSuccess_Ljava_lang_String_ == null)
					cb_onCreateOfferSuccess_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCreateOfferSuccess_Ljava_lang_String_);
				return cb_onCreateOfferSuccess_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java string argument to a .NET string, or null, before calling the
			/// implementation.
			/// </summary>
			static void n_OnCreateOfferSuccess_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient.IPeerConnectionEvent __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient.IPeerConnectionEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.OnCreateOfferSuccess (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache for onCreateOfferSuccess.
			/// </summary>
			IntPtr id_onCreateOfferSuccess_Ljava_lang_String_;

			/// <summary>
			/// Cache for the listener's onFirstPacketReceived, separate from the outer class's
			/// member of the same name.
			/// </summary>
			static Delegate? cb_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_;
#pragma warning disable 0169
			/// <summary>
			/// Handler named by the interface's Register attribute for this method.
			/// </summary>
			static Delegate GetOnFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_Handler ()
			{
				if (cb_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_ == null)
					cb_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_);
				return cb_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_;
			}

			/// <summary>
			/// Wraps the MediaType enum constant and calls the managed implementation.
			/// </summary>
			static void n_OnFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient.IPeerConnectionEvent __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient.IPeerConnectionEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Org.Webrtc.MediaStreamTrack.MediaType? p0 = global::Java.Lang.Object.GetObject<global::Org.Webrtc.MediaStreamTrack.MediaType> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.OnFirstPacketReceived (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache for onFirstPacketReceived.
			/// </summary>
			IntPtr id_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_;

			/// <summary>
			/// Cache for the listener's three-argument onIceCandidate: two strings and an int.
			/// </summary>
			static Delegate? cb_onIceCandidate_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate for the string-based onIceCandidate.
			/// </summary>
			static Delegate GetOnIceCandidate_Ljava_lang_String_Ljava_lang_String_IHandler ()
			{
				if (cb_onIceCandidate_Ljava_lang_String_Ljava_lang_String_I == null)
					cb_onIceCandidate_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnIceCandidate_Ljava_lang_String_Ljava_lang_String_I);
				return cb_onIceCandidate_Ljava_lang_String_Ljava_lang_String_I;
			}

			/// <summary>
			/// Converts both strings, passes the int through, and calls the managed implementation.
			/// </summary>
			static void n_OnIceCandidate_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
			{
				global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient.IPeerConnectionEvent __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient.IPeerConnectionEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.OnIceCandidate (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache for the string-based onIceCandidate.
			/// </summary>
			IntPtr id_onIceCandidate_Ljava_lang_String_Ljava_lang_String_I;

			/// <summary>
			/// Cache for the listener's onIceConnectionChange.
			/// </summary>
			static Delegate? cb_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_;
#pragma warning disable 0169
			/// <summary>
			/// Handler for the listener's ICE connection state callback.
			/// </summary>
			static Delegate GetOnIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_Handler ()
			{
				if (cb_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_ == null)
					cb_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_);
				return cb_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_;
			}

			/// <summary>
			/// Wraps the IceConnectionState constant and calls the implementation.
			/// </summary>
			static void n_OnIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient.IPeerConnectionEvent __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.PeerConnectionClient.IPeerConnectionEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Org.Webrtc.PeerConnection.IceConnectionState? p0 = global::Java.Lang.Object.GetObject<global::Org.Webrtc.PeerConnection.IceConnectionState> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.OnIceConnectionChange (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache for onIceConnectionChange.
			/// </summary>
			IntPtr id_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_;

		/// <summary>
		/// Inside the invoker this hides the outer class's _members, so JniPeerMembers and
		/// java_class_ref here refer to the listener interface's Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/brinodor/lebwebrtcsdk/PeerConnectionClient$PeerConnectionEvent", typeof (IPeerConnectionEventInvoker));

			/// <summary>
			/// Looks up the method ID against the concrete class on the first call and reuses it;
			/// unlike the outer class, it calls through JValue and CallVoidMethod directly rather
			/// than through _members.
			/// </summary>
			public unsafe void OnConnectionChange (global::Org.Webrtc.PeerConnection.PeerConnectionState? p0)
			{
				if (id_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_ == IntPtr.Zero)
					id_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_ = JNIEnv.GetMethodID (class_ref, "onConnectionChange", "(Lorg/webrtc/PeerConnection$PeerConnectionState;)V");
				JValue* __args = stackalloc JValue [1];
				// A null state passes as a null Java reference.
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onConnectionChange_Lorg_webrtc_PeerConnection_PeerConnectionState_, __args);
			}

			/// <summary>
			/// Creates a local Java string for the argument and deletes it after the call.
			/// </summary>
			public unsafe void OnCreateOfferSuccess (string? p0)
			{
				if (id_onCreateOfferSuccess_Ljava_lang_String_ == IntPtr.Zero)
					id_onCreateOfferSuccess_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onCreateOfferSuccess", "(Ljava/lang/String;)V");
				// A null string becomes a null reference, which the Java listener receives as is.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_onCreateOfferSuccess_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Calls the wrapped listener's onFirstPacketReceived with the media type's handle.
			/// </summary>
			public unsafe void OnFirstPacketReceived (global::Org.Webrtc.MediaStreamTrack.MediaType? p0)
			{
				if (id_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_ == IntPtr.Zero)
					id_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_ = JNIEnv.GetMethodID (class_ref, "onFirstPacketReceived", "(Lorg/webrtc/MediaStreamTrack$MediaType;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onFirstPacketReceived_Lorg_webrtc_MediaStreamTrack_MediaType_, __args);
			}

			/// <summary>
			/// Same parameter shape as AddRemoteIceCandidate: candidate-like string, second string,
			/// then int, in that order.
			/// </summary>
			public unsafe void OnIceCandidate (string? p0, string? p1, int p2)
			{
				if (id_onIceCandidate_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
					id_onIceCandidate_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "onIceCandidate", "(Ljava/lang/String;Ljava/lang/String;I)V");
				// Both strings become local references that are deleted once the call returns.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The int is passed unchanged, with no range check.
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_onIceCandidate_Ljava_lang_String_Ljava_lang_String_I, __args);
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Calls the wrapped listener's onIceConnectionChange, looking up and caching the
			/// method ID first if needed.
			/// </summary>
			public unsafe void OnIceConnectionChange (global::Org.Webrtc.PeerConnection.IceConnectionState? p0)
			{
				if (id_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_ == IntPtr.Zero)
					id_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_ = JNIEnv.GetMethodID (class_ref, "onIceConnectionChange", "(Lorg/webrtc/PeerConnection$IceConnectionState;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The listener receives the state by handle; null arrives as a null reference.
				JNIEnv.CallVoidMethod  (Handle, id_onIceConnectionChange_Lorg_webrtc_PeerConnection_IceConnectionState_, __args);
			}

		}
	}
}
