using Android.Runtime;

namespace Com.Tencent.Zenritro.Sdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.zenritro.sdk']/interface[@name='ITbsListener']"
	[Register ("com/tencent/zenritro/sdk/TbsListener", "", "Com.Tencent.Zenritro.Sdk.ITbsListenerInvoker")]
	public interface ITbsListener : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.sdk']/interface[@name='ITbsListener']/method[@name='onDownloadFinish' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onDownloadFinish", "(I)V", "GetOnDownloadFinish_IHandler:Com.Tencent.Zenritro.Sdk.ITbsListenerInvoker, TBSSDK.Binding.Android")]
		void OnDownloadFinish (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.sdk']/interface[@name='ITbsListener']/method[@name='onDownloadProgress' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onDownloadProgress", "(I)V", "GetOnDownloadProgress_IHandler:Com.Tencent.Zenritro.Sdk.ITbsListenerInvoker, TBSSDK.Binding.Android")]
		void OnDownloadProgress (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.sdk']/interface[@name='ITbsListener']/method[@name='onInstallFinish' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onInstallFinish", "(I)V", "GetOnInstallFinish_IHandler:Com.Tencent.Zenritro.Sdk.ITbsListenerInvoker, TBSSDK.Binding.Android")]
		void OnInstallFinish (int p0);

	}
}
