/*
 * Declares a managed, read-only view of a Java SSL error: the certificate, the URL, an int primary
 * error code, and int-coded AddError and HasError checks that return booleans. Each member is
 * bound to a Java method by its Register attribute.
 */
namespace Com.Tencent.Zenritro.Export.External.Interfaces {


	/// <java-name>
	/// com/tencent/zenritro/export/external/interfaces/SslError
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/zenritro/export/external/interfaces/SslError", "", "Com.Tencent.Zenritro.Export.External.Interfaces.ISslErrorInvoker")]
	public interface ISslError : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Maps getCertificate to the platform type Android.Net.Http.SslCertificate. It is
		/// nullable, so an error may carry no certificate.
		/// </summary>
		global::Android.Net.Http.SslCertificate? Certificate {
			[global::Android.Runtime.Register ("getCertificate", "()Landroid/net/http/SslCertificate;", "GetGetCertificateHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISslErrorInvoker, TBSSDK.Binding.Android")] get;
		}

		/// <summary>
		/// <para>get error type</para>
		/// </summary>
		/// <returns>
		///  return 错误类型
		/// </returns>
		/// <java-name>
		/// getPrimaryError
		/// </java-name>
		int PrimaryError {
			// The "()I" descriptor returns a Java int, marshalled directly to a C# int.
			[global::Android.Runtime.Register ("getPrimaryError", "()I", "GetGetPrimaryErrorHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISslErrorInvoker, TBSSDK.Binding.Android")] get;
		}

		/// <summary>
		/// Maps getUrl with the descriptor "()Ljava/lang/String;". It is typed string? because the
		/// Java method may return null.
		/// </summary>
		string? Url {
			[global::Android.Runtime.Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISslErrorInvoker, TBSSDK.Binding.Android")] get;
		}

		/// <java-name>
		/// addError
		/// </java-name>
		[global::Android.Runtime.Register ("addError", "(I)Z", "GetAddError_IHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISslErrorInvoker, TBSSDK.Binding.Android")]
		bool AddError (int p0);

		/// <java-name>
		/// hasError
		/// </java-name>
		[global::Android.Runtime.Register ("hasError", "(I)Z", "GetHasError_IHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISslErrorInvoker, TBSSDK.Binding.Android")]
		bool HasError (int p0);
	}
}
