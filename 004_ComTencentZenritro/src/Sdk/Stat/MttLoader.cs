/*
 * Exposes a Java class's string and int constants, static helper methods and nested BrowserInfo
 * type to managed code through JNI. Every wrapper follows one path. It turns its managed arguments
 * into JNI values, calls the Java member found by its "name.signature" key in the shared static
 * _members table, and converts the result back. It then deletes, in a finally block, each local
 * reference it created itself. Handles of caller-owned objects such as contexts, views, bundles
 * and files are only borrowed and never deleted. BrowserInfo comes back from GetBrowserInfo, and
 * its properties read and write the live Java fields rather than a managed copy.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace Com.Tencent.Zenritro.Sdk.Stat {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']"
	[global::Android.Runtime.Register ("com/tencent/zenritro/sdk/stat/MttLoader", DoNotGenerateAcw=true)]
	public class MttLoader : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='CHANNEL_ID']"
		[Register ("CHANNEL_ID")]
		public const string ChannelId = (string) "ChannelID";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='ENTRY_ID']"
		[Register ("ENTRY_ID")]
		public const string EntryId = (string) "entryId";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='KEY_ACT']"
		[Obsolete ("deprecated")]
		[Register ("KEY_ACTIVITY_NAME")]
		public const string KeyActivityName = (string) "KEY_ACT";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='KEY_APPNAME']"
		[Obsolete ("deprecated")]
		[Register ("KEY_APP_NAME")]
		public const string KeyAppName = (string) "KEY_APPNAME";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='KEY_EUSESTAT']"
		[Register ("KEY_EUSESTAT")]
		public const string KeyEusestat = (string) "KEY_EUSESTAT";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='KEY_PKG']"
		[Obsolete ("deprecated")]
		[Register ("KEY_PACKAGE")]
		public const string KeyPackage = (string) "KEY_PKG";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='KEY_PID']"
		[Register ("KEY_PID")]
		public const string KeyPid = (string) "KEY_PID";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='MTT_ACTION']"
		[Register ("MTT_ACTION")]
		public const string MttAction = (string) "com.tencent.QQBrowser.action.VIEW";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='MTT_ACTION_SP']"
		[Register ("MTT_ACTION_SP")]
		public const string MttActionSp = (string) "com.tencent.QQBrowser.action.VIEWSP";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='PID_ARTICLE_NEWS']"
		[Register ("PID_ARTICLE_NEWS")]
		public const string PidArticleNews = (string) "21272";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='PID_MOBILE_QQ']"
		[Register ("PID_MOBILE_QQ")]
		public const string PidMobileQq = (string) "50079";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='PID_QQPIM']"
		[Register ("PID_QQPIM")]
		public const string PidQqpim = (string) "50190";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='PID_QZONE']"
		[Register ("PID_QZONE")]
		public const string PidQzone = (string) "10494";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='PID_WECHAT']"
		[Register ("PID_WECHAT")]
		public const string PidWechat = (string) "10318";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='POS_ID']"
		[Register ("POS_ID")]
		public const string PosId = (string) "PosID";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='QQBROWSER_DIRECT_DOWNLOAD_URL']"
		[Register ("QQBROWSER_DIRECT_DOWNLOAD_URL")]
		public const string QqbrowserDirectDownloadUrl = (string) "https://mdc.html5.qq.com/d/directdown.jsp?channel_id=50079";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='QQBROWSER_DOWNLOAD_URL']"
		[Register ("QQBROWSER_DOWNLOAD_URL")]
		public const string QqbrowserDownloadUrl = (string) "https://mdc.html5.qq.com/mh?channel_id=50079&u=";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='QQBROWSER_PARAMS_FROME']"
		[Register ("QQBROWSER_PARAMS_FROME")]
		public const string QqbrowserParamsFrome = (string) ",from=";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='QQBROWSER_PARAMS_PACKAGENAME']"
		[Register ("QQBROWSER_PARAMS_PACKAGENAME")]
		public const string QqbrowserParamsPackagename = (string) ",packagename=";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='QQBROWSER_PARAMS_PD']"
		[Register ("QQBROWSER_PARAMS_PD")]
		public const string QqbrowserParamsPd = (string) ",product=";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='QQBROWSER_PARAMS_VERSION']"
		[Register ("QQBROWSER_PARAMS_VERSION")]
		public const string QqbrowserParamsVersion = (string) ",version=";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='QQBROWSER_SCHEME']"
		[Register ("QQBROWSER_SCHEME")]
		public const string QqbrowserScheme = (string) "mttbrowser://url=";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='RESULT_INVALID_CONTEXT']"
		[Register ("RESULT_INVALID_CONTEXT")]
		public const int ResultInvalidContext = (int) 3;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='RESULT_INVALID_URL']"
		[Register ("RESULT_INVALID_URL")]
		public const int ResultInvalidUrl = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='RESULT_NOT_INSTALL_QQBROWSER']"
		[Register ("RESULT_NOT_INSTALL_QQBROWSER")]
		public const int ResultNotInstallQqbrowser = (int) 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='RESULT_OK']"
		[Register ("RESULT_OK")]
		public const int ResultOk = (int) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='RESULT_QQBROWSER_LOW']"
		[Register ("RESULT_QQBROWSER_LOW")]
		public const int ResultQqbrowserLow = (int) 5;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='RESULT_UNKNOWN']"
		[Register ("RESULT_UNKNOWN")]
		public const int ResultUnknown = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/field[@name='STAT_KEY']"
		[Register ("STAT_KEY")]
		public const string StatKey = (string) "StatKey";

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same _members table that every
		/// constructor and method call in this class resolves against.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the binding runtime this type's own member table, so calls made through base-class
		/// code resolve against this Java class and not a parent class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// wrapper was generated for, so it can tell instances of this exact type apart from
		/// managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object instead of creating one; transfer says whether the
		/// new wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected MttLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per type, keyed by the JNI class name; fields, constructors and methods are
		/// looked up here at run time by strings of the form name.signature, so a typo fails when
		/// the call is made, not when the code compiles.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/zenritro/sdk/stat/MttLoader", typeof (MttLoader));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader']/constructor[@name='MttLoader' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MttLoader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object exists (for example when a managed
			// subclass is being activated from Java), and creating a second one here must be
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Construction takes two calls with the same signature and arguments:
			// StartCreateInstance yields a Java object for the runtime type (so subclasses are
			// handled), and SetHandle takes ownership of its local reference before
			// FinishCreateInstance completes construction.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null).Handle,
					JniHandleOwnership.TransferLocalRef);

			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("getBrowserInfo", "(Landroid/content/Context;)Lcom/tencent/zenritro/sdk/stat/MttLoader$BrowserInfo;", "")]
		public static unsafe global::Com.Tencent.Zenritro.Sdk.Stat.MttLoader.BrowserInfo? GetBrowserInfo (global::Android.Content.Context? p0)
		{
			// stackalloc keeps the argument block on the stack for this call only; its length must
			// equal the number of parameters in the JNI signature below.
			var __args = stackalloc JniArgumentValue [1];
			// A null context is sent to Java as a null reference (IntPtr.Zero); no managed check
			// is made, so how null is handled depends on the Java method.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The key must match the Java declaration exactly, including the $ in the nested
			// return type name, or lookup fails at run time.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getBrowserInfo.(Landroid/content/Context;)Lcom/tencent/zenritro/sdk/stat/MttLoader$BrowserInfo;", __args);
			// TransferLocalRef hands the returned local reference to the wrapper, which frees it;
			// a null Java result comes back as null rather than as an empty BrowserInfo.
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Zenritro.Sdk.Stat.MttLoader.BrowserInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("getDownloadUrlWithQb", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? GetDownloadUrlWithQb (string? p0)
		{
			// NewString makes a Java string local reference (a null string stays a null
			// reference); this method owns it and must free it, which the finally block does even
			// when the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// A Java object return is read as a raw reference first and only then converted,
				// because the managed string type has no direct JNI return form.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getDownloadUrlWithQb.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// GetString copies the Java string into a managed one and, because of
				// TransferLocalRef, deletes the returned local reference; a null Java result gives
				// null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Without this delete each call would leave one local reference behind, and
				// repeated calls on a thread that stays inside a JNI frame can exhaust the local
				// reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("getValidQBUrl", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? GetValidQBUrl (global::Android.Content.Context? p0, string? p1)
		{
			// Only the string needs a new reference; the context is passed by its existing handle
			// below and is left for its owner to manage.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Argument order must follow the signature: the context first, then the string.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getValidQBUrl.(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only native_p1 is freed, since it is the only reference this method created.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[global::Android.Runtime.Register ("isBrowserInstalled", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsBrowserInstalled (global::Android.Content.Context? p0)
		{
			// One argument: the context handle, or a null reference for a null context.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// A primitive boolean result holds no reference, so there is nothing to clean up and
			// no try/finally is needed.
			return _members.StaticMethods.InvokeBooleanMethod ("isBrowserInstalled.(Landroid/content/Context;)Z", __args);
		}

		[global::Android.Runtime.Register ("isBrowserInstalledEx", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsBrowserInstalledEx (global::Android.Content.Context? p0)
		{
			// Same argument shape as IsBrowserInstalled; only the Java method named in the key
			// below differs.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The signature key picks the Ex variant; the two wrappers differ only in this string.
			return _members.StaticMethods.InvokeBooleanMethod ("isBrowserInstalledEx.(Landroid/content/Context;)Z", __args);
		}

		[global::Android.Runtime.Register ("isGreatBrowserVer", "(Landroid/content/Context;JJ)Z", "")]
		public static unsafe bool IsGreatBrowserVer (global::Android.Content.Context? p0, long p1, long p2)
		{
			// Three slots for the context and two Java longs (J in the signature).
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// p1 and p2 go to Java as 64-bit values, copied into the argument block with no
			// conversion; what they stand for is decided by the Java method.
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			// The boolean comes back directly from the Java method, so this wrapper adds no logic
			// of its own.
			return _members.StaticMethods.InvokeBooleanMethod ("isGreatBrowserVer.(Landroid/content/Context;JJ)Z", __args);
		}

		[global::Android.Runtime.Register ("isSupportQBScheme", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsSupportQBScheme (global::Android.Content.Context? p0)
		{
			// Context-only argument block, built the same way as in the other boolean checks.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Like the other checks, this reports only what the Java method returns.
			return _members.StaticMethods.InvokeBooleanMethod ("isSupportQBScheme.(Landroid/content/Context;)Z", __args);
		}

		[global::Android.Runtime.Register ("isSupportingTbsTips", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsSupportingTbsTips (global::Android.Content.Context? p0)
		{
			// Context handle borrowed from the caller and not released here.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Boolean result passed through unchanged.
			return _members.StaticMethods.InvokeBooleanMethod ("isSupportingTbsTips.(Landroid/content/Context;)Z", __args);
		}

		[global::Android.Runtime.Register ("loadUrl", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/HashMap;Lcom/tencent/zenritro/sdk/WebView;)I", "")]
		public static unsafe int LoadUrl (global::Android.Content.Context? p0, string? p1, global::System.Collections.Generic.IDictionary<string, string>? p2, global::Com.Tencent.Zenritro.Sdk.WebView? p3)
		{
			// Two owned references are created before the try block: the URL string and the map
			// copy.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// ToLocalJniHandle builds a Java map from the dictionary (the signature expects
			// java.util.HashMap) and returns a local reference owned by this method; a null
			// dictionary gives a null reference.
			IntPtr native_p2 = Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p2);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The web view is borrowed like the context: its handle is passed and not freed
				// here.
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// The Java int result is returned as it is; nothing here translates it into the
				// Result constants declared above.
				return _members.StaticMethods.InvokeInt32Method ("loadUrl.(Landroid/content/Context;Ljava/lang/String;Ljava/util/HashMap;Lcom/tencent/zenritro/sdk/WebView;)I", __args);
			} finally {
				// Both owned references are freed whatever the outcome; their order does not
				// matter.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		[global::Android.Runtime.Register ("loadUrl", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/HashMap;Ljava/lang/String;Lcom/tencent/zenritro/sdk/WebView;)I", "")]
		public static unsafe int LoadUrl (global::Android.Content.Context? p0, string? p1, global::System.Collections.Generic.IDictionary<string, string>? p2, string? p3, global::Com.Tencent.Zenritro.Sdk.WebView? p4)
		{
			// Same as the four-argument LoadUrl, plus an extra string that needs its own
			// reference.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p2);
			// Adding a string parameter means adding both a NewString here and a matching
			// DeleteLocalRef in the finally block.
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				var __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The extra string sits between the map and the web view, matching the order in
				// the signature.
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				// Managed overload resolution picks this method, and its signature string picks
				// the matching Java overload, so the two map one to one.
				return _members.StaticMethods.InvokeInt32Method ("loadUrl.(Landroid/content/Context;Ljava/lang/String;Ljava/util/HashMap;Ljava/lang/String;Lcom/tencent/zenritro/sdk/WebView;)I", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				// Three owned references, three deletes; the context and web view handles stay
				// with the caller.
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		[global::Android.Runtime.Register ("openDocWithQb", "(Landroid/content/Context;Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;Ljava/util/HashMap;Landroid/os/Bundle;)Z", "")]
		public static unsafe bool OpenDocWithQb (global::Android.Content.Context? p0, string? p1, int p2, string? p3, string? p4, global::System.Collections.Generic.IDictionary<string, string>? p5, global::Android.OS.Bundle? p6)
		{
			// Three strings and one map are converted up front, so four local references must be
			// freed below.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p5);
			try {
				var __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// p2 is a Java int passed by value, so unlike the strings and the map it holds no
				// reference and needs no cleanup.
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (native_p5);
				// The bundle is borrowed: its existing handle is passed, and null becomes a null
				// reference.
				__args [6] = new JniArgumentValue ((p6 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p6).Handle);
				// This is the widest of the three OpenDocWithQb overloads; the Java overload is
				// chosen only by this signature key.
				return _members.StaticMethods.InvokeBooleanMethod ("openDocWithQb.(Landroid/content/Context;Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;Ljava/util/HashMap;Landroid/os/Bundle;)Z", __args);
			} finally {
				// Each owned reference is freed in the finally block, including when the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		[global::Android.Runtime.Register ("openDocWithQb", "(Landroid/content/Context;Ljava/lang/String;ILjava/lang/String;Ljava/util/HashMap;)Z", "")]
		public static unsafe bool OpenDocWithQb (global::Android.Content.Context? p0, string? p1, int p2, string? p3, global::System.Collections.Generic.IDictionary<string, string>? p4)
		{
			// Five-argument form: no second string and no bundle, so only three references are
			// created here.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p4);
			try {
				// The slot count of 5 matches the five parameters in the signature; a mismatch
				// would give Java the wrong arguments.
				var __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				// Selects the Java overload that takes no bundle.
				return _members.StaticMethods.InvokeBooleanMethod ("openDocWithQb.(Landroid/content/Context;Ljava/lang/String;ILjava/lang/String;Ljava/util/HashMap;)Z", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p3);
				// The map reference is freed like the strings.
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		[global::Android.Runtime.Register ("openDocWithQb", "(Landroid/content/Context;Ljava/lang/String;ILjava/lang/String;Ljava/util/HashMap;Landroid/os/Bundle;)Z", "")]
		public static unsafe bool OpenDocWithQb (global::Android.Content.Context? p0, string? p1, int p2, string? p3, global::System.Collections.Generic.IDictionary<string, string>? p4, global::Android.OS.Bundle? p5)
		{
			// Same conversions as the five-argument form; the bundle added after the map is
			// borrowed and does not need one.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p4);
			try {
				var __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				// The trailing bundle is the only difference from the five-argument overload.
				__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				// The signature string selects the six-parameter Java overload.
				return _members.StaticMethods.InvokeBooleanMethod ("openDocWithQb.(Landroid/content/Context;Ljava/lang/String;ILjava/lang/String;Ljava/util/HashMap;Landroid/os/Bundle;)Z", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p3);
				// No delete for the bundle, because its handle belongs to the caller.
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		[global::Android.Runtime.Register ("openVideoWithQb", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/HashMap;)Z", "")]
		public static unsafe bool OpenVideoWithQb (global::Android.Content.Context? p0, string? p1, global::System.Collections.Generic.IDictionary<string, string>? p2)
		{
			// The URL string and the map are the two owned references for this call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p2);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// The map follows the URL, matching the order in the signature.
				__args [2] = new JniArgumentValue (native_p2);
				// Returns the Java boolean unchanged.
				return _members.StaticMethods.InvokeBooleanMethod ("openVideoWithQb.(Landroid/content/Context;Ljava/lang/String;Ljava/util/HashMap;)Z", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Both owned references are released after the call, whether it returns or throws.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		[global::Android.Runtime.Register ("verifySignature", "(Ljava/io/File;)Z", "")]
		public static unsafe bool VerifySignature (global::Java.IO.File? p0)
		{
			// Single slot holding the file's handle.
			var __args = stackalloc JniArgumentValue [1];
			// The file is passed by its existing handle; nothing is created, so nothing is freed.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return _members.StaticMethods.InvokeBooleanMethod ("verifySignature.(Ljava/io/File;)Z", __args);
		}

		/// <summary>
		/// Wraps a Java object that has five public fields; each property goes straight to the Java
		/// field on every access, so values set by Java code show up on the next read and nothing
		/// is cached on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/zenritro/sdk/stat/MttLoader$BrowserInfo", DoNotGenerateAcw=true)]
		public class BrowserInfo : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader.BrowserInfo']/field[@name='browserType']"
			[Register ("browserType")]
			public int BrowserType {
				get {
					return _members.InstanceFields.GetInt32Value ("browserType.I", this);
				}
				set {
					// Writes the value straight into the Java object's field.
					_members.InstanceFields.SetValue ("browserType.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader.BrowserInfo']/field[@name='packageName']"
			[Register ("packageName")]
			public string? PackageName {
				get {
					// GetObjectValue returns a local reference to the field's string, which
					// GetString copies and then deletes; a null field gives null.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("packageName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The local reference is needed only until SetValue stores it; after that the
					// field itself keeps the Java string alive, so the reference is freed in
					// finally.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("packageName.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader.BrowserInfo']/field[@name='quahead']"
			[Register ("quahead")]
			public string? Quahead {
				get {
					// Same read path as PackageName, for the quahead field.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("quahead.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// Same write path as PackageName: a temporary local string reference is freed
					// once the field holds the value.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("quahead.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader.BrowserInfo']/field[@name='ver']"
			[Register ("ver")]
			public int Ver {
				get {
					// Reads the Java int field named ver.
					return _members.InstanceFields.GetInt32Value ("ver.I", this);
				}
				set {
					// Writes the Java int field named ver.
					_members.InstanceFields.SetValue ("ver.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader.BrowserInfo']/field[@name='vn']"
			[Register ("vn")]
			public string? Vn {
				get {
					// The vn field is read like the other string fields and copied into a new
					// managed string on each call.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("vn.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// A null value makes a null reference, so the Java field is set to null.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("vn.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			internal static IntPtr class_ref {
				get {
					// Class handle of the nested Java class, not of MttLoader.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// The nested type returns its own member table, so field lookups resolve against
				// the nested class.
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// Uses the nested class's handle, paired with ThresholdType below.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				// Managed type registered in this type's own member table.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime uses this constructor when it wraps a handle, for example the one
			/// GetBrowserInfo returns, and transfer decides who owns that reference.
			/// </summary>
			protected BrowserInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The $ in the JNI name is how a nested Java class is named, so this table resolves
			/// against MttLoader$BrowserInfo.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/zenritro/sdk/stat/MttLoader$BrowserInfo", typeof (BrowserInfo));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.zenritro.sdk.stat']/class[@name='MttLoader.BrowserInfo']/constructor[@name='MttLoader.BrowserInfo' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe BrowserInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means the Java object exists, so no second one is
				// created.
				if (Handle != IntPtr.Zero)
					return;

				// Same two-step creation as MttLoader's constructor, using the no-argument Java
				// constructor of the nested class.
				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null).Handle,
						JniHandleOwnership.TransferLocalRef);

				// Completes construction with the same signature and a null argument block,
				// matching StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}
}
}
