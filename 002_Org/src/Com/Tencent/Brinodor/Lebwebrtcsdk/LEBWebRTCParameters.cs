/*
 * Exposes a Java settings object to C# through JNI so managed code can read and write its
 * connection timeout, log level, stats period and stream URL, and can switch hardware decoding.
 * Each public member forwards to the Java method named in its Register attribute. It looks that
 * method up by the name-plus-signature id string in the shared static _members table. The return
 * path runs through the static n_* methods: a Get...Handler method hands the runtime a cached
 * delegate, and the n_* method finds the managed peer of the Java object and calls the virtual C#
 * member, so a C# override answers calls made from Java. The log constants are plain ints, ordered
 * from LogVerbose 0 to LogNone 4.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Tencent.Brinodor.Lebwebrtcsdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCParameters']"
	[global::Android.Runtime.Register ("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCParameters", DoNotGenerateAcw=true)]
	public class LEBWebRTCParameters : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCParameters']/field[@name='LOG_ERROR']"
		[Register ("LOG_ERROR")]
		public const int LogError = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCParameters']/field[@name='LOG_INFO']"
		[Register ("LOG_INFO")]
		public const int LogInfo = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCParameters']/field[@name='LOG_NONE']"
		[Register ("LOG_NONE")]
		public const int LogNone = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCParameters']/field[@name='LOG_VERBOSE']"
		[Register ("LOG_VERBOSE")]
		public const int LogVerbose = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCParameters']/field[@name='LOG_WARNING']"
		[Register ("LOG_WARNING")]
		public const int LogWarning = 2;

		/// <summary>
		/// Handle of the Java class object held by _members, read fresh from the peer type on each
		/// access.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the one static table means every instance resolves its JNI methods against
		/// this class's entries and not a base class's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		/// which managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists. With TransferLocalRef this wrapper takes
		/// over the given reference; with DoNotTransfer the caller keeps it.
		/// </summary>
		protected LEBWebRTCParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the Java class and the method IDs resolved from the id strings below, keyed by
		/// name plus JNI signature, and is shared by all instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCParameters", typeof (LEBWebRTCParameters));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCParameters']/constructor[@name='LEBWebRTCParameters' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LEBWebRTCParameters () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// If a Java object is already bound to this wrapper before this body runs, the
			// constructor stops so that no second Java instance is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance and FinishCreateInstance together create and construct the Java
			// object for the runtime type of this, so a C# subclass resolves to its own Java
			// class. SetHandle between them makes the wrapper own the returned local reference.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Holds the delegate after the first request so every registration reuses one instance.
		/// The static field also keeps the delegate reachable while Java can call it.
		/// </summary>
		static Delegate cb_getConnectionTimeOutInMs;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute. It is called when a C# subclass's methods are
		/// registered with Java, and it builds the delegate only on first use.
		/// </summary>
		static Delegate GetGetConnectionTimeOutInMsHandler ()
		{
			if (cb_getConnectionTimeOutInMs == null)
				cb_getConnectionTimeOutInMs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetConnectionTimeOutInMs);
			return cb_getConnectionTimeOutInMs;
		}

		/// <summary>
		/// Called from Java. It resolves the managed peer of native__this with DoNotTransfer,
		/// because the reference belongs to the JNI call. It then reads the virtual property, so a
		/// C# override supplies the value.
		/// </summary>
		static int n_GetConnectionTimeOutInMs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ConnectionTimeOutInMs;
		}
#pragma warning restore 0169

		static Delegate cb_setConnectionTimeOutInMs_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the getter handler, wrapping the setter entry point below.
		/// </summary>
		static Delegate GetSetConnectionTimeOutInMs_IHandler ()
		{
			if (cb_setConnectionTimeOutInMs_I == null)
				cb_setConnectionTimeOutInMs_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetConnectionTimeOutInMs_I);
			return cb_setConnectionTimeOutInMs_I;
		}

		/// <summary>
		/// The Java int arrives as a C# int unchanged. Assigning the virtual property lets a C#
		/// override see the write.
		/// </summary>
		static void n_SetConnectionTimeOutInMs_I (IntPtr jnienv, IntPtr native__this, int timeOutInMs)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ConnectionTimeOutInMs = timeOutInMs;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCParameters']/method[@name='getConnectionTimeOutInMs' and count(parameter)=0]"
		public virtual unsafe int ConnectionTimeOutInMs {
			// Calls the Java getter through a virtual JNI call, so an override of
			// getConnectionTimeOutInMs on the Java side is also reached.
			[Register ("getConnectionTimeOutInMs", "()I", "GetGetConnectionTimeOutInMsHandler")]
			get {
				const string __id = "getConnectionTimeOutInMs.()I";

				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

			// The single int argument goes into a one-slot stack array, which is why the property
			// is marked unsafe. No range check happens here, so 0 or a negative value is passed as
			// is.
			[Register ("setConnectionTimeOutInMs", "(I)V", "GetSetConnectionTimeOutInMs_IHandler")]
			set {
				const string __id = "setConnectionTimeOutInMs.(I)V";

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_isEnableHwDecode;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate for the boolean getter's entry point.
		/// </summary>
		static Delegate GetIsEnableHwDecodeHandler ()
		{
			if (cb_isEnableHwDecode == null)
				cb_isEnableHwDecode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnableHwDecode);
			return cb_isEnableHwDecode;
		}

		/// <summary>
		/// The result is marshalled back to Java as a JNI boolean.
		/// </summary>
		static bool n_IsEnableHwDecode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEnableHwDecode;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCParameters']/method[@name='isEnableHwDecode' and count(parameter)=0]"
		public virtual unsafe bool IsEnableHwDecode {
			// Only a getter is bound, so the property is read-only from C#. EnableHwDecode(bool)
			// is a separate method, not a setter of this property.
			[Register ("isEnableHwDecode", "()Z", "GetIsEnableHwDecodeHandler")]
			get {
				const string __id = "isEnableHwDecode.()Z";

				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getLoggingSeverity;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate for the log level getter's entry point.
		/// </summary>
		static Delegate GetGetLoggingSeverityHandler ()
		{
			if (cb_getLoggingSeverity == null)
				cb_getLoggingSeverity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLoggingSeverity);
			return cb_getLoggingSeverity;
		}

		/// <summary>
		/// Returns whatever int the virtual property yields; no mapping to the Log* constants is
		/// made.
		/// </summary>
		static int n_GetLoggingSeverity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LoggingSeverity;
		}
#pragma warning restore 0169

		static Delegate cb_setLoggingSeverity_I;
#pragma warning disable 0169
		static Delegate GetSetLoggingSeverity_IHandler ()
		{
			if (cb_setLoggingSeverity_I == null)
				cb_setLoggingSeverity_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLoggingSeverity_I);
			return cb_setLoggingSeverity_I;
		}

		/// <summary>
		/// Passes the int straight into the property, so values outside 0 to 4 are not rejected
		/// here.
		/// </summary>
		static void n_SetLoggingSeverity_I (IntPtr jnienv, IntPtr native__this, int loggingSeverity)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoggingSeverity = loggingSeverity;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCParameters']/method[@name='getLoggingSeverity' and count(parameter)=0]"
		public virtual unsafe int LoggingSeverity {
			// The level is a plain int, and the Log* constants above are the named values. Neither
			// accessor checks the range, so passing, for example, 7 reaches Java unchanged.
			[Register ("getLoggingSeverity", "()I", "GetGetLoggingSeverityHandler")]
			get {
				const string __id = "getLoggingSeverity.()I";

				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

			[Register ("setLoggingSeverity", "(I)V", "GetSetLoggingSeverity_IHandler")]
			set {
				const string __id = "setLoggingSeverity.(I)V";

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getStatsReportPeriodInMs;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate for the stats period getter's entry point.
		/// </summary>
		static Delegate GetGetStatsReportPeriodInMsHandler ()
		{
			if (cb_getStatsReportPeriodInMs == null)
				cb_getStatsReportPeriodInMs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStatsReportPeriodInMs);
			return cb_getStatsReportPeriodInMs;
		}

		/// <summary>
		/// Reads the virtual property so a C# override supplies the period.
		/// </summary>
		static int n_GetStatsReportPeriodInMs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StatsReportPeriodInMs;
		}
#pragma warning restore 0169

		static Delegate cb_setStatsReportPeriodInMs_I;
#pragma warning disable 0169
		static Delegate GetSetStatsReportPeriodInMs_IHandler ()
		{
			if (cb_setStatsReportPeriodInMs_I == null)
				cb_setStatsReportPeriodInMs_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStatsReportPeriodInMs_I);
			return cb_setStatsReportPeriodInMs_I;
		}

		/// <summary>
		/// Forwards Java's int to the property without conversion.
		/// </summary>
		static void n_SetStatsReportPeriodInMs_I (IntPtr jnienv, IntPtr native__this, int statsReportPeriodInMs)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StatsReportPeriodInMs = statsReportPeriodInMs;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCParameters']/method[@name='getStatsReportPeriodInMs' and count(parameter)=0]"
		public virtual unsafe int StatsReportPeriodInMs {
			// The value crosses JNI as a Java int with no unit conversion and no range check in
			// either direction.
			[Register ("getStatsReportPeriodInMs", "()I", "GetGetStatsReportPeriodInMsHandler")]
			get {
				const string __id = "getStatsReportPeriodInMs.()I";

				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

			[Register ("setStatsReportPeriodInMs", "(I)V", "GetSetStatsReportPeriodInMs_IHandler")]
			set {
				const string __id = "setStatsReportPeriodInMs.(I)V";

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getStreamUrl;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate for the string getter's entry point.
		/// </summary>
		static Delegate GetGetStreamUrlHandler ()
		{
			if (cb_getStreamUrl == null)
				cb_getStreamUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStreamUrl);
			return cb_getStreamUrl;
		}

		static IntPtr n_GetStreamUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed string into a new local Java string. That reference is
			// the method's result handed back to Java, so it is not deleted here.
			return JNIEnv.NewString (__this.StreamUrl);
		}
#pragma warning restore 0169

		static Delegate cb_setStreamUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetStreamUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setStreamUrl_Ljava_lang_String_ == null)
				cb_setStreamUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStreamUrl_Ljava_lang_String_);
			return cb_setStreamUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with a Java string reference that the JNI call keeps.
		/// </summary>
		static void n_SetStreamUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the incoming reference to the caller; only a managed copy is
			// made.
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			__this.StreamUrl = url;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCParameters']/method[@name='getStreamUrl' and count(parameter)=0]"
		public virtual unsafe string StreamUrl {
			[Register ("getStreamUrl", "()Ljava/lang/String;", "GetGetStreamUrlHandler")]
			get {
				const string __id = "getStreamUrl.()Ljava/lang/String;";

				// TransferLocalRef lets GetString delete the local reference returned by the Java
				// call once its text is copied into a managed string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setStreamUrl", "(Ljava/lang/String;)V", "GetSetStreamUrl_Ljava_lang_String_Handler")]
			set {
				const string __id = "setStreamUrl.(Ljava/lang/String;)V";

				// NewString makes a local Java string from value. The finally block deletes it
				// even if the Java setter throws, so repeated sets do not pile up local
				// references.
				IntPtr native_url = JNIEnv.NewString (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_url);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_url);
				}
			}
		}

		static Delegate cb_enableHwDecode_Z;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate for the boolean-argument method's entry point.
		/// </summary>
		static Delegate GetEnableHwDecode_ZHandler ()
		{
			if (cb_enableHwDecode_Z == null)
				cb_enableHwDecode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableHwDecode_Z);
			return cb_enableHwDecode_Z;
		}

		/// <summary>
		/// Resolves the peer without taking the reference and calls the virtual method, so a C#
		/// override receives the flag.
		/// </summary>
		static void n_EnableHwDecode_Z (IntPtr jnienv, IntPtr native__this, bool hwDecode)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableHwDecode (hwDecode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCParameters']/method[@name='enableHwDecode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableHwDecode", "(Z)V", "GetEnableHwDecode_ZHandler")]
		public virtual unsafe void EnableHwDecode (bool hwDecode)
		{
			const string __id = "enableHwDecode.(Z)V";

			// The flag is packed as a JNI boolean in a one-slot stack array before the virtual
			// call.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (hwDecode);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
