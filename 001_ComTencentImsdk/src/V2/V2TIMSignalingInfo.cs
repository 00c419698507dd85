using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Tencent.Imsdk.V2 {


	/// <summary>
	/// Binds the existing Java class at the registered JNI path to this managed type.
	/// DoNotGenerateAcw stops a Java callable wrapper from being emitted for it, so Java-side
	/// construction and calls land on the Java class itself. Each bound member below pairs a
	/// managed accessor that calls into Java with a static callback that lets Java calls reach
	/// managed overrides.
	/// </summary>
	[Register ("com/tencent/imsdk/v2/V2TIMSignalingInfo", DoNotGenerateAcw=true)]
	public class V2TIMSignalingInfo : global::Java.Lang.Object {

		/// <summary>
		/// Action-type codes as Java defines them: invite is 1, cancel 2, accept 3, reject 4 and
		/// timeout 5. They are compile-time constants, so callers compare the integer from
		/// ActionType against them and no JNI lookup is made.
		/// </summary>
		[Register ("SIGNALING_ACTION_TYPE_ACCEPT_INVITE")]
		public const int SignalingActionTypeAcceptInvite = 3;

		[Register ("SIGNALING_ACTION_TYPE_CANCEL_INVITE")]
		public const int SignalingActionTypeCancelInvite = 2;

		[Register ("SIGNALING_ACTION_TYPE_INVITE")]
		public const int SignalingActionTypeInvite = 1;

		[Register ("SIGNALING_ACTION_TYPE_INVITE_TIMEOUT")]
		public const int SignalingActionTypeInviteTimeout = 5;

		[Register ("SIGNALING_ACTION_TYPE_REJECT_INVITE")]
		public const int SignalingActionTypeRejectInvite = 4;

		/// <summary>
		/// Raw JNI class handle taken from the shared peer-members cache, for code that needs the
		/// jclass directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the shared member cache, which resolves and caches the JNI method IDs
		/// used by every accessor here.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base object which Java class and managed type
		/// this binding stands for. The runtime uses them to route calls when the instance is a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java instance that already exists, for example when a
		/// callback below looks up the managed peer. The transfer flag decides whether this wrapper
		/// takes over the incoming reference.
		/// </summary>
		protected V2TIMSignalingInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java instance through the no-argument Java constructor and ties it to this
		/// managed object.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe V2TIMSignalingInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java-side construction of a managed subclass created
			// this peer first. Creating a second Java object here would orphan it, so the method
			// returns early.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing GetType() lets a managed subclass get its own Java class instantiated rather
			// than always the base class.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// TransferLocalRef lets this object take over the local reference from the creation
			// step, so the caller must not delete it.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object that was allocated, and must come after
			// SetHandle because it needs this peer's handle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the getActionType callback. Each cb_ field below is filled on first
		/// request and reused afterwards, so a delegate is built at most once per path that reads a
		/// still-null field.
		/// </summary>
		static Delegate? cb_getActionType;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls handlers like this one, named in the Register attribute, when it
		/// registers native methods for a managed subclass that overrides the member.
		/// </summary>
		static Delegate GetGetActionTypeHandler ()
		{
			if (cb_getActionType is null)
				cb_getActionType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetActionType);
			return cb_getActionType;
		}

		/// <summary>
		/// Entry point when Java calls getActionType on an object whose managed type overrides
		/// ActionType. It finds the managed peer and reads the virtual property, so the override's
		/// value goes back to Java.
		/// </summary>
		static int n_GetActionType (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this-reference belongs to the JNI caller's frame and must
			// not be deleted here. The null-forgiving operator assumes a managed peer exists for
			// the handle.
			return global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ActionType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only in managed code; the matching write path is the protected SetActionType method
		/// further down.
		/// </summary>
		public virtual unsafe int ActionType {
			[Register ("getActionType", "()I", "GetGetActionTypeHandler")]
			get {
				// The ID is the Java method name followed by its JNI signature, and the member
				// cache uses it to find and cache the method ID.
				const string __id = "getActionType.()I";
			try {
				// Virtual invocation, so an override in a Java subclass is the one that runs.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
			}
		}

		static Delegate? cb_getBusinessID;
#pragma warning disable 0169
		static Delegate GetGetBusinessIDHandler ()
		{
			if (cb_getBusinessID is null)
				cb_getBusinessID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBusinessID);
			return cb_getBusinessID;
		}

		/// <summary>
		/// Java-to-managed bridge for getBusinessID; it reads the protected property, so a managed
		/// override's getter is what Java sees.
		/// </summary>
		static int n_GetBusinessID (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.BusinessID;
		}
#pragma warning restore 0169

		static Delegate? cb_setBusinessID_I;
#pragma warning disable 0169
		static Delegate GetSetBusinessID_IHandler ()
		{
			if (cb_setBusinessID_I is null)
				cb_setBusinessID_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBusinessID_I);
			return cb_setBusinessID_I;
		}

		/// <summary>
		/// Java-to-managed bridge for setBusinessID; it assigns the property, which runs a managed
		/// override's setter if one exists.
		/// </summary>
		static void n_SetBusinessID_I (IntPtr jnienv, IntPtr native__this, int businessID)
		{
			global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.BusinessID = businessID;
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so only subclasses can read or change it. The getter and setter are
		/// registered separately and each has its own callback handler.
		/// </summary>
		protected virtual unsafe int BusinessID {
			[Register ("getBusinessID", "()I", "GetGetBusinessIDHandler")]
			get {
				const string __id = "getBusinessID.()I";
			try {
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
			}
			[Register ("setBusinessID", "(I)V", "GetSetBusinessID_IHandler")]
			set {
				const string __id = "setBusinessID.(I)V";
				// One stack-allocated slot holds the single int argument. It needs no cleanup,
				// unlike the string and list setters, which allocate JNI references.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
			}
		}

		static Delegate? cb_getData;
#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData is null)
				cb_getData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Turns the managed Data value into a new Java string reference and returns it to the Java
		/// caller, which owns it from then on.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Data);
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable, because the Java getter may return a null string.
		/// </summary>
		public virtual unsafe string? Data {
			[Register ("getData", "()Ljava/lang/String;", "GetGetDataHandler")]
			get {
				const string __id = "getData.()Ljava/lang/String;";
			try {
				// The call returns a JNI local reference to the Java string.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the characters into a managed string and, under TransferLocalRef, deletes
				// the local reference, so repeated reads don't fill the JNI local reference table.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// GroupID and InviteID below follow the same string-getter pattern as Data.
		/// </summary>
		static Delegate? cb_getGroupID;
#pragma warning disable 0169
		static Delegate GetGetGroupIDHandler ()
		{
			if (cb_getGroupID is null)
				cb_getGroupID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroupID);
			return cb_getGroupID;
		}

		/// <summary>
		/// Java-to-managed bridge for getGroupID; a managed override's value is converted to a Java
		/// string here.
		/// </summary>
		static IntPtr n_GetGroupID (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GroupID);
		}
#pragma warning restore 0169

		public virtual unsafe string? GroupID {
			[Register ("getGroupID", "()Ljava/lang/String;", "GetGetGroupIDHandler")]
			get {
				const string __id = "getGroupID.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// Delegate cache for the getInviteID callback.
		/// </summary>
		static Delegate? cb_getInviteID;
#pragma warning disable 0169
		static Delegate GetGetInviteIDHandler ()
		{
			if (cb_getInviteID is null)
				cb_getInviteID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInviteID);
			return cb_getInviteID;
		}

		static IntPtr n_GetInviteID (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.InviteID);
		}
#pragma warning restore 0169

		public virtual unsafe string? InviteID {
			[Register ("getInviteID", "()Ljava/lang/String;", "GetGetInviteIDHandler")]
			get {
				const string __id = "getInviteID.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// Delegate cache for the getInviteeList callback.
		/// </summary>
		static Delegate? cb_getInviteeList;
#pragma warning disable 0169
		static Delegate GetGetInviteeListHandler ()
		{
			if (cb_getInviteeList is null)
				cb_getInviteeList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInviteeList);
			return cb_getInviteeList;
		}

		/// <summary>
		/// Java-to-managed bridge for getInviteeList. It converts the managed list that a possible
		/// override returns into a local Java list reference for the caller.
		/// </summary>
		static IntPtr n_GetInviteeList (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.InviteeList);
		}
#pragma warning restore 0169

		/// <summary>
		/// Exposes the Java java.util.List of strings as a managed IList&lt;string&gt;, or null
		/// when Java returns null.
		/// </summary>
		public unsafe virtual global::System.Collections.Generic.IList<string>? InviteeList {
			[Register ("getInviteeList", "()Ljava/util/List;", "GetGetInviteeListHandler")]
			get {
				const string __id = "getInviteeList.()Ljava/util/List;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference to the list conversion, so this
				// getter does not delete it.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// Inviter follows the same string-getter pattern as Data.
		/// </summary>
		static Delegate? cb_getInviter;
#pragma warning disable 0169
		static Delegate GetGetInviterHandler ()
		{
			if (cb_getInviter is null)
				cb_getInviter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInviter);
			return cb_getInviter;
		}

		static IntPtr n_GetInviter (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Inviter);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed view of the Java inviter string.
		/// </summary>
		public virtual unsafe string? Inviter {
			[Register ("getInviter", "()Ljava/lang/String;", "GetGetInviterHandler")]
			get {
				const string __id = "getInviter.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// Delegate cache for the getTimeout callback.
		/// </summary>
		static Delegate? cb_getTimeout;
#pragma warning disable 0169
		static Delegate GetGetTimeoutHandler ()
		{
			if (cb_getTimeout is null)
				cb_getTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTimeout);
			return cb_getTimeout;
		}

		static int n_GetTimeout (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Timeout;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only in managed code; it is written through the protected SetTimeout method.
		/// </summary>
		public virtual unsafe int Timeout {
			[Register ("getTimeout", "()I", "GetGetTimeoutHandler")]
			get {
				const string __id = "getTimeout.()I";
			try {
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
			}
		}

		/// <summary>
		/// Delegate cache for the setActionType callback.
		/// </summary>
		static Delegate? cb_setActionType_I;
#pragma warning disable 0169
		static Delegate GetSetActionType_IHandler ()
		{
			if (cb_setActionType_I is null)
				cb_setActionType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetActionType_I);
			return cb_setActionType_I;
		}

		/// <summary>
		/// Java-to-managed bridge for setActionType; the int comes across unchanged and goes to the
		/// virtual SetActionType.
		/// </summary>
		static void n_SetActionType_I (IntPtr jnienv, IntPtr native__this, int actionType)
		{
			global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetActionType (actionType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected writer that pairs with the public ActionType getter. The values are meant to
		/// be the SignalingActionType constants above, although the method itself passes any int to
		/// Java without checking it.
		/// </summary>
		[Register ("setActionType", "(I)V", "GetSetActionType_IHandler")]
		protected virtual unsafe void SetActionType (int actionType)
		{
			const string __id = "setActionType.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (actionType);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the setData callback.
		/// </summary>
		static Delegate? cb_setData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetData_Ljava_lang_String_Handler ()
		{
			if (cb_setData_Ljava_lang_String_ is null)
				cb_setData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetData_Ljava_lang_String_);
			return cb_setData_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed bridge for setData. It converts the Java string argument and calls the
		/// virtual SetData.
		/// </summary>
		static void n_SetData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the argument reference belongs to the JNI caller's frame.
			// Deleting it here would break the caller.
			string? data = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer);
			__this.SetData (data);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a managed string to the Java setter. The string and list setters below use the
		/// same create, call and release steps.
		/// </summary>
		[Register ("setData", "(Ljava/lang/String;)V", "GetSetData_Ljava_lang_String_Handler")]
		protected virtual unsafe void SetData (string? data)
		{
			const string __id = "setData.(Ljava/lang/String;)V";
			// Makes a new Java string local reference, which this method owns until the finally
			// block.
			IntPtr native_data = JNIEnv.NewString (data);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_data);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local reference even if the Java call throws, so references don't
				// build up in the limited JNI local table.
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Delegate cache for the setGroupID callback.
		/// </summary>
		static Delegate? cb_setGroupID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetGroupID_Ljava_lang_String_Handler ()
		{
			if (cb_setGroupID_Ljava_lang_String_ is null)
				cb_setGroupID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGroupID_Ljava_lang_String_);
			return cb_setGroupID_Ljava_lang_String_;
		}

		static void n_SetGroupID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_groupID)
		{
			var __this = global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? groupID = JNIEnv.GetString (native_groupID, JniHandleOwnership.DoNotTransfer);
			__this.SetGroupID (groupID);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected setter for GroupID; it creates and releases its Java string in the same way as
		/// SetData.
		/// </summary>
		[Register ("setGroupID", "(Ljava/lang/String;)V", "GetSetGroupID_Ljava_lang_String_Handler")]
		protected virtual unsafe void SetGroupID (string? groupID)
		{
			const string __id = "setGroupID.(Ljava/lang/String;)V";
			IntPtr native_groupID = JNIEnv.NewString (groupID);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_groupID);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_groupID);
			}
		}

		/// <summary>
		/// Delegate cache for the setInviteID callback.
		/// </summary>
		static Delegate? cb_setInviteID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetInviteID_Ljava_lang_String_Handler ()
		{
			if (cb_setInviteID_Ljava_lang_String_ is null)
				cb_setInviteID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInviteID_Ljava_lang_String_);
			return cb_setInviteID_Ljava_lang_String_;
		}

		static void n_SetInviteID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inviteID)
		{
			var __this = global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? inviteID = JNIEnv.GetString (native_inviteID, JniHandleOwnership.DoNotTransfer);
			__this.SetInviteID (inviteID);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected setter for InviteID; it creates and releases its Java string in the same way
		/// as SetData.
		/// </summary>
		[Register ("setInviteID", "(Ljava/lang/String;)V", "GetSetInviteID_Ljava_lang_String_Handler")]
		protected virtual unsafe void SetInviteID (string? inviteID)
		{
			const string __id = "setInviteID.(Ljava/lang/String;)V";
			IntPtr native_inviteID = JNIEnv.NewString (inviteID);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_inviteID);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_inviteID);
			}
		}

		/// <summary>
		/// Delegate cache for the setInviteeList callback.
		/// </summary>
		static Delegate? cb_setInviteeList_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetInviteeList_Ljava_util_List_Handler ()
		{
			if (cb_setInviteeList_Ljava_util_List_ is null)
				cb_setInviteeList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInviteeList_Ljava_util_List_);
			return cb_setInviteeList_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed bridge for setInviteeList. The incoming java.util.List is wrapped as a
		/// managed IList and passed to the virtual SetInviteeList.
		/// </summary>
		static void n_SetInviteeList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inviteeList)
		{
			var __this = global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the list reference is still owned by the JNI caller.
			global::System.Collections.Generic.IList<string>? inviteeList = global::Android.Runtime.JavaList<string>.FromJniHandle (native_inviteeList, JniHandleOwnership.DoNotTransfer);
			__this.SetInviteeList (inviteeList);
		}
