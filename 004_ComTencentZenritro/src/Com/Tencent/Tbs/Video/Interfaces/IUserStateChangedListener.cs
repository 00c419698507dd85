using Android.Runtime;

namespace Com.Tencent.Tbs.Video.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.tbs.video.interfaces']/interface[@name='IUserStateChangedListener']"
	[Register ("com/tencent/tbs/video/interfaces/IUserStateChangedListener", "", "Com.Tencent.Tbs.Video.Interfaces.IUserStateChangedListenerInvoker")]
	public interface IUserStateChangedListener : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.tbs.video.interfaces']/interface[@name='IUserStateChangedListener']/method[@name='onUserStateChanged' and count(parameter)=0]"
		[Register ("onUserStateChanged", "()V", "GetOnUserStateChangedHandler:Com.Tencent.Tbs.Video.Interfaces.IUserStateChangedListenerInvoker, TBSSDK.Binding.Android")]
		void OnUserStateChanged ();

	}
}
