namespace Com.Tencent.Zenritro.Export.External.Interfaces {


	/// <summary>
	/// <para>Authentication handler for HTTP authentication requests. </para>
	/// </summary>
	/// <java-name>
	/// com/tencent/zenritro/export/external/interfaces/HttpAuthHandler
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/zenritro/export/external/interfaces/HttpAuthHandler", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IHttpAuthHandlerInvoker")]
	public interface IHttpAuthHandler : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// <para>Cancel the authentication request. </para>
		/// </summary>
		/// <java-name>
		/// cancel
		/// </java-name>
		[global::Android.Runtime.Register ("cancel", "()V", "GetCancelHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IHttpAuthHandlerInvoker, TBSSDK.Binding.Android")]
		void Cancel ();

		/// <summary>
		/// <para>Proceed with the authentication with the given credentials.</para>
		/// </summary>
		/// <java-name>
		/// proceed
		/// </java-name>
		[global::Android.Runtime.Register ("proceed", "(Ljava/lang/String;Ljava/lang/String;)V", "GetProceed_Ljava_lang_String_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IHttpAuthHandlerInvoker, TBSSDK.Binding.Android")]
		void Proceed (string p0, string p1);

		/// <summary>
		/// <para>Gets whether the credentials stored for the current host (i.e.</para>
		/// </summary>
		/// <java-name>
		/// useHttpAuthUsernamePassword
		/// </java-name>
		[global::Android.Runtime.Register ("useHttpAuthUsernamePassword", "()Z", "GetUseHttpAuthUsernamePasswordHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IHttpAuthHandlerInvoker, TBSSDK.Binding.Android")]
		bool UseHttpAuthUsernamePassword ();
	}
}
