/*
 * Declares the callbacks a widget client receives from Java: activation and deactivation,
 * destruction, a changed rectangle, redraw requests, surface creation and destruction, touch input
 * and visibility changes. Java calls reach these members through the handler named in each
 * Register connector.
 */
using Android.Runtime;

namespace Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.zenritro.export.external.embeddedwidget.interfaces']/interface[@name='IEmbeddedWidgetClient']"
	[Register ("com/tencent/zenritro/export/external/embeddedwidget/interfaces/IEmbeddedWidgetClient", "", "Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetClientInvoker")]
	public interface IEmbeddedWidgetClient : IJavaObject
	{

		/// <summary>
		/// Signature ()V means no arguments and no result; onDeactive and onDestroy below share
		/// this shape.
		/// </summary>
		[Register ("onActive", "()V", "GetOnActiveHandler:Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetClientInvoker, TBSSDK.Binding.Android")]
		void OnActive ();

		[Register ("onDeactive", "()V", "GetOnDeactiveHandler:Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetClientInvoker, TBSSDK.Binding.Android")]
		void OnDeactive ();

		[Register ("onDestroy", "()V", "GetOnDestroyHandler:Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetClientInvoker, TBSSDK.Binding.Android")]
		void OnDestroy ();

		/// <summary>
		/// Object arguments arrive as Java references wrapped as managed peers, and the nullable
		/// parameter type lets the Rect be null.
		/// </summary>
		[Register ("onRectChanged", "(Landroid/graphics/Rect;)V", "GetOnRectChanged_Landroid_graphics_Rect_Handler:Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetClientInvoker, TBSSDK.Binding.Android")]
		void OnRectChanged (global::Android.Graphics.Rect? p0);

		/// <summary>
		/// Takes no data and, like the lifecycle callbacks, uses the ()V shape.
		/// </summary>
		[Register ("onRequestRedraw", "()V", "GetOnRequestRedrawHandler:Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetClientInvoker, TBSSDK.Binding.Android")]
		void OnRequestRedraw ();

		[Register ("onSurfaceCreated", "(Landroid/view/Surface;)V", "GetOnSurfaceCreated_Landroid_view_Surface_Handler:Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetClientInvoker, TBSSDK.Binding.Android")]
		void OnSurfaceCreated (global::Android.Views.Surface? p0);

		[Register ("onSurfaceDestroyed", "(Landroid/view/Surface;)V", "GetOnSurfaceDestroyed_Landroid_view_Surface_Handler:Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetClientInvoker, TBSSDK.Binding.Android")]
		void OnSurfaceDestroyed (global::Android.Views.Surface? p0);

		/// <summary>
		/// Signature (Landroid/view/MotionEvent;)Z makes this the only member here that returns a
		/// value, a Java boolean handed back to the Java caller.
		/// </summary>
		[Register ("onTouchEvent", "(Landroid/view/MotionEvent;)Z", "GetOnTouchEvent_Landroid_view_MotionEvent_Handler:Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetClientInvoker, TBSSDK.Binding.Android")]
		bool OnTouchEvent (global::Android.Views.MotionEvent? p0);

		/// <summary>
		/// Signature (Z)V: the single Java boolean maps to the C# bool parameter.
		/// </summary>
		[Register ("onVisibilityChanged", "(Z)V", "GetOnVisibilityChanged_ZHandler:Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces.IEmbeddedWidgetClientInvoker, TBSSDK.Binding.Android")]
		void OnVisibilityChanged (bool p0);

	}
}
