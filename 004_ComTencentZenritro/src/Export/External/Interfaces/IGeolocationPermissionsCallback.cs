namespace Com.Tencent.Zenritro.Export.External.Interfaces {


	/// <summary>
	/// <para>Tells the WebView whether permission is granted to use the Geolocation API. </para>
	/// </summary>
	/// <java-name>
	/// com/tencent/zenritro/export/external/interfaces/GeolocationPermissionsCallback
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/zenritro/export/external/interfaces/GeolocationPermissionsCallback", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IGeolocationPermissionsCallbackInvoker")]
	public interface IGeolocationPermissionsCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// <para>Sets the Geolocation permissions state for the specified origin.</para>
		/// </summary>
		/// <java-name>
		/// invoke
		/// </java-name>
		[global::Android.Runtime.Register ("invoke", "(Ljava/lang/String;ZZ)V", "GetInvoke_Ljava_lang_String_ZZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IGeolocationPermissionsCallbackInvoker, TBSSDK.Binding.Android")]
		void Invoke (string p0, bool p1, bool p2);
	}
}
