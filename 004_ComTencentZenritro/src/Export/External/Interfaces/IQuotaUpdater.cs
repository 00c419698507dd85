namespace Com.Tencent.Zenritro.Export.External.Interfaces {


	/// <java-name>
	/// com/tencent/zenritro/export/external/interfaces/QuotaUpdater
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/zenritro/export/external/interfaces/QuotaUpdater", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IQuotaUpdaterInvoker")]
	public interface IQuotaUpdater : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// <para>Respond to a quota request.</para>
		/// </summary>
		/// <java-name>
		/// updateQuota
		/// </java-name>
		[global::Android.Runtime.Register ("updateQuota", "(J)V", "GetUpdateQuota_JHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IQuotaUpdaterInvoker, TBSSDK.Binding.Android")]
		void UpdateQuota (long p0);
	}
}
