/*
 * Receives push callbacks from the Mi Push SDK and, once registration succeeds, hands the first
 * command argument to the Tencent IM offline push manager. Each message callback copies the
 * content, topic, alias and user account of the latest message into instance fields, overwriting
 * whatever the previous callback stored.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Tencent.Imsdk.V2;
using Com.Xiaomi.Mipush.Sdk;
using System.Runtime.CompilerServices;

namespace LanlaLix
{
    /// <summary>
    /// The Name attribute fixes the Java class name generated for this receiver, so the manifest
    /// entry and the push SDK refer to the same class.
    /// </summary>
    [BroadcastReceiver(Name = "com.melvolia985.course.MessageReceiver")]
    public class MessageReceiver : PushMessageReceiver
    {
        private string _message;
        private string _topic;
        private string _alias;
        private string _userAccount;



        public MessageReceiver()
        {
        }

        public override void OnReceivePassThroughMessage(Context p0, MiPushMessage p1)
        {
            _message = p1.Content;

            _topic = p1.Topic;
            _alias = p1.Alias;
            _userAccount = p1.UserAccount;
        }

        public override void OnNotificationMessageClicked(Context p0, MiPushMessage p1)
        {
            _message = p1.Content;

            _topic = p1.Topic;
            _alias = p1.Alias;
            _userAccount = p1.UserAccount;
        }

        public override void OnNotificationMessageArrived(Context p0, MiPushMessage p1)
        {
            _message = p1.Content;

            _topic = p1.Topic;
            _alias = p1.Alias;
            _userAccount = p1.UserAccount;
        }

        public override void OnCommandResult(Context p0, MiPushCommandMessage p1)
        {

        }

        public override void OnReceiveRegisterResult(Context p0, MiPushCommandMessage p1)
        {
            // Only a zero result code is treated as a successful registration; any other code
            // leaves the IM offline push settings untouched.
            if (p1.ResultCode == 0L)
            {
                // CommandArguments[0] is read without a length check, so a result with no
                // arguments would throw here. It is paired with the fixed id 11184 in the offline
                // push config.
                V2TIMOfflinePushConfig v2TIMOfflinePushConfig = new V2TIMOfflinePushConfig(11184L, p1.CommandArguments[0]);
                V2TIMOfflinePushManager offlinePushManager = V2TIMManager.OfflinePushManager;
                // The callback is null, so whether the IM SDK accepted the config is never
                // reported.
                offlinePushManager.SetOfflinePushConfig(v2TIMOfflinePushConfig, null);
            }
        }
    }

}