#pragma warning restore 0169

		/// <summary>
		/// Converts the managed list to a Java list and passes it to the Java setter.
		/// </summary>
		[Register ("setInviteeList", "(Ljava/util/List;)V", "GetSetInviteeList_Ljava_util_List_Handler")]
		protected virtual unsafe void SetInviteeList (global::System.Collections.Generic.IList<string>? inviteeList)
		{
			const string __id = "setInviteeList.(Ljava/util/List;)V";
			// Yields a local Java list reference that this method must release.
			IntPtr native_inviteeList = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (inviteeList);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_inviteeList);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the local list reference whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_inviteeList);
				// Keeps the managed list reachable until the Java call has returned. If its Java
				// peer were collected mid-call, the Java side could see a dead object.
				global::System.GC.KeepAlive (inviteeList);
			}
		}

		/// <summary>
		/// Delegate cache for the setInviter callback.
		/// </summary>
		static Delegate? cb_setInviter_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetInviter_Ljava_lang_String_Handler ()
		{
			if (cb_setInviter_Ljava_lang_String_ is null)
				cb_setInviter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInviter_Ljava_lang_String_);
			return cb_setInviter_Ljava_lang_String_;
		}

		static void n_SetInviter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inviter)
		{
			var __this = global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? inviter = JNIEnv.GetString (native_inviter, JniHandleOwnership.DoNotTransfer);
			__this.SetInviter (inviter);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected setter for Inviter; it creates and releases its Java string in the same way as
		/// SetData.
		/// </summary>
		[Register ("setInviter", "(Ljava/lang/String;)V", "GetSetInviter_Ljava_lang_String_Handler")]
		protected virtual unsafe void SetInviter (string? inviter)
		{
			const string __id = "setInviter.(Ljava/lang/String;)V";
			IntPtr native_inviter = JNIEnv.NewString (inviter);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_inviter);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_inviter);
			}
		}

		/// <summary>
		/// Delegate cache for the setTimeout callback.
		/// </summary>
		static Delegate? cb_setTimeout_I;
#pragma warning disable 0169
		static Delegate GetSetTimeout_IHandler ()
		{
			if (cb_setTimeout_I is null)
				cb_setTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTimeout_I);
			return cb_setTimeout_I;
		}

		static void n_SetTimeout_I (IntPtr jnienv, IntPtr native__this, int timeout)
		{
			global::Java.Lang.Object.GetObject<V2TIMSignalingInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetTimeout (timeout);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected writer for the int read by Timeout; the value is passed to Java unchanged,
		/// with no range check here.
		/// </summary>
		[Register ("setTimeout", "(I)V", "GetSetTimeout_IHandler")]
		protected virtual unsafe void SetTimeout (int timeout)
		{
			const string __id = "setTimeout.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (timeout);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Shared per-type cache of the Java class reference and method IDs, keyed by the JNI class
		/// name. Every accessor, constructor and threshold property above goes through this one
		/// instance.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/tencent/imsdk/v2/V2TIMSignalingInfo", typeof (V2TIMSignalingInfo));
	}
}
