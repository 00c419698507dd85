/*
 * Adapts Tencent IM SDK listener and callback interfaces to the hybrid web page by turning each
 * event into a call of a global JavaScript function through WebEventHandler.Current.RunJavascript.
 * Messages and conversations are first serialized to JSON by WebEventHandler helpers. They are
 * then embedded as a quoted JSON string literal and rebuilt in the page with JSON.parse. The
 * callback classes derive from Java.Lang.Object so they can be handed to the Java SDK, and they
 * forward results to .NET delegates.
 */
using Com.Tencent.Imsdk.V2;
using Newtonsoft.Json.Linq;
using Org.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace LanlaLix
{
    public class TIMEventHandler : V2TIMSDKListener
    {
        V2TIMManager _manager;
        public override void OnConnectFailed(int code, string error)
        {
            // The SDK error code is passed through as the first argument, while OnConnecting and
            // OnConnectSuccess send the fixed codes -1 and -2. The ?. means nothing runs when no
            // WebEventHandler is current.
            WebEventHandler.Current?.RunJavascript($"onTimInfo({code},'连接断开')");
        }

        public override void OnConnecting()
        {
            WebEventHandler.Current?.RunJavascript($"onTimInfo(-1,'正在重新连接...')");
        }

        public override void OnConnectSuccess()
        {
            WebEventHandler.Current?.RunJavascript($"onTimInfo(-2,'连接成功')");
        }

        public override void OnKickedOffline()
        {
            // Kick-off and signature expiry go to onTimError rather than onTimInfo, with codes -1
            // and -2 to tell them apart.
            WebEventHandler.Current?.RunJavascript($"onTimError(-1,'你的账号在其他终端登录')");
        }

        public override void OnUserSigExpired()
        {
            WebEventHandler.Current?.RunJavascript($"onTimError(-2,'用户签名过期')");
        }

        public override void OnSelfInfoUpdated(V2TIMUserFullInfo Info)
        {

        }
    }

    public class TIMMessageListener : V2TIMAdvancedMsgListener
    {
        public override void OnRecvNewMessage(V2TIMMessage msg)
        {
            JObject message = WebEventHandler.SerializeMessage(msg);
            // JsonConvert.ToString turns the JSON text into an escaped, quoted JavaScript string
            // literal, so quotes or line breaks in message content cannot break the script.
            // JSON.parse then rebuilds the object in the page.
            WebEventHandler.Current.RunJavascript($"onTimNewMessage(JSON.parse({Newtonsoft.Json.JsonConvert.ToString(message.ToString())}))");
        }

        public override void OnRecvC2CReadReceipt(IList<V2TIMMessageReceipt> receiptList)
        {

        }

        public override void OnRecvMessageRevoked(string msgID)
        {

        }
    }

    public class TIMConversationListener : V2TIMConversationListener
    {
        public override void OnNewConversation(IList<V2TIMConversation> conversationList)
        {
            // Conversations for which SerializeConversation returns null are skipped, so the array
            // can be shorter than the input or empty, and the page is still called.
            JArray conversations = new JArray();
            foreach (V2TIMConversation conversation in conversationList)
            {
                JObject conv = WebEventHandler.SerializeConversation(conversation);
                if (conv != null)
                    conversations.Add(conv);
            }
            WebEventHandler.Current.RunJavascript($"onTimNewConversation(JSON.parse({Newtonsoft.Json.JsonConvert.ToString(conversations.ToString())}))");
        }

        public override void OnConversationChanged(IList<V2TIMConversation> conversationList)
        {
            JArray conversations = new JArray();
            foreach (V2TIMConversation conversation in conversationList)
            {
                JObject conv = WebEventHandler.SerializeConversation(conversation);
                if (conv!=null)
                    conversations.Add(conv);
            }
            WebEventHandler.Current.RunJavascript($"onTimConversationChanged(JSON.parse({Newtonsoft.Json.JsonConvert.ToString(conversations.ToString())}))");
        }
    }

    public class TIMGroupListener : V2TIMGroupListener
    {
        public override void OnReceiveRESTCustomData(string groupID, byte[] customData)
        {
            // The custom data is decoded as UTF-8 text before any JSON check.
            string s = Encoding.UTF8.GetString(customData);
            // Only text starting with [ or { is tried as JSON, and DeserializeObject serves only
            // to validate it. For example, {"a":1} reaches the page as an object, while hello or a
            // malformed {x ends in the string call below. Any exception inside the try, including
            // one from RunJavascript, also falls through to that call.
            if (s.StartsWith('[') || s.StartsWith('{'))
            {
                try
                {
                    object o = Newtonsoft.Json.JsonConvert.DeserializeObject(s);
                    WebEventHandler.Current.RunJavascript($"onTimGroupNotification({Newtonsoft.Json.JsonConvert.ToString(groupID)},JSON.parse({Newtonsoft.Json.JsonConvert.ToString(s)}))");
                    return;
                }
                catch (Exception)
                {

                }
            }
                // The text is sent as a plain JavaScript string literal, and the groupID is quoted
                // the same way.
                WebEventHandler.Current.RunJavascript($"onTimGroupNotification({Newtonsoft.Json.JsonConvert.ToString(groupID)},{Newtonsoft.Json.JsonConvert.ToString(s)})");
        }
    }

    public class TIMActionCallback : Java.Lang.Object, IV2TIMCallback
    {
        Action _success;
        Action<int, string> _error;
        /// <summary>
        /// Both delegates may be null. An error is always reported to the page first and then
        /// passed to the optional error delegate.
        /// </summary>
        public TIMActionCallback(Action success, Action<int, string> error = null)
        {
            _success = success;
            _error = error;
        }

        public void OnError(int p0, string p1)
        {
            WebEventHandler.Current?.RunJavascript($"onTimError({p0},{Newtonsoft.Json.JsonConvert.ToString(p1)})");
            _error?.Invoke(p0, p1);
        }

        public void OnSuccess()
        {
            _success?.Invoke();
        }
    }

    /// <summary>
    /// Reports logout success to the page as onTimLogout and logout failure as onTimError; no
    /// delegate is involved.
    /// </summary>
    public class TIMLogoutCallback : Java.Lang.Object, IV2TIMCallback
    {
        public void OnError(int p0, string p1)
        {
            WebEventHandler.Current?.RunJavascript($"onTimError({p0},{Newtonsoft.Json.JsonConvert.ToString(p1)})");
        }

        public void OnSuccess()
        {
            WebEventHandler.Current?.RunJavascript("onTimLogout()");
        }
    }

    /// <summary>
    /// Unlike TIMActionCallback, errors are not reported to the page; they only reach the optional
    /// delegate. The success value arrives as a raw Java.Lang.Object that the caller must cast.
    /// </summary>
    public class TIMValueCallback : Java.Lang.Object, IV2TIMValueCallback
    {
        Action<Java.Lang.Object> _success;
        Action<int, string> _error;
        public TIMValueCallback(Action<Java.Lang.Object> success, Action<int, string> error = null)
        {
            _success = success;
            _error = error;
        }

        public void OnError(int p0, string p1)
        {
            _error?.Invoke(p0, p1);
        }

        public void OnSuccess(Java.Lang.Object p0)
        {
            _success?.Invoke(p0);
        }
    }
}
