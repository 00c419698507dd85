/*
 * Lets C# code call a Java helper class through JNI, and lets Java call back into C# overrides of
 * its methods. Each public method of UMProcessDBHelper looks up its Java method by a
 * "name.signature" key in the shared _members table and packs its arguments into a stack-allocated
 * JniArgumentValue array. Strings and lists are first turned into JNI local references, which are
 * released in a finally block after the call; existing Java objects are passed by handle and kept
 * alive with GC.KeepAlive. For each virtual method, a lazily cached static delegate sends calls
 * from Java into an n_ method, which rebuilds managed arguments and calls the C# virtual method.
 * The _JniMarshal_ delegate types give the native shapes of those callbacks, and the interfaces at
 * the end declare Java callback contracts whose invoker types are named in their Register
 * attributes.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.Analytics.Process {

	/// <summary>
	/// Binds this type to the existing Java class of the same JNI name. DoNotGenerateAcw tells the
	/// Android build not to emit a Java wrapper class for it, because the Java class already exists
	/// in the bound library.
	/// </summary>
	[global::Android.Runtime.Register ("com/umeng/analytics/process/UMProcessDBHelper", DoNotGenerateAcw=true)]
	public class UMProcessDBHelper : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class reference for the Java class and caches the method IDs looked up by
		/// the "name.signature" keys below. Every instance and static call in this class goes
		/// through this one object, so the Java class lookup is paid once per type rather than per
		/// call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/analytics/process/UMProcessDBHelper", typeof (UMProcessDBHelper));

		/// <summary>
		/// Raw JNI handle of the Java class. It uses `new` to hide the base class member of the
		/// same name, so code that needs this class's handle must reach it through this type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this type's member table, so lookups resolve against this Java class
		/// rather than the base java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell an instance of exactly this class
		/// apart from a managed subclass when it chooses how to dispatch a Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UMProcessDBHelper); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; `transfer` says whether
		/// the wrapper takes over the JNI reference. No public constructor is declared, so C# code
		/// gets instances from GetInstance.
		/// </summary>
		protected UMProcessDBHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate for createDBByProcess. It stays null until the handler below is
		/// first asked for it.
		/// </summary>
		static Delegate cb_createDBByProcess_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the handler in the Register attribute on CreateDBByProcess. The runtime calls
		/// it when it registers native methods for a Java subclass, so a C# override can receive
		/// calls made from Java. The delegate is built once through JNINativeWrapper.CreateDelegate
		/// and reused on every later request.
		/// </summary>
		static Delegate GetCreateDBByProcess_Ljava_lang_String_Handler ()
		{
			if (cb_createDBByProcess_Ljava_lang_String_ == null)
				cb_createDBByProcess_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CreateDBByProcess_Ljava_lang_String_);
			return cb_createDBByProcess_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls createDBByProcess on an object backed by a managed subclass. It
		/// finds the managed peer for native__this, reads the Java string into a C# string, and
		/// calls the virtual method so the override runs. DoNotTransfer is used because the JNI
		/// caller still owns these local references.
		/// </summary>
		static void n_CreateDBByProcess_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Analytics.Process.UMProcessDBHelper __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Analytics.Process.UMProcessDBHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CreateDBByProcess (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.analytics.process']/class[@name='UMProcessDBHelper']/method[@name='createDBByProcess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("createDBByProcess", "(Ljava/lang/String;)V", "GetCreateDBByProcess_Ljava_lang_String_Handler")]
		public virtual unsafe void CreateDBByProcess (string? p0)
		{
			// Lookup key made of the Java method name and its JNI signature: one java.lang.String
			// parameter and a void (V) return.
			const string __id = "createDBByProcess.(Ljava/lang/String;)V";
			// Creates a Java string as a JNI local reference. It is freed in the finally block
			// below whether or not the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One slot per Java parameter. The array lives only in this stack frame, so
				// nothing has to be freed for it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Invokes the method with virtual dispatch, so an override in a Java subclass is
				// the one that runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the local reference here keeps repeated calls from filling the JNI
				// local reference table when no Java frame returns between them.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for deleteMainProcessEventDatasByIds. It is null until the
		/// handler below first runs.
		/// </summary>
		static Delegate cb_deleteMainProcessEventDatasByIds_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute on DeleteMainProcessEventDatasByIds. It creates
		/// the marshalling delegate once and returns the cached one afterward.
		/// </summary>
		static Delegate GetDeleteMainProcessEventDatasByIds_Ljava_util_List_Handler ()
		{
			if (cb_deleteMainProcessEventDatasByIds_Ljava_util_List_ == null)
				cb_deleteMainProcessEventDatasByIds_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeleteMainProcessEventDatasByIds_Ljava_util_List_);
			return cb_deleteMainProcessEventDatasByIds_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-C# entry point. It gets the managed peer and presents the incoming
		/// java.util.List as an IList of Java Integer, then calls the virtual method.
		/// </summary>
		static void n_DeleteMainProcessEventDatasByIds_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Analytics.Process.UMProcessDBHelper __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Analytics.Process.UMProcessDBHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Presents the Java list as a C# IList without taking ownership of the caller's
			// reference (DoNotTransfer).
			global::System.Collections.Generic.IList<global::Java.Lang.Integer?>? p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer?>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteMainProcessEventDatasByIds (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.analytics.process']/class[@name='UMProcessDBHelper']/method[@name='deleteMainProcessEventDatasByIds' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("deleteMainProcessEventDatasByIds", "(Ljava/util/List;)V", "GetDeleteMainProcessEventDatasByIds_Ljava_util_List_Handler")]
		public virtual unsafe void DeleteMainProcessEventDatasByIds (global::System.Collections.Generic.IList<global::Java.Lang.Integer?>? p0)
		{
			// JNI signature: one java.util.List parameter and a void return. At run time the
			// element type is not checked on the Java side.
			const string __id = "deleteMainProcessEventDatasByIds.(Ljava/util/List;)V";
			// Gets a JNI local reference for p0 as a java.util.List. The reference is deleted in
			// the finally block.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer?>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps the managed list reachable until the Java call has returned, so it cannot
				// be collected while Java may still use its handle.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.analytics.process']/class[@name='UMProcessDBHelper']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/umeng/analytics/process/UMProcessDBHelper;", "")]
		public static unsafe global::Com.Umeng.Analytics.Process.UMProcessDBHelper? GetInstance (global::Android.Content.Context? p0)
		{
			// Static lookup key: takes an android.content.Context and returns this class. The
			// empty handler string in the Register attribute means this method has no Java-to-C#
			// callback, and being static it cannot be overridden.
			const string __id = "getInstance.(Landroid/content/Context;)Lcom/umeng/analytics/process/UMProcessDBHelper;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Context is sent as IntPtr.Zero, which Java sees as null. Otherwise the
				// cast to Java.Lang.Object gives access to the existing handle, so no new
				// reference is created.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the static Java method through the class reference. No instance is needed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// manages it. The runtime reuses an already registered managed peer for that Java
				// object, or builds one through the protected (IntPtr, JniHandleOwnership)
				// constructor.
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Analytics.Process.UMProcessDBHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Context wrapper alive until the call ends, because only its raw handle
				// was passed to Java.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for insertEvents, which uses the two-reference, void-return
		/// shape _JniMarshal_PPLL_V.
		/// </summary>
		static Delegate cb_insertEvents_Ljava_lang_String_Lorg_json_JSONArray_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute on InsertEvents. It creates the delegate on
		/// first request and then returns the cached instance.
		/// </summary>
		static Delegate GetInsertEvents_Ljava_lang_String_Lorg_json_JSONArray_Handler ()
		{
			if (cb_insertEvents_Ljava_lang_String_Lorg_json_JSONArray_ == null)
				cb_insertEvents_Ljava_lang_String_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InsertEvents_Ljava_lang_String_Lorg_json_JSONArray_);
			return cb_insertEvents_Ljava_lang_String_Lorg_json_JSONArray_;
		}

		/// <summary>
		/// Java-to-C# entry point. It wraps the string and the org.json.JSONArray without taking
		/// ownership, then calls the virtual InsertEvents so a managed override receives both.
		/// </summary>
		static void n_InsertEvents_Ljava_lang_String_Lorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Analytics.Process.UMProcessDBHelper __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Analytics.Process.UMProcessDBHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The JSONArray arrives as an object reference. GetObject reuses or creates its
			// managed wrapper, and DoNotTransfer leaves the reference with the caller.
			global::Org.Json.JSONArray? p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.InsertEvents (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.analytics.process']/class[@name='UMProcessDBHelper']/method[@name='insertEvents' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONArray']]"
		[Register ("insertEvents", "(Ljava/lang/String;Lorg/json/JSONArray;)V", "GetInsertEvents_Ljava_lang_String_Lorg_json_JSONArray_Handler")]
		public virtual unsafe void InsertEvents (string? p0, global::Org.Json.JSONArray? p1)
		{
			// JNI signature: a String and an org.json.JSONArray, with a void return.
			const string __id = "insertEvents.(Ljava/lang/String;Lorg/json/JSONArray;)V";
			// Only the string gets a new local reference. The JSONArray below is passed by its
			// existing handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null JSONArray becomes IntPtr.Zero, that is Java null. Otherwise its current
				// handle is passed directly.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Two cleanup steps are needed: delete the string reference this method created,
				// and keep p1 alive because its handle was borrowed. p0 needs no KeepAlive because
				// Java received a separate string.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached callback delegate for insertEventsInSubProcess. It has the same native shape as
		/// insertEvents.
		/// </summary>
		static Delegate cb_insertEventsInSubProcess_Ljava_lang_String_Lorg_json_JSONArray_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute on InsertEventsInSubProcess. It creates the
		/// delegate once and caches it in the static field above.
		/// </summary>
		static Delegate GetInsertEventsInSubProcess_Ljava_lang_String_Lorg_json_JSONArray_Handler ()
		{
			if (cb_insertEventsInSubProcess_Ljava_lang_String_Lorg_json_JSONArray_ == null)
				cb_insertEventsInSubProcess_Ljava_lang_String_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InsertEventsInSubProcess_Ljava_lang_String_Lorg_json_JSONArray_);
			return cb_insertEventsInSubProcess_Ljava_lang_String_Lorg_json_JSONArray_;
		}

		/// <summary>
		/// Java-to-C# entry point. It rebuilds the string and JSONArray arguments exactly as the
		/// insertEvents path does, then dispatches to the virtual method.
		/// </summary>
		static void n_InsertEventsInSubProcess_Ljava_lang_String_Lorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Analytics.Process.UMProcessDBHelper __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Analytics.Process.UMProcessDBHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONArray? p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.InsertEventsInSubProcess (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.analytics.process']/class[@name='UMProcessDBHelper']/method[@name='insertEventsInSubProcess' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONArray']]"
		[Register ("insertEventsInSubProcess", "(Ljava/lang/String;Lorg/json/JSONArray;)V", "GetInsertEventsInSubProcess_Ljava_lang_String_Lorg_json_JSONArray_Handler")]
		public virtual unsafe void InsertEventsInSubProcess (string? p0, global::Org.Json.JSONArray? p1)
		{
			// Same JNI signature as insertEvents. Only the method name in the key differs, so the
			// two calls resolve to separate cached method IDs.
			const string __id = "insertEventsInSubProcess.(Ljava/lang/String;Lorg/json/JSONArray;)V";
			// New local string reference, released in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null p1 is passed as Java null. Otherwise the existing handle is borrowed, and
				// p1 is kept alive until the call returns.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the created string reference and keeps the borrowed JSONArray reachable
				// past the Java call.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached callback delegate for the parameterless processDBToMain.
		/// </summary>
		static Delegate cb_processDBToMain;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute on ProcessDBToMain. It uses the _JniMarshal_PP_V
		/// shape, which has only the env and instance arguments.
		/// </summary>
		static Delegate GetProcessDBToMainHandler ()
		{
			if (cb_processDBToMain == null)
				cb_processDBToMain = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ProcessDBToMain);
			return cb_processDBToMain;
		}

		/// <summary>
		/// Java-to-C# entry point with no arguments to convert. It only resolves the managed peer
		/// and calls the virtual method.
		/// </summary>
		static void n_ProcessDBToMain (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Analytics.Process.UMProcessDBHelper __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Analytics.Process.UMProcessDBHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessDBToMain ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.analytics.process']/class[@name='UMProcessDBHelper']/method[@name='processDBToMain' and count(parameter)=0]"
		[Register ("processDBToMain", "()V", "GetProcessDBToMainHandler")]
		public virtual unsafe void ProcessDBToMain ()
		{
			// JNI signature with no parameters and a void return.
			const string __id = "processDBToMain.()V";
			// With no parameters there is no argument array, so null is passed and there is
			// nothing to clean up.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached callback delegate for readMainEvents, which takes a long and a list and returns
		/// an object (_JniMarshal_PPJL_L).
		/// </summary>
		static Delegate cb_readMainEvents_JLjava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute on ReadMainEvents. It creates the delegate once
		/// and then returns the cached one.
		/// </summary>
		static Delegate GetReadMainEvents_JLjava_util_List_Handler ()
		{
			if (cb_readMainEvents_JLjava_util_List_ == null)
				cb_readMainEvents_JLjava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJL_L) n_ReadMainEvents_JLjava_util_List_);
			return cb_readMainEvents_JLjava_util_List_;
		}

		/// <summary>
		/// Java-to-C# entry point that returns a value. The long arrives as a plain primitive,
		/// while the list is wrapped without taking ownership. The JSONObject returned by the
		/// override is turned into a new local reference for the Java caller.
		/// </summary>
		static IntPtr n_ReadMainEvents_JLjava_util_List_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Umeng.Analytics.Process.UMProcessDBHelper __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Analytics.Process.UMProcessDBHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Java.Lang.Integer?>? p1 = global::Android.Runtime.JavaList<global::Java.Lang.Integer?>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject? __ret = __this.ReadMainEvents (p0, p1);
			// Java receives this local reference as the return value of the native method.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.analytics.process']/class[@name='UMProcessDBHelper']/method[@name='readMainEvents' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.util.List']]"
		[Register ("readMainEvents", "(JLjava/util/List;)Lorg/json/JSONObject;", "GetReadMainEvents_JLjava_util_List_Handler")]
		public virtual unsafe global::Org.Json.JSONObject? ReadMainEvents (long p0, global::System.Collections.Generic.IList<global::Java.Lang.Integer?>? p1)
		{
			// JNI signature: J is a Java long, followed by a java.util.List; the method returns an
			// org.json.JSONObject.
			const string __id = "readMainEvents.(JLjava/util/List;)Lorg/json/JSONObject;";
			// Local reference for the list argument, released in the finally block.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Java.Lang.Integer?>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The long is stored by value in the argument slot, so it needs no reference
				// handling.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Returns a JniObjectReference for the Java result, which may be null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper takes ownership of the returned local reference. A Java null result
				// gives a null JSONObject.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Deletes the list reference created above and keeps p1 reachable until after the
				// Java call.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached callback delegate for readVersionInfoFromColumId, which has one object argument
		/// and an object return (_JniMarshal_PPL_L).
		/// </summary>
		static Delegate cb_readVersionInfoFromColumId_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute on ReadVersionInfoFromColumId. It creates the
		/// delegate lazily and reuses it on later calls.
		/// </summary>
		static Delegate GetReadVersionInfoFromColumId_Ljava_lang_Integer_Handler ()
		{
			if (cb_readVersionInfoFromColumId_Ljava_lang_Integer_ == null)
				cb_readVersionInfoFromColumId_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ReadVersionInfoFromColumId_Ljava_lang_Integer_);
			return cb_readVersionInfoFromColumId_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Java-to-C# entry point. It wraps the boxed java.lang.Integer argument, calls the
		/// override, and returns its JSONObject to Java as a new local reference.
		/// </summary>
		static IntPtr n_ReadVersionInfoFromColumId_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Analytics.Process.UMProcessDBHelper __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Analytics.Process.UMProcessDBHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The parameter is a boxed Integer object, not a primitive int, so it is obtained as a
			// wrapper and may be null.
			global::Java.Lang.Integer? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject? __ret = __this.ReadVersionInfoFromColumId (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.analytics.process']/class[@name='UMProcessDBHelper']/method[@name='readVersionInfoFromColumId' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("readVersionInfoFromColumId", "(Ljava/lang/Integer;)Lorg/json/JSONObject;", "GetReadVersionInfoFromColumId_Ljava_lang_Integer_Handler")]
		public virtual unsafe global::Org.Json.JSONObject? ReadVersionInfoFromColumId (global::Java.Lang.Integer? p0)
		{
			// The signature takes Ljava/lang/Integer; (a boxed object) rather than I, which is why
			// the value is passed as a handle below.
			const string __id = "readVersionInfoFromColumId.(Ljava/lang/Integer;)Lorg/json/JSONObject;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 reaches Java as null. Otherwise the Integer wrapper's existing handle
				// is borrowed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result wrapper takes over the returned local reference. A Java null becomes
				// a null JSONObject.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only a borrowed handle was passed, so there is no reference to delete. Keeping
				// p0 alive is the only cleanup.
				GC.KeepAlive (p0);
			}
		}

	}
}

internal delegate void _JniMarshal_PPILL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2);
internal delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
/// <summary>
/// Shape used for readMainEvents above: a long and a reference in, a reference out.
/// </summary>
internal delegate IntPtr _JniMarshal_PPJL_L (IntPtr jnienv, IntPtr klass, long p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPJ_L (IntPtr jnienv, IntPtr klass, long p0);
internal delegate void _JniMarshal_PPJ_V (IntPtr jnienv, IntPtr klass, long p0);
internal delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
/// <summary>
/// Shape (reference, int) returning bool, the same layout as the `(Ljava/io/File;I)Z` signature of
/// onFileLock declared below.
/// </summary>
internal delegate bool _JniMarshal_PPLI_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
internal delegate void _JniMarshal_PPLLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2);
internal delegate IntPtr _JniMarshal_PPLLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
/// <summary>
/// Shape used by both insertEvents and insertEventsInSubProcess: two references in, void out.
/// </summary>
internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate bool _JniMarshal_PPLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
/// <summary>
/// Shape used for readVersionInfoFromColumId: one reference in, one reference out.
/// </summary>
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// Shape shared by createDBByProcess and deleteMainProcessEventDatasByIds. A String and a List both
/// cross JNI as a single object reference.
/// </summary>
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate bool _JniMarshal_PPZ_Z (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
/// <summary>
/// Shape used for processDBToMain: no arguments beyond env and instance, and a void return.
/// </summary>
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);

namespace Com.Umeng.Cconfig.Listener {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.cconfig.listener']/interface[@name='OnConfigStatusChangedListener']"
	[Register ("com/umeng/cconfig/listener/OnConfigStatusChangedListener", "", "Com.Umeng.Cconfig.Listener.IOnConfigStatusChangedListenerInvoker")]
	public interface IOnConfigStatusChangedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.cconfig.listener']/interface[@name='OnConfigStatusChangedListener']/method[@name='onActiveComplete' and count(parameter)=0]"
		[Register ("onActiveComplete", "()V", "GetOnActiveCompleteHandler:Com.Umeng.Cconfig.Listener.IOnConfigStatusChangedListenerInvoker, UMeng.Binding.Android")]
		void OnActiveComplete ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.cconfig.listener']/interface[@name='OnConfigStatusChangedListener']/method[@name='onFetchComplete' and count(parameter)=0]"
		[Register ("onFetchComplete", "()V", "GetOnFetchCompleteHandler:Com.Umeng.Cconfig.Listener.IOnConfigStatusChangedListenerInvoker, UMeng.Binding.Android")]
		void OnFetchComplete ();

	}
}

namespace Com.Umeng.Common {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.common']/interface[@name='ISysListener']"
	[Register ("com/umeng/common/ISysListener", "", "Com.Umeng.Common.ISysListenerInvoker")]
	public interface ISysListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.common']/interface[@name='ISysListener']/method[@name='onAppPause' and count(parameter)=0]"
		[Register ("onAppPause", "()V", "GetOnAppPauseHandler:Com.Umeng.Common.ISysListenerInvoker, UMeng.Binding.Android")]
		void OnAppPause ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.common']/interface[@name='ISysListener']/method[@name='onAppResume' and count(parameter)=0]"
		[Register ("onAppResume", "()V", "GetOnAppResumeHandler:Com.Umeng.Common.ISysListenerInvoker, UMeng.Binding.Android")]
		void OnAppResume ();

	}
}

namespace Com.Umeng.Commonsdk.Debug {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.commonsdk.debug']/interface[@name='UInterface']"
	[Register ("com/umeng/commonsdk/debug/UInterface", "", "Com.Umeng.Commonsdk.Debug.IUInterfaceInvoker")]
	public interface IUInterface : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.debug']/interface[@name='UInterface']/method[@name='log' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("log", "(Ljava/lang/String;Ljava/lang/String;)V", "GetLog_Ljava_lang_String_Ljava_lang_String_Handler:Com.Umeng.Commonsdk.Debug.IUInterfaceInvoker, UMeng.Binding.Android")]
		void Log (string? p0, string? p1);

	}
}

namespace Com.Umeng.Commonsdk.Framework {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.commonsdk.framework']/interface[@name='UMLogDataProtocol']"
	[Register ("com/umeng/commonsdk/framework/UMLogDataProtocol", "", "Com.Umeng.Commonsdk.Framework.IUMLogDataProtocolInvoker")]
	public interface IUMLogDataProtocol : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.framework']/interface[@name='UMLogDataProtocol']/method[@name='removeCacheData' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("removeCacheData", "(Ljava/lang/Object;)V", "GetRemoveCacheData_Ljava_lang_Object_Handler:Com.Umeng.Commonsdk.Framework.IUMLogDataProtocolInvoker, UMeng.Binding.Android")]
		void RemoveCacheData (global::Java.Lang.Object? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.framework']/interface[@name='UMLogDataProtocol']/method[@name='setupReportData' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setupReportData", "(J)Lorg/json/JSONObject;", "GetSetupReportData_JHandler:Com.Umeng.Commonsdk.Framework.IUMLogDataProtocolInvoker, UMeng.Binding.Android")]
		global::Org.Json.JSONObject? SetupReportData (long p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.framework']/interface[@name='UMLogDataProtocol']/method[@name='workEvent' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='int']]"
		[Register ("workEvent", "(Ljava/lang/Object;I)V", "GetWorkEvent_Ljava_lang_Object_IHandler:Com.Umeng.Commonsdk.Framework.IUMLogDataProtocolInvoker, UMeng.Binding.Android")]
		void WorkEvent (global::Java.Lang.Object? p0, int p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.commonsdk.framework']/interface[@name='UMSenderStateNotify']"
	[Register ("com/umeng/commonsdk/framework/UMSenderStateNotify", "", "Com.Umeng.Commonsdk.Framework.IUMSenderStateNotifyInvoker")]
	public interface IUMSenderStateNotify : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.framework']/interface[@name='UMSenderStateNotify']/method[@name='onConnectionAvailable' and count(parameter)=0]"
		[Register ("onConnectionAvailable", "()V", "GetOnConnectionAvailableHandler:Com.Umeng.Commonsdk.Framework.IUMSenderStateNotifyInvoker, UMeng.Binding.Android")]
		void OnConnectionAvailable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.framework']/interface[@name='UMSenderStateNotify']/method[@name='onSenderIdle' and count(parameter)=0]"
		[Register ("onSenderIdle", "()V", "GetOnSenderIdleHandler:Com.Umeng.Commonsdk.Framework.IUMSenderStateNotifyInvoker, UMeng.Binding.Android")]
		void OnSenderIdle ();

	}
}

namespace Com.Umeng.Commonsdk.Listener {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.commonsdk.listener']/interface[@name='OnGetOaidListener']"
	[Register ("com/umeng/commonsdk/listener/OnGetOaidListener", "", "Com.Umeng.Commonsdk.Listener.IOnGetOaidListenerInvoker")]
	public interface IOnGetOaidListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.listener']/interface[@name='OnGetOaidListener']/method[@name='onGetOaid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onGetOaid", "(Ljava/lang/String;)V", "GetOnGetOaid_Ljava_lang_String_Handler:Com.Umeng.Commonsdk.Listener.IOnGetOaidListenerInvoker, UMeng.Binding.Android")]
		void OnGetOaid (string? p0);

	}
}

namespace Com.Umeng.Commonsdk.Statistics.Internal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/interface[@name='UMImprintChangeCallback']"
	[Register ("com/umeng/commonsdk/statistics/internal/UMImprintChangeCallback", "", "Com.Umeng.Commonsdk.Statistics.Internal.IUMImprintChangeCallbackInvoker")]
	public interface IUMImprintChangeCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/interface[@name='UMImprintChangeCallback']/method[@name='onImprintValueChanged' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onImprintValueChanged", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnImprintValueChanged_Ljava_lang_String_Ljava_lang_String_Handler:Com.Umeng.Commonsdk.Statistics.Internal.IUMImprintChangeCallbackInvoker, UMeng.Binding.Android")]
		void OnImprintValueChanged (string? p0, string? p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/interface[@name='UMImprintPreProcessCallback']"
	[Register ("com/umeng/commonsdk/statistics/internal/UMImprintPreProcessCallback", "", "Com.Umeng.Commonsdk.Statistics.Internal.IUMImprintPreProcessCallbackInvoker")]
	public interface IUMImprintPreProcessCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/interface[@name='UMImprintPreProcessCallback']/method[@name='onPreProcessImprintKey' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onPreProcessImprintKey", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetOnPreProcessImprintKey_Ljava_lang_String_Ljava_lang_String_Handler:Com.Umeng.Commonsdk.Statistics.Internal.IUMImprintPreProcessCallbackInvoker, UMeng.Binding.Android")]
		bool OnPreProcessImprintKey (string? p0, string? p1);

	}
}

namespace Com.Umeng.Commonsdk.Utils {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.commonsdk.utils']/interface[@name='FileLockCallback']"
	[Register ("com/umeng/commonsdk/utils/FileLockCallback", "", "Com.Umeng.Commonsdk.Utils.IFileLockCallbackInvoker")]
	public interface IFileLockCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.utils']/interface[@name='FileLockCallback']/method[@name='onFileLock' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='int']]"
		[Register ("onFileLock", "(Ljava/io/File;I)Z", "GetOnFileLock_Ljava_io_File_IHandler:Com.Umeng.Commonsdk.Utils.IFileLockCallbackInvoker, UMeng.Binding.Android")]
		bool OnFileLock (global::Java.IO.File? p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.utils']/interface[@name='FileLockCallback']/method[@name='onFileLock' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onFileLock", "(Ljava/lang/String;)Z", "GetOnFileLock_Ljava_lang_String_Handler:Com.Umeng.Commonsdk.Utils.IFileLockCallbackInvoker, UMeng.Binding.Android")]
		bool OnFileLock (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.utils']/interface[@name='FileLockCallback']/method[@name='onFileLock' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
		[Register ("onFileLock", "(Ljava/lang/String;Ljava/lang/Object;)Z", "GetOnFileLock_Ljava_lang_String_Ljava_lang_Object_Handler:Com.Umeng.Commonsdk.Utils.IFileLockCallbackInvoker, UMeng.Binding.Android")]
		bool OnFileLock (string? p0, global::Java.Lang.Object? p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.commonsdk.utils']/interface[@name='onMessageSendListener']"
	[Register ("com/umeng/commonsdk/utils/onMessageSendListener", "", "Com.Umeng.Commonsdk.Utils.IOnMessageSendListenerInvoker")]
	public interface IOnMessageSendListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.utils']/interface[@name='onMessageSendListener']/method[@name='onMessageSend' and count(parameter)=0]"
		[Register ("onMessageSend", "()V", "GetOnMessageSendHandler:Com.Umeng.Commonsdk.Utils.IOnMessageSendListenerInvoker, UMeng.Binding.Android")]
		void OnMessageSend ();

	}
}
