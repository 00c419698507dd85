namespace Com.Tencent.Zenritro.Export.External.Interfaces {


	/// <summary>
	/// <para>Tells the WebView whether the MediaCapture device permissions is granted. If the embedder passes &quot;true&quot;, then the WebView provides the requested MediaCapture device to the web content; otherwise the web content will receive a &quot;permission denied&quot; response. If the embedder never replies, the repsonse has the same effect as passing &quot;false&quot;.</para>
	/// </summary>
	/// <java-name>
	/// com/tencent/zenritro/export/external/interfaces/MediaAccessPermissionsCallback
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/zenritro/export/external/interfaces/MediaAccessPermissionsCallback", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IMediaAccessPermissionsCallbackInvoker")]
	public interface IMediaAccessPermissionsCallback : global::Android.Runtime.IJavaObject {

		/// <java-name>
		/// invoke
		/// </java-name>
		[global::Android.Runtime.Register ("invoke", "(Ljava/lang/String;JZ)V", "GetInvoke_Ljava_lang_String_JZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IMediaAccessPermissionsCallbackInvoker, TBSSDK.Binding.Android")]
		void Invoke (string p0, long p1, bool p2);
	}
}
