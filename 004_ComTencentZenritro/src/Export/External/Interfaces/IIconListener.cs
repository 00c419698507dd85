namespace Com.Tencent.Zenritro.Export.External.Interfaces {


	/// <java-name>
	/// com/tencent/zenritro/export/external/interfaces/IconListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/zenritro/export/external/interfaces/IconListener", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IIconListenerInvoker")]
	public interface IIconListener : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// <para>Notify the host application that an icon was received from the manifest for the web site that is currently loaded. The icon will be returned as a bitmap.</para>
		/// </summary>
		/// <java-name>
		/// onReceivedIcon
		/// </java-name>
		[global::Android.Runtime.Register ("onReceivedIcon", "(Ljava/lang/String;Landroid/graphics/Bitmap;)V", "GetOnReceivedIcon_Ljava_lang_String_Landroid_graphics_Bitmap_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IIconListenerInvoker, TBSSDK.Binding.Android")]
		void OnReceivedIcon (string? p0, global::Android.Graphics.Bitmap? p1);
	}
}
