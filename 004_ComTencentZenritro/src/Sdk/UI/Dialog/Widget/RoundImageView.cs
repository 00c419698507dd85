/*
 * Lets managed code create a Java ImageView subclass with either a context alone or a context plus
 * an XML attribute set. Each constructor passes its arguments as borrowed JNI handles and runs the
 * matching Java constructor through the static _members table. The other protected constructor
 * wraps an existing Java view instead of creating one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Zenritro.Sdk.UI.Dialog.Widget {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.zenritro.sdk.ui.dialog.widget']/class[@name='RoundImageView']"
	[global::Android.Runtime.Register ("com/tencent/zenritro/sdk/ui/dialog/widget/RoundImageView", DoNotGenerateAcw=true)]
	public class RoundImageView : global::Android.Widget.ImageView {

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
		/// Wraps a view that already exists in Java, such as one inflated from a layout, without
		/// running a Java constructor.
		/// </summary>
		protected RoundImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Member table keyed by the JNI class name, which both public constructors use to find
		/// their Java constructor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/zenritro/sdk/ui/dialog/widget/RoundImageView", typeof (RoundImageView));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.zenritro.sdk.ui.dialog.widget']/class[@name='RoundImageView']/constructor[@name='RoundImageView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe RoundImageView (global::Android.Content.Context? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle already exists, as happens for a managed subclass
			// activated from Java.
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Start and Finish must get the same signature and argument block; the runtime type
			// lets subclasses be created correctly.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.zenritro.sdk.ui.dialog.widget']/class[@name='RoundImageView']/constructor[@name='RoundImageView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe RoundImageView (global::Android.Content.Context? p0, global::Android.Util.IAttributeSet? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The attribute set is borrowed like the context: a null becomes a null reference, and
			// neither handle is freed here.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", ((object) this).GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
		}

	}
}
