/*
 * Lets managed code use a Java object implementing the LEBWebRTCEvents interface as an
 * ILEBWebRTCEvents, and forwards Java calls on that interface to managed implementations.
 * Managed-to-Java calls look up a JNI method ID on first use, cache it in an instance field, pack
 * arguments into a stack-allocated JValue array and call through the wrapped handle.
 * Java-to-managed calls go through static getters that create one delegate per callback, each
 * wrapping an n_ method that finds the managed peer from the native pointer and calls the
 * interface method on it. The constructor checks the handle's type and keeps the object's runtime
 * class as a global reference, which Dispose releases; method IDs are resolved against that class.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Brinodor.Lebwebrtcsdk
{
	/// <summary>
	/// Binds this type to the Java interface name; DoNotGenerateAcw=true means no Android callable
	/// wrapper is produced for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents", DoNotGenerateAcw=true)]
	internal class ILEBWebRTCEventsInvoker : Java.Lang.Object, global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents {

		/// <summary>
		/// Member lookup shared by all instances and keyed to the interface's Java name; its peer
		/// type supplies java_class_ref.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents", typeof (ILEBWebRTCEventsInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class, not to the interface; every
		/// GetMethodID call below uses it, and it is Zero after Dispose.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Class reference of the interface itself, used only by Validate for the instance-of
		/// check.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the runtime class held in class_ref rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Turns a raw JNI handle into a managed ILEBWebRTCEvents, with transfer deciding whether
		/// the wrapper takes ownership of the reference.
		/// </summary>
		public static global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base(...) argument, so a handle of the wrong type is
		/// rejected before the base object takes it over.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// On failure, the message names the object's actual Java class and the interface it
			// was expected to implement.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tencent.brinodor.lebwebrtcsdk.LEBWebRTCEvents"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Only a non-zero reference is deleted, and the field is then zeroed, so a second
			// Dispose finds Zero and skips the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The base class releases the object handle itself after the class reference is gone.
			base.Dispose (disposing);
		}

		public ILEBWebRTCEventsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference valid only in the current JNI frame, so it
			// is promoted to a global one that lasts as long as this wrapper.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle); 
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global copy exists, and dropping it
			// keeps the local reference table from growing.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static, so one delegate serves every instance; it stays null until the handler getter
		/// below first runs.
		/// </summary>
		static Delegate cb_onEventConnectFailed_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_ConnectionState_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request and returns the same object afterwards; the
		/// _JniMarshal_PPL_V cast fixes the native shape as two pointers plus one object reference
		/// with a void return.
		/// </summary>
		static Delegate GetOnEventConnectFailed_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_ConnectionState_Handler ()
		{
			if (cb_onEventConnectFailed_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_ConnectionState_ == null)
				cb_onEventConnectFailed_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_ConnectionState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnEventConnectFailed_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_ConnectionState_);
			return cb_onEventConnectFailed_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_ConnectionState_;
		}

		/// <summary>
		/// Entry point for a Java call: both the receiver and the ConnectionState argument are
		/// wrapped with DoNotTransfer, so the references stay owned by the Java caller.
		/// </summary>
		static void n_OnEventConnectFailed_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_ConnectionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCEventsConnectionState p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCEventsConnectionState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnEventConnectFailed (p0);
		}
#pragma warning restore 0169

		IntPtr id_onEventConnectFailed_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_ConnectionState_;
		/// <summary>
		/// Calls the Java method on the wrapped object; the method ID is looked up once per
		/// instance and reused.
		/// </summary>
		public unsafe void OnEventConnectFailed (global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCEventsConnectionState p0)
		{
			if (id_onEventConnectFailed_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_ConnectionState_ == IntPtr.Zero)
				id_onEventConnectFailed_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_ConnectionState_ = JNIEnv.GetMethodID (class_ref, "onEventConnectFailed", "(Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCEvents$ConnectionState;)V");
			JValue* __args = stackalloc JValue [1];
			// A null argument is sent as a null Java reference instead of reading Handle from it.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onEventConnectFailed_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCEvents_ConnectionState_, __args);
		}

		static Delegate cb_onEventConnected;
#pragma warning disable 0169
		static Delegate GetOnEventConnectedHandler ()
		{
			if (cb_onEventConnected == null)
				cb_onEventConnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnEventConnected);
			return cb_onEventConnected;
		}

		/// <summary>
		/// Takes no argument beyond the receiver, which is why the delegate shape above is
		/// _JniMarshal_PP_V.
		/// </summary>
		static void n_OnEventConnected (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnEventConnected ();
		}
#pragma warning restore 0169

		IntPtr id_onEventConnected;
		public unsafe void OnEventConnected ()
		{
			if (id_onEventConnected == IntPtr.Zero)
				id_onEventConnected = JNIEnv.GetMethodID (class_ref, "onEventConnected", "()V");
			// With no parameters, the overload without an argument array is used.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onEventConnected);
		}

		static Delegate cb_onEventDisconnect;
#pragma warning disable 0169
		static Delegate GetOnEventDisconnectHandler ()
		{
			if (cb_onEventDisconnect == null)
				cb_onEventDisconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnEventDisconnect);
			return cb_onEventDisconnect;
		}

		/// <summary>
		/// Resolves the receiver without taking ownership and forwards to the managed
		/// OnEventDisconnect.
		/// </summary>
		static void n_OnEventDisconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnEventDisconnect ();
		}
#pragma warning restore 0169

		IntPtr id_onEventDisconnect;
		public unsafe void OnEventDisconnect ()
		{
			if (id_onEventDisconnect == IntPtr.Zero)
				id_onEventDisconnect = JNIEnv.GetMethodID (class_ref, "onEventDisconnect", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onEventDisconnect);
		}

		static Delegate cb_onEventFirstFrameRendered;
#pragma warning disable 0169
		static Delegate GetOnEventFirstFrameRenderedHandler ()
		{
			if (cb_onEventFirstFrameRendered == null)
				cb_onEventFirstFrameRendered = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnEventFirstFrameRendered);
			return cb_onEventFirstFrameRendered;
		}

		/// <summary>
		/// Resolves the receiver without taking ownership and forwards to the managed
		/// OnEventFirstFrameRendered.
		/// </summary>
		static void n_OnEventFirstFrameRendered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnEventFirstFrameRendered ();
		}
#pragma warning restore 0169

		IntPtr id_onEventFirstFrameRendered;
		/// <summary>
		/// Same lazy method ID lookup as the other calls, for a method with signature "()V".
		/// </summary>
		public unsafe void OnEventFirstFrameRendered ()
		{
			if (id_onEventFirstFrameRendered == IntPtr.Zero)
				id_onEventFirstFrameRendered = JNIEnv.GetMethodID (class_ref, "onEventFirstFrameRendered", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onEventFirstFrameRendered);
		}

		static Delegate cb_onEventFirstPacketReceived_I;
#pragma warning disable 0169
		static Delegate GetOnEventFirstPacketReceived_IHandler ()
		{
			if (cb_onEventFirstPacketReceived_I == null)
				cb_onEventFirstPacketReceived_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnEventFirstPacketReceived_I);
			return cb_onEventFirstPacketReceived_I;
		}

		/// <summary>
		/// The int arrives by value from JNI and is passed on unchanged, so no wrapping or
		/// ownership handling is needed.
		/// </summary>
		static void n_OnEventFirstPacketReceived_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnEventFirstPacketReceived (p0);
		}
#pragma warning restore 0169

		IntPtr id_onEventFirstPacketReceived_I;
		public unsafe void OnEventFirstPacketReceived (int p0)
		{
			if (id_onEventFirstPacketReceived_I == IntPtr.Zero)
				id_onEventFirstPacketReceived_I = JNIEnv.GetMethodID (class_ref, "onEventFirstPacketReceived", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// A single int JValue matches the "(I)V" signature.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onEventFirstPacketReceived_I, __args);
		}

		static Delegate cb_onEventOfferCreated_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnEventOfferCreated_Ljava_lang_String_Handler ()
		{
			if (cb_onEventOfferCreated_Ljava_lang_String_ == null)
				cb_onEventOfferCreated_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnEventOfferCreated_Ljava_lang_String_);
			return cb_onEventOfferCreated_Ljava_lang_String_;
		}

		static void n_OnEventOfferCreated_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string; DoNotTransfer leaves the incoming
			// local reference for the JNI caller to release.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnEventOfferCreated (p0);
		}
#pragma warning restore 0169

		IntPtr id_onEventOfferCreated_Ljava_lang_String_;
		public unsafe void OnEventOfferCreated (string p0)
		{
			if (id_onEventOfferCreated_Ljava_lang_String_ == IntPtr.Zero)
				id_onEventOfferCreated_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onEventOfferCreated", "(Ljava/lang/String;)V");
			// Creates a Java string from p0 as a local reference that this method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onEventOfferCreated_Ljava_lang_String_, __args);
			// The string reference is deleted only after the call returns, since the Java method
			// may read it during the call; without this, repeated calls would fill the local
			// reference table.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onEventResolutionChanged_II;
#pragma warning disable 0169
		static Delegate GetOnEventResolutionChanged_IIHandler ()
		{
			if (cb_onEventResolutionChanged_II == null)
				cb_onEventResolutionChanged_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_OnEventResolutionChanged_II);
			return cb_onEventResolutionChanged_II;
		}

		/// <summary>
		/// The two ints keep their order from Java, p0 then p1, when forwarded to the managed
		/// method.
		/// </summary>
		static void n_OnEventResolutionChanged_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnEventResolutionChanged (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onEventResolutionChanged_II;
		public unsafe void OnEventResolutionChanged (int p0, int p1)
		{
			if (id_onEventResolutionChanged_II == IntPtr.Zero)
				id_onEventResolutionChanged_II = JNIEnv.GetMethodID (class_ref, "onEventResolutionChanged", "(II)V");
			// Argument order must follow "(II)V": for OnEventResolutionChanged(1280, 720),
			// __args[0] holds 1280 and __args[1] holds 720.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onEventResolutionChanged_II, __args);
		}

		static Delegate cb_onEventStatsReport_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCStatsReport_;
#pragma warning disable 0169
		static Delegate GetOnEventStatsReport_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCStatsReport_Handler ()
		{
			if (cb_onEventStatsReport_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCStatsReport_ == null)
				cb_onEventStatsReport_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCStatsReport_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnEventStatsReport_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCStatsReport_);
			return cb_onEventStatsReport_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCStatsReport_;
		}

		/// <summary>
		/// The stats report argument is wrapped with DoNotTransfer, so the managed peer does not
		/// take over the Java reference.
		/// </summary>
		static void n_OnEventStatsReport_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCStatsReport_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCStatsReport p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCStatsReport> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnEventStatsReport (p0);
		}
#pragma warning restore 0169

		IntPtr id_onEventStatsReport_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCStatsReport_;
		public unsafe void OnEventStatsReport (global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCStatsReport p0)
		{
			if (id_onEventStatsReport_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCStatsReport_ == IntPtr.Zero)
				id_onEventStatsReport_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCStatsReport_ = JNIEnv.GetMethodID (class_ref, "onEventStatsReport", "(Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCStatsReport;)V");
			JValue* __args = stackalloc JValue [1];
			// As with ConnectionState, a null report is sent as a null Java reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onEventStatsReport_Lcom_tencent_brinodor_lebwebrtcsdk_LEBWebRTCStatsReport_, __args);
		}

	}
}
