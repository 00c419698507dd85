/*
 * Binds a Java stats-collector class that holds a stats-report object and takes WebRTC statistics
 * in two forms: a single RTCStatsReport or an array of StatsReport. The object field is read and
 * written directly through JNI field access on each use. Each public method forwards to Java
 * through the static _members table. Each n_* method is the path back from Java into a C#
 * override, reached through the cached delegate its Get...Handler returns. The nested StatsRecord
 * wraps only its Java class and no-argument constructor.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Tencent.Brinodor.Lebwebrtcsdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCStatsCollector']"
	[global::Android.Runtime.Register ("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCStatsCollector", DoNotGenerateAcw=true)]
	public class LEBWebRTCStatsCollector : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCStatsCollector']/field[@name='mLEBWebRTCStatsReport']"
		[Register ("mLEBWebRTCStatsReport")]
		public global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCStatsReport MLEBWebRTCStatsReport {
			// Reads the Java field by name and type signature on every access, so a change made on
			// the Java side is seen at once. TransferLocalRef hands the returned local reference
			// to GetObject.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCStatsReport> (_members.InstanceFields.GetObjectValue ("mLEBWebRTCStatsReport.Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCStatsReport;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle yields a local reference for value, or a zero handle for null,
				// which stores null in the field. The finally block deletes that local reference
				// after SetValue whether or not it throws.
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mLEBWebRTCStatsReport.Lcom/tencent/brinodor/lebwebrtcsdk/LEBWebRTCStatsReport;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Handle of the Java class object held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// reference.
		/// </summary>
		protected LEBWebRTCStatsCollector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the Java class plus the method and field IDs looked up by the id strings in this
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCStatsCollector", typeof (LEBWebRTCStatsCollector));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCStatsCollector']/constructor[@name='LEBWebRTCStatsCollector' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LEBWebRTCStatsCollector () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skips creation when a Java object is already bound, so only one Java instance backs
			// this wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates and constructs the Java object for the runtime type; SetHandle makes the
			// wrapper own the returned local reference.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		static Delegate cb_onStatsDelivered_Lorg_webrtc_RTCStatsReport_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate that the runtime registers for onStatsDelivered.
		/// </summary>
		static Delegate GetOnStatsDelivered_Lorg_webrtc_RTCStatsReport_Handler ()
		{
			if (cb_onStatsDelivered_Lorg_webrtc_RTCStatsReport_ == null)
				cb_onStatsDelivered_Lorg_webrtc_RTCStatsReport_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStatsDelivered_Lorg_webrtc_RTCStatsReport_);
			return cb_onStatsDelivered_Lorg_webrtc_RTCStatsReport_;
		}

		static void n_OnStatsDelivered_Lorg_webrtc_RTCStatsReport_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rtcStatsReport)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCStatsCollector __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCStatsCollector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The report is wrapped with DoNotTransfer because its reference belongs to the JNI
			// call. A C# override of OnStatsDelivered receives this wrapper.
			global::Org.Webrtc.RTCStatsReport rtcStatsReport = global::Java.Lang.Object.GetObject<global::Org.Webrtc.RTCStatsReport> (native_rtcStatsReport, JniHandleOwnership.DoNotTransfer);
			__this.OnStatsDelivered (rtcStatsReport);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCStatsCollector']/method[@name='onStatsDelivered' and count(parameter)=1 and parameter[1][@type='org.webrtc.RTCStatsReport']]"
		[Register ("onStatsDelivered", "(Lorg/webrtc/RTCStatsReport;)V", "GetOnStatsDelivered_Lorg_webrtc_RTCStatsReport_Handler")]
		public virtual unsafe void OnStatsDelivered (global::Org.Webrtc.RTCStatsReport rtcStatsReport)
		{
			const string __id = "onStatsDelivered.(Lorg/webrtc/RTCStatsReport;)V";
			try {

				var __args = stackalloc JniArgumentValue [1];
				// A null report is sent to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue (rtcStatsReport == null ? IntPtr.Zero : ((global::Java.Lang.Object) rtcStatsReport).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive keeps the managed wrapper reachable until the Java call has returned,
				// so its handle cannot be released during the call.
				GC.KeepAlive (rtcStatsReport);
			}
		}

		static Delegate cb_onStatsReportDelivered_arrayLorg_webrtc_StatsReport_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for the array callback.
		/// </summary>
		static Delegate GetOnStatsReportDelivered_arrayLorg_webrtc_StatsReport_Handler ()
		{
			if (cb_onStatsReportDelivered_arrayLorg_webrtc_StatsReport_ == null)
				cb_onStatsReportDelivered_arrayLorg_webrtc_StatsReport_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStatsReportDelivered_arrayLorg_webrtc_StatsReport_);
			return cb_onStatsReportDelivered_arrayLorg_webrtc_StatsReport_;
		}

		static void n_OnStatsReportDelivered_arrayLorg_webrtc_StatsReport_ (IntPtr jnienv, IntPtr native__this, IntPtr native_statsReports)
		{
			global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCStatsCollector __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCStatsCollector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is copied into a new managed array. After the override runs,
			// CopyArray writes the elements back, so replacements made in C# reach the Java
			// caller. A null Java array stays null and nothing is copied back.
			global::Org.Webrtc.StatsReport[] statsReports = (global::Org.Webrtc.StatsReport[]) JNIEnv.GetArray (native_statsReports, JniHandleOwnership.DoNotTransfer, typeof (global::Org.Webrtc.StatsReport));
			__this.OnStatsReportDelivered (statsReports);
			if (statsReports != null)
				JNIEnv.CopyArray (statsReports, native_statsReports);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCStatsCollector']/method[@name='onStatsReportDelivered' and count(parameter)=1 and parameter[1][@type='org.webrtc.StatsReport[]']]"
		[Register ("onStatsReportDelivered", "([Lorg/webrtc/StatsReport;)V", "GetOnStatsReportDelivered_arrayLorg_webrtc_StatsReport_Handler")]
		public virtual unsafe void OnStatsReportDelivered (global::Org.Webrtc.StatsReport[] statsReports)
		{
			const string __id = "onStatsReportDelivered.([Lorg/webrtc/StatsReport;)V";
			// NewArray builds a Java array holding the managed elements. After the call, the Java
			// array's elements are copied back into statsReports, so changes Java makes show in
			// the caller's array.
			IntPtr native_statsReports = JNIEnv.NewArray (statsReports);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_statsReports);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// When statsReports is null, both the copy-back and the deletion of the local
				// reference are skipped.
				if (statsReports != null) {
					JNIEnv.CopyArray (native_statsReports, statsReports);
					JNIEnv.DeleteLocalRef (native_statsReports);
				}
				GC.KeepAlive (statsReports);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCStatsCollector$StatsRecord']"
		[global::Android.Runtime.Register ("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCStatsCollector$StatsRecord", DoNotGenerateAcw=true)]
		public class StatsRecord : global::Java.Lang.Object {
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected StatsRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The $ in the Java name marks StatsRecord as a nested Java class; its own table keeps
			/// its lookups apart from the outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/brinodor/lebwebrtcsdk/LEBWebRTCStatsCollector$StatsRecord", typeof (LEBWebRTCStatsCollector.StatsRecord));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.brinodor.lebwebrtcsdk']/class[@name='LEBWebRTCStatsCollector$StatsRecord']/constructor[@name='LEBWebRTCStatsCollector.StatsRecord' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe StatsRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// Same guard as the outer constructor: an already-bound Java object is not
				// replaced.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}
		}
	}
}
