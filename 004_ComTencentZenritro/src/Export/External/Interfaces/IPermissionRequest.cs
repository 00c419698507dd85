namespace Com.Tencent.Zenritro.Export.External.Interfaces {


	/// <summary>
	/// <para>Tells the WebView whether permission is granted to use security origin features (resources). </para>
	/// </summary>
	/// <java-name>
	/// com/tencent/zenritro/export/external/interfaces/PermissionRequest
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/zenritro/export/external/interfaces/PermissionRequest", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IPermissionRequestInvoker")]
	public interface IPermissionRequest : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// <para>Call this method to deny this request.</para>
		/// </summary>
		/// <java-name>
		/// deny
		/// </java-name>
		[global::Android.Runtime.Register ("deny", "()V", "GetDenyHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IPermissionRequestInvoker, TBSSDK.Binding.Android")]
		void Deny ();

		/// <summary>
		/// <para>Call this method with a list of granted origin security resources in order to allow or deny this request. Calling this method will cause the call to .onPermissionRequest(Uri, boolean[], Result) to return.</para>
		/// </summary>
		/// <java-name>
		/// grant
		/// </java-name>
		[global::Android.Runtime.Register ("grant", "([Ljava/lang/String;)V", "GetGrant_arrayLjava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IPermissionRequestInvoker, TBSSDK.Binding.Android")]
		void Grant (string[] p0);

		/// <summary>
		/// <para>Call this method to get origin security context for this particular permissions request. </para>
		/// </summary>
		/// <java-name>
		/// getOrigin
		/// </java-name>
		global::Android.Net.Uri? Origin {
			// The Java method returns an android.net.Uri and the property is declared nullable.
			// Callers must therefore handle a null origin. The JNI signature "()Landroid/net/Uri;"
			// must keep matching that return type.
			[global::Android.Runtime.Register ("getOrigin", "()Landroid/net/Uri;", "GetGetOriginHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IPermissionRequestInvoker, TBSSDK.Binding.Android")] get;
		}

		/// <java-name>
		/// getResources
		/// </java-name>
		[global::Android.Runtime.Register ("getResources", "()[Ljava/lang/String;", "GetGetResourcesHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IPermissionRequestInvoker, TBSSDK.Binding.Android")]
		string [] GetResources ();
	}
}
