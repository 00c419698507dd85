/*
 * Declares a managed contract for a Java text-selection interface, binding each member to a Java
 * method by name and JNI descriptor through its Register attribute. One read-only property returns
 * the selected text. The remaining members are methods, most of them callbacks named for the
 * selection life cycle (begin, begin failed, change, done, cancel) that pass android.graphics.Rect
 * bounds bound as nullable Android.Graphics.Rect, plus ints, a short and booleans. The interface
 * holds no state; the implementing object keeps whatever the callbacks report.
 */
namespace Com.Tencent.Zenritro.Export.External.Interfaces {


	/// <java-name>
	/// com/tencent/zenritro/export/external/interfaces/ISelectionInterface
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/zenritro/export/external/interfaces/ISelectionInterface", "", "Com.Tencent.Zenritro.Export.External.Interfaces.ISelectionInterfaceInvoker")]
	public interface ISelectionInterface : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Text is get-only even though Java has setText, because setText takes a second boolean
		/// argument ("(Ljava/lang/String;Z)V"). A C# property setter cannot take two values, so
		/// writing text goes through the SetText method.
		/// </summary>
		string? Text {
			// The descriptor "()Ljava/lang/String;" returns a Java String, marshalled to a C#
			// string. The property is typed string? because the Java side can return null, so
			// callers must handle a null selection text.
			[global::Android.Runtime.Register ("getText", "()Ljava/lang/String;", "GetGetTextHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISelectionInterfaceInvoker, TBSSDK.Binding.Android")] get;
		}

		/// <java-name>
		/// hideSelectionView
		/// </java-name>
		[global::Android.Runtime.Register ("hideSelectionView", "()V", "GetHideSelectionViewHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISelectionInterfaceInvoker, TBSSDK.Binding.Android")]
		void HideSelectionView ();

		/// <java-name>
		/// onRetrieveFingerSearchContextResponse
		/// </java-name>
		[global::Android.Runtime.Register ("onRetrieveFingerSearchContextResponse", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetOnRetrieveFingerSearchContextResponse_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISelectionInterfaceInvoker, TBSSDK.Binding.Android")]
		void OnRetrieveFingerSearchContextResponse (string? p0, string? p1, int p2);

		/// <java-name>
		/// onSelectCancel
		/// </java-name>
		[global::Android.Runtime.Register ("onSelectCancel", "()V", "GetOnSelectCancelHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISelectionInterfaceInvoker, TBSSDK.Binding.Android")]
		void OnSelectCancel ();

		/// <java-name>
		/// onSelectionBegin
		/// </java-name>
		[global::Android.Runtime.Register ("onSelectionBegin", "(Landroid/graphics/Rect;Landroid/graphics/Rect;IIS)V", "GetOnSelectionBegin_Landroid_graphics_Rect_Landroid_graphics_Rect_IISHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISelectionInterfaceInvoker, TBSSDK.Binding.Android")]
		void OnSelectionBegin (global::Android.Graphics.Rect? p0, global::Android.Graphics.Rect? p1, int p2, int p3, short p4);

		/// <java-name>
		/// onSelectionBeginFailed
		/// </java-name>
		[global::Android.Runtime.Register ("onSelectionBeginFailed", "(II)V", "GetOnSelectionBeginFailed_IIHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISelectionInterfaceInvoker, TBSSDK.Binding.Android")]
		void OnSelectionBeginFailed (int p0, int p1);

		/// <java-name>
		/// onSelectionChange
		/// </java-name>
		[global::Android.Runtime.Register ("onSelectionChange", "(Landroid/graphics/Rect;Landroid/graphics/Rect;IIS)V", "GetOnSelectionChange_Landroid_graphics_Rect_Landroid_graphics_Rect_IISHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISelectionInterfaceInvoker, TBSSDK.Binding.Android")]
		void OnSelectionChange (global::Android.Graphics.Rect? p0, global::Android.Graphics.Rect? p1, int p2, int p3, short p4);

		/// <java-name>
		/// onSelectionDone
		/// </java-name>
		[global::Android.Runtime.Register ("onSelectionDone", "(Landroid/graphics/Rect;Z)V", "GetOnSelectionDone_Landroid_graphics_Rect_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISelectionInterfaceInvoker, TBSSDK.Binding.Android")]
		void OnSelectionDone (global::Android.Graphics.Rect? p0, bool p1);

		/// <java-name>
		/// setText
		/// </java-name>
		[global::Android.Runtime.Register ("setText", "(Ljava/lang/String;Z)V", "GetSetText_Ljava_lang_String_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISelectionInterfaceInvoker, TBSSDK.Binding.Android")]
		void SetText (string? p0, bool p1);

		/// <java-name>
		/// updateHelperWidget
		/// </java-name>
		[global::Android.Runtime.Register ("updateHelperWidget", "(Landroid/graphics/Rect;Landroid/graphics/Rect;)V", "GetUpdateHelperWidget_Landroid_graphics_Rect_Landroid_graphics_Rect_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.ISelectionInterfaceInvoker, TBSSDK.Binding.Android")]
		void UpdateHelperWidget (global::Android.Graphics.Rect? p0, global::Android.Graphics.Rect? p1);
	}
}
