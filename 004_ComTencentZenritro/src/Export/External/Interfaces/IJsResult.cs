namespace Com.Tencent.Zenritro.Export.External.Interfaces {


	/// <summary>
	/// <para>Public interface for handling JavaScript dialog results. This object passed as a parameter to the </para>
	/// </summary>
	/// <java-name>
	/// com/tencent/zenritro/export/external/interfaces/JsResult
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/zenritro/export/external/interfaces/JsResult", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IJsResultInvoker")]
	public interface IJsResult : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// <para>Handle a cancel response from the user.</para>
		/// </summary>
		/// <java-name>
		/// cancel
		/// </java-name>
		[global::Android.Runtime.Register ("cancel", "()V", "GetCancelHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IJsResultInvoker, TBSSDK.Binding.Android")]
		void Cancel ();

		/// <summary>
		/// <para>Handle confirm response from the user.</para>
		/// </summary>
		/// <java-name>
		/// confirm
		/// </java-name>
		[global::Android.Runtime.Register ("confirm", "()V", "GetConfirmHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IJsResultInvoker, TBSSDK.Binding.Android")]
		void Confirm ();
	}
}
