namespace Com.Tencent.Zenritro.Export.External.Interfaces {


	/// <summary>
	/// <para>Public interface for handling JavaScript prompts. The client can return a string result when the prompt is confirmed.</para>
	/// </summary>
	/// <java-name>
	/// com/tencent/zenritro/export/external/interfaces/JsPromptResult
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/zenritro/export/external/interfaces/JsPromptResult", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IJsPromptResultInvoker")]
	public interface IJsPromptResult : global::Com.Tencent.Zenritro.Export.External.Interfaces.IJsResult {

		/// <summary>
		/// <para>Handle a confirmation response from the user.</para>
		/// </summary>
		/// <java-name>
		/// confirm
		/// </java-name>
		[global::Android.Runtime.Register ("confirm", "(Ljava/lang/String;)V", "GetConfirm_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IJsPromptResultInvoker, TBSSDK.Binding.Android")]
		void Confirm (string? p0);
	}
}
