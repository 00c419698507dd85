/*
 * Shows a toast in the current web page when this broadcast arrives by calling the page's
 * toastMessage function through the shared WebEventHandler.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using ICSharpCode.SharpZipLib.Zip;
using Android.Runtime;

namespace LanlaLix
{
    //下载文件的监听器
    [BroadcastReceiver(Name = "com.jaldenix.course.DownloadCompleteReceiver")]
    public class DownloadCompleteReceiver : BroadcastReceiver
    {
        public DownloadCompleteReceiver() : base()
        {
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // If no handler is current, the broadcast is dropped, and the intent's contents are
            // never read.
            if (WebEventHandler.Current != null)
                WebEventHandler.Current.RunJavascript("toastMessage('文件下载完成')");
        }
    }
}
