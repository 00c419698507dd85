/*
 * Declares managed interfaces that mirror the Java listener and callback interfaces of a messaging
 * library, so that C# classes can receive calls made from Java. Each interface's Register
 * attribute gives three things: the Java type name in slash form, an empty signature, and an
 * invoker type. Each member's Register attribute pairs a Java method name, its JNI descriptor and
 * a connector handler. The Android runtime uses that connector to route a Java call into the
 * managed implementation. Several namespaces are reopened in turn, and the using directives let
 * each block name the others' types. No state is held and no call order is imposed here; when each
 * callback fires is decided by the Java code that holds the listener.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

using Com.Tencent.Imsdk.Common;
using Com.Tencent.Imsdk.Conversation;
using Com.Tencent.Imsdk.Ext.Message;
using Com.Tencent.Imsdk.Friendship;
using Com.Tencent.Imsdk.Group;
using Com.Tencent.Imsdk.Session;
using Com.Tencent.Imsdk.V2;

namespace Com.Tencent.Imsdk {

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk']/interface[@name='TIMMessageListener']"
    [Register ("com/tencent/imsdk/TIMMessageListener", "", "Com.Tencent.Imsdk.ITIMMessageListenerInvoker")]
    public interface ITIMMessageListener : IJavaObject {

        /// <summary>
        /// The descriptor "(Ljava/util/List;)Z" means one java.util.List argument and a boolean
        /// result. That is why the managed method takes IList&lt;TIMMessage&gt; and returns bool,
        /// and the bool goes back to the Java caller. If the parameter or return type changes, the
        /// descriptor and the connector name must change with it, or the runtime cannot match the
        /// Java method.
        /// </summary>
        [Register ("onNewMessages", "(Ljava/util/List;)Z", "GetOnNewMessages_Ljava_util_List_Handler:Com.Tencent.Imsdk.ITIMMessageListenerInvoker, TIMSDK.Binding.Android")]
        bool OnNewMessages (IList<Com.Tencent.Imsdk.TIMMessage> p0);
        
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk']/interface[@name='TIMMessageUpdateListener']"
    [Register ("com/tencent/imsdk/TIMMessageUpdateListener", "", "Com.Tencent.Imsdk.ITIMMessageUpdateListenerInvoker")]
    public interface ITIMMessageUpdateListener : IJavaObject {

        /// <summary>
        /// Same shape as OnNewMessages, a List in and a boolean out. It binds the separate Java
        /// method onMessagesUpdate through its own invoker handler, so the two listeners stay
        /// independent.
        /// </summary>
        [Register ("onMessagesUpdate", "(Ljava/util/List;)Z", "GetOnMessagesUpdate_Ljava_util_List_Handler:Com.Tencent.Imsdk.ITIMMessageUpdateListenerInvoker, TIMSDK.Binding.Android")]
        bool OnMessagesUpdate (IList<Com.Tencent.Imsdk.TIMMessage> p0);
        
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk']/interface[@name='TIMOfflinePushListener']"
    [Obsolete ("This class is obsoleted in this android platform")]
    [Register ("com/tencent/imsdk/TIMOfflinePushListener", "", "Com.Tencent.Imsdk.ITIMOfflinePushListenerInvoker")]
    public interface ITIMOfflinePushListener : IJavaObject {

        /// <summary>
        /// The interface carries Obsolete without the error flag, so code that references it still
        /// compiles, with a warning. The descriptor ends in V, meaning the Java method returns
        /// void, so nothing flows back from HandleNotification.
        /// </summary>
        [Register ("handleNotification", "(Lcom/tencent/imsdk/TIMOfflinePushNotification;)V", "GetHandleNotification_Lcom_tencent_imsdk_TIMOfflinePushNotification_Handler:Com.Tencent.Imsdk.ITIMOfflinePushListenerInvoker, TIMSDK.Binding.Android")]
        void HandleNotification (Com.Tencent.Imsdk.TIMOfflinePushNotification p0);
        
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk']/interface[@name='TIMGroupEventListener']"
    [Register ("com/tencent/imsdk/TIMGroupEventListener", "", "Com.Tencent.Imsdk.ITIMGroupEventListenerInvoker")]
    public interface ITIMGroupEventListener : IMBaseListener {

        /// <summary>
        /// This interface extends IMBaseListener rather than IJavaObject directly, so an
        /// implementer also takes on whatever that interface declares. The connector names
        /// ITIMGroupEventListenerInvoker. That keeps this registration apart from
        /// IGroupListener.OnGroupTipsEvent, even though the Java name and descriptor are the same.
        /// </summary>
        [Register ("onGroupTipsEvent", "(Lcom/tencent/imsdk/TIMGroupTipsElem;)V", "GetOnGroupTipsEvent_Lcom_tencent_imsdk_TIMGroupTipsElem_Handler:Com.Tencent.Imsdk.ITIMGroupEventListenerInvoker, TIMSDK.Binding.Android")]
        void OnGroupTipsEvent (Com.Tencent.Imsdk.TIMGroupTipsElem p0);
        
    }
}
namespace Com.Tencent.Imsdk.Group {

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk.group']/interface[@name='GroupListener']"
    [Register ("com/tencent/imsdk/group/GroupListener", "", "Com.Tencent.Imsdk.Group.IGroupListenerInvoker")]
    public interface IGroupListener : IJavaObject {

        /// <summary>
        /// The Java method takes a String and a java.util.Map. The binding surfaces the map as
        /// IDictionary&lt;string, string&gt;, so both keys and values reach managed code as
        /// strings.
        /// </summary>
        [Register ("onGroupAttributeChanged", "(Ljava/lang/String;Ljava/util/Map;)V", "GetOnGroupAttributeChanged_Ljava_lang_String_Ljava_util_Map_Handler:Com.Tencent.Imsdk.Group.IGroupListenerInvoker, TIMSDK.Binding.Android")]
        void OnGroupAttributeChanged (string p0, IDictionary<string, string> p1);

        /// <summary>
        /// Same Java method name and descriptor as ITIMGroupEventListener.OnGroupTipsEvent. The
        /// connector here points at IGroupListenerInvoker, because it belongs to the group
        /// package's GroupListener interface.
        /// </summary>
        [Register ("onGroupTipsEvent", "(Lcom/tencent/imsdk/TIMGroupTipsElem;)V", "GetOnGroupTipsEvent_Lcom_tencent_imsdk_TIMGroupTipsElem_Handler:Com.Tencent.Imsdk.Group.IGroupListenerInvoker, TIMSDK.Binding.Android")]
        void OnGroupTipsEvent (Com.Tencent.Imsdk.TIMGroupTipsElem p0);

        /// <summary>
        /// The parameter is the conversation package's Msg, not TIMMessage, matching the class
        /// named in the JNI descriptor. The method name is used exactly as the Java side spells it.
        /// </summary>
        [Register ("onRecvGroup0x38TipsMessage", "(Lcom/tencent/imsdk/conversation/Msg;)V", "GetOnRecvGroup0x38TipsMessage_Lcom_tencent_imsdk_conversation_Msg_Handler:Com.Tencent.Imsdk.Group.IGroupListenerInvoker, TIMSDK.Binding.Android")]
        void OnRecvGroup0x38TipsMessage (Com.Tencent.Imsdk.Conversation.Msg p0);
        
    }
}
namespace Com.Tencent.Imsdk {
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk']/interface[@name='TIMLogListener']"
    [Register ("com/tencent/imsdk/TIMLogListener", "", "Com.Tencent.Imsdk.ITIMLogListenerInvoker")]
    public interface ITIMLogListener : IJavaObject {

        /// <summary>
        /// The descriptor (ILjava/lang/String;Ljava/lang/String;)V reads as int, String, String and
        /// a void result. The managed parameters keep that order. Swapping the two string
        /// parameters would still bind, but each value would land in the other slot.
        /// </summary>
        [Register ("log", "(ILjava/lang/String;Ljava/lang/String;)V", "GetLog_ILjava_lang_String_Ljava_lang_String_Handler:Com.Tencent.Imsdk.ITIMLogListenerInvoker, TIMSDK.Binding.Android")]
        void Log (int p0, string p1, string p2);
        
    }
}

namespace Com.Tencent.Imsdk.Conversation {

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk.conversation']/interface[@name='ConversationListener']"
    [Register ("com/tencent/imsdk/conversation/ConversationListener", "", "Com.Tencent.Imsdk.Conversation.IConversationListenerInvoker")]
    public interface IConversationListener : IJavaObject {

        /// <summary>
        /// Each list callback on this interface takes one java.util.List, exposed as
        /// IList&lt;TIMConversation&gt;, and returns nothing. Add, delete and update arrive through
        /// three separately registered Java methods.
        /// </summary>
        [Register ("onAddConversation", "(Ljava/util/List;)V", "GetOnAddConversation_Ljava_util_List_Handler:Com.Tencent.Imsdk.Conversation.IConversationListenerInvoker, TIMSDK.Binding.Android")]
        void OnAddConversation (IList<TIMConversation> p0);

        [Register ("onDeleteConversation", "(Ljava/util/List;)V", "GetOnDeleteConversation_Ljava_util_List_Handler:Com.Tencent.Imsdk.Conversation.IConversationListenerInvoker, TIMSDK.Binding.Android")]
        void OnDeleteConversation (IList<TIMConversation> p0);

        /// <summary>
        /// The three sync callbacks use the "()V" descriptor: no arguments and no result. Their
        /// connector names drop the parameter suffix, as in GetOnSyncServerFailedHandler against
        /// GetOnAddConversation_Ljava_util_List_Handler.
        /// </summary>
        [Register ("onSyncServerFailed", "()V", "GetOnSyncServerFailedHandler:Com.Tencent.Imsdk.Conversation.IConversationListenerInvoker, TIMSDK.Binding.Android")]
        void OnSyncServerFailed ();

        /// <summary>
        /// Bound to onSyncServerFinish with the same empty descriptor. It pairs with
        /// OnSyncServerStart and OnSyncServerFailed only by name; nothing here enforces an order
        /// among them.
        /// </summary>
        [Register ("onSyncServerFinish", "()V", "GetOnSyncServerFinishHandler:Com.Tencent.Imsdk.Conversation.IConversationListenerInvoker, TIMSDK.Binding.Android")]
        void OnSyncServerFinish ();

        /// <summary>
        /// Like the other sync callbacks, it carries no data. An implementer that needs to track
        /// progress has to keep its own state between these calls.
        /// </summary>
        [Register ("onSyncServerStart", "()V", "GetOnSyncServerStartHandler:Com.Tencent.Imsdk.Conversation.IConversationListenerInvoker, TIMSDK.Binding.Android")]
        void OnSyncServerStart ();

        /// <summary>
        /// Same List-to-IList mapping as OnAddConversation, registered under the Java name
        /// onUpdateConversation.
        /// </summary>
        [Register ("onUpdateConversation", "(Ljava/util/List;)V", "GetOnUpdateConversation_Ljava_util_List_Handler:Com.Tencent.Imsdk.Conversation.IConversationListenerInvoker, TIMSDK.Binding.Android")]
        void OnUpdateConversation (IList<TIMConversation> p0);
        
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk.conversation']/interface[@name='MessageListener']"
    [Register ("com/tencent/imsdk/conversation/MessageListener", "", "Com.Tencent.Imsdk.Conversation.IMessageListenerInvoker")]
    public interface IMessageListener : IJavaObject {

        /// <summary>
        /// Received messages arrive as conversation-package Msg objects, a different type from the
        /// TIMMessage used by ITIMMessageListener. Code that handles both listeners deals with two
        /// message classes.
        /// </summary>
        [Register ("onRecvMessage", "(Ljava/util/List;)V", "GetOnRecvMessage_Ljava_util_List_Handler:Com.Tencent.Imsdk.Conversation.IMessageListenerInvoker, TIMSDK.Binding.Android")]
        void OnRecvMessage (IList<Com.Tencent.Imsdk.Conversation.Msg> p0);

        /// <summary>
        /// Receipts and revocations are typed with classes from the Ext.Message namespace. That is
        /// why this block's interface depends on that namespace as well as its own.
        /// </summary>
        [Register ("onRecvMessageReceipts", "(Ljava/util/List;)V", "GetOnRecvMessageReceipts_Ljava_util_List_Handler:Com.Tencent.Imsdk.Conversation.IMessageListenerInvoker, TIMSDK.Binding.Android")]
        void OnRecvMessageReceipts (IList<Com.Tencent.Imsdk.Ext.Message.TIMMessageReceipt> p0);

        /// <summary>
        /// Revocations come as a list of TIMMessageLocator values, unlike
        /// ITIMMessageRevokedListener.OnMessageRevoked further down, which takes one locator per
        /// call.
        /// </summary>
        [Register ("onRevokeMessage", "(Ljava/util/List;)V", "GetOnRevokeMessage_Ljava_util_List_Handler:Com.Tencent.Imsdk.Conversation.IMessageListenerInvoker, TIMSDK.Binding.Android")]
        void OnRevokeMessage (IList<Com.Tencent.Imsdk.Ext.Message.TIMMessageLocator> p0);

        /// <summary>
        /// Takes the same list-of-Msg shape as OnRecvMessage, but is bound to the Java method
        /// onUpdateMessage.
        /// </summary>
        [Register ("onUpdateMessage", "(Ljava/util/List;)V", "GetOnUpdateMessage_Ljava_util_List_Handler:Com.Tencent.Imsdk.Conversation.IMessageListenerInvoker, TIMSDK.Binding.Android")]
        void OnUpdateMessage (IList<Com.Tencent.Imsdk.Conversation.Msg> p0);

        [Register ("onUploadProgress", "(Lcom/tencent/imsdk/conversation/Msg;IJJ)V", "GetOnUploadProgress_Lcom_tencent_imsdk_conversation_Msg_IJJHandler:Com.Tencent.Imsdk.Conversation.IMessageListenerInvoker, TIMSDK.Binding.Android")]
        void OnUploadProgress (Com.Tencent.Imsdk.Conversation.Msg p0, int p1, long p2, long p3);
        
    }
}

namespace Com.Tencent.Imsdk.Friendship {

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk.friendship']/interface[@name='TIMFriendshipListener']"
    [Register ("com/tencent/imsdk/friendship/TIMFriendshipListener", "", "Com.Tencent.Imsdk.Friendship.ITIMFriendshipListenerInvoker")]
    public interface ITIMFriendshipListener : IJavaObject {

        /// <summary>
        /// Friend requests arrive as a list of TIMFriendPendencyInfo objects, from a
        /// java.util.List.
        /// </summary>
        [Register ("onAddFriendReqs", "(Ljava/util/List;)V", "GetOnAddFriendReqs_Ljava_util_List_Handler:Com.Tencent.Imsdk.Friendship.ITIMFriendshipListenerInvoker, TIMSDK.Binding.Android")]
        void OnAddFriendReqs (IList<Com.Tencent.Imsdk.Friendship.TIMFriendPendencyInfo> p0);

        /// <summary>
        /// The Java List of String becomes IList&lt;string&gt;. OnDelFriends below uses the same
        /// shape under a different Java name.
        /// </summary>
        [Register ("onAddFriends", "(Ljava/util/List;)V", "GetOnAddFriends_Ljava_util_List_Handler:Com.Tencent.Imsdk.Friendship.ITIMFriendshipListenerInvoker, TIMSDK.Binding.Android")]
        void OnAddFriends (IList<string> p0);

        /// <summary>
        /// Same descriptor and element type as OnAddFriends; only the Java method name and the
        /// connector differ.
        /// </summary>
        [Register ("onDelFriends", "(Ljava/util/List;)V", "GetOnDelFriends_Ljava_util_List_Handler:Com.Tencent.Imsdk.Friendship.ITIMFriendshipListenerInvoker, TIMSDK.Binding.Android")]
        void OnDelFriends (IList<string> p0);

        /// <summary>
        /// Profile changes come as a list of TIMSNSChangeInfo, not as strings, so the element type
        /// differs from the add and delete callbacks above it.
        /// </summary>
        [Register ("onFriendProfileUpdate", "(Ljava/util/List;)V", "GetOnFriendProfileUpdate_Ljava_util_List_Handler:Com.Tencent.Imsdk.Friendship.ITIMFriendshipListenerInvoker, TIMSDK.Binding.Android")]
        void OnFriendProfileUpdate (IList<Com.Tencent.Imsdk.Friendship.TIMSNSChangeInfo> p0);
        
    }
}

namespace Com.Tencent.Imsdk {

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk']/interface[@name='TIMConnListener']"
    [Register ("com/tencent/imsdk/TIMConnListener", "", "Com.Tencent.Imsdk.ITIMConnListenerInvoker")]
    public interface ITIMConnListener : IJavaObject {

        /// <summary>
        /// The connection callbacks here have no return value, so the Java caller gets nothing back
        /// from the managed handler.
        /// </summary>
        [Register ("onConnected", "()V", "GetOnConnectedHandler:Com.Tencent.Imsdk.ITIMConnListenerInvoker, TIMSDK.Binding.Android")]
        void OnConnected ();

        /// <summary>
        /// The descriptor (ILjava/lang/String;)V maps to an int and a string. Their meaning is
        /// defined by the Java caller, not here.
        /// </summary>
        [Register ("onDisconnected", "(ILjava/lang/String;)V", "GetOnDisconnected_ILjava_lang_String_Handler:Com.Tencent.Imsdk.ITIMConnListenerInvoker, TIMSDK.Binding.Android")]
        void OnDisconnected (int p0, string p1);

        /// <summary>
        /// A single String argument and a void result.
        /// </summary>
        [Register ("onWifiNeedAuth", "(Ljava/lang/String;)V", "GetOnWifiNeedAuth_Ljava_lang_String_Handler:Com.Tencent.Imsdk.ITIMConnListenerInvoker, TIMSDK.Binding.Android")]
        void OnWifiNeedAuth (string p0);
        
    }
}
namespace Com.Tencent.Imsdk.Session {

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk.session']/interface[@name='IConnectionListener']"
    [Register ("com/tencent/imsdk/session/IConnectionListener", "", "Com.Tencent.Imsdk.Session.IConnectionListenerInvoker")]
    public interface IConnectionListener : IJavaObject {

        /// <summary>
        /// The session package's IConnectionListener has every callback of ITIMConnListener, plus
        /// onConnectFailed and onConnecting. Neither interface derives from the other, so
        /// implementing one does not satisfy the other.
        /// </summary>
        [Register ("onConnectFailed", "(ILjava/lang/String;)V", "GetOnConnectFailed_ILjava_lang_String_Handler:Com.Tencent.Imsdk.Session.IConnectionListenerInvoker, TIMSDK.Binding.Android")]
        void OnConnectFailed (int p0, string p1);

        /// <summary>
        /// Same Java name and "()V" descriptor as ITIMConnListener.OnConnected, but the connector
        /// points at this interface's invoker.
        /// </summary>
        [Register ("onConnected", "()V", "GetOnConnectedHandler:Com.Tencent.Imsdk.Session.IConnectionListenerInvoker, TIMSDK.Binding.Android")]
        void OnConnected ();

        /// <summary>
        /// Takes no arguments. It is the only callback here with no counterpart in
        /// ITIMConnListener, apart from OnConnectFailed.
        /// </summary>
        [Register ("onConnecting", "()V", "GetOnConnectingHandler:Com.Tencent.Imsdk.Session.IConnectionListenerInvoker, TIMSDK.Binding.Android")]
        void OnConnecting ();

        /// <summary>
        /// Same int-and-string shape as OnConnectFailed above, registered under onDisconnected.
        /// </summary>
        [Register ("onDisconnected", "(ILjava/lang/String;)V", "GetOnDisconnected_ILjava_lang_String_Handler:Com.Tencent.Imsdk.Session.IConnectionListenerInvoker, TIMSDK.Binding.Android")]
        void OnDisconnected (int p0, string p1);

        /// <summary>
        /// Mirrors ITIMConnListener.OnWifiNeedAuth with its own registration.
        /// </summary>
        [Register ("onWifiNeedAuth", "(Ljava/lang/String;)V", "GetOnWifiNeedAuth_Ljava_lang_String_Handler:Com.Tencent.Imsdk.Session.IConnectionListenerInvoker, TIMSDK.Binding.Android")]
        void OnWifiNeedAuth (string p0);
        
    }
}
namespace Com.Tencent.Imsdk {

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk']/interface[@name='TIMUploadProgressListener']"
    [Register ("com/tencent/imsdk/TIMUploadProgressListener", "", "Com.Tencent.Imsdk.ITIMUploadProgressListenerInvoker")]
    public interface ITIMUploadProgressListener : IJavaObject {

        /// <summary>
        /// This shares the Java name onMessagesUpdate with ITIMMessageUpdateListener, but its
        /// descriptor (Lcom/.../TIMMessage;III)V takes one message and three ints and returns void.
        /// The connector name encodes those parameters, so the two bindings never collide.
        /// </summary>
        [Register ("onMessagesUpdate", "(Lcom/tencent/imsdk/TIMMessage;III)V", "GetOnMessagesUpdate_Lcom_tencent_imsdk_TIMMessage_IIIHandler:Com.Tencent.Imsdk.ITIMUploadProgressListenerInvoker, TIMSDK.Binding.Android")]
        void OnMessagesUpdate (Com.Tencent.Imsdk.TIMMessage p0, int p1, int p2, int p3);
        
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk']/interface[@name='TIMUserStatusListener']"
    [Register ("com/tencent/imsdk/TIMUserStatusListener", "", "Com.Tencent.Imsdk.ITIMUserStatusListenerInvoker")]
    public interface ITIMUserStatusListener : IJavaObject {

        /// <summary>
        /// A no-argument void callback. The connector GetOnForceOfflineHandler follows the
        /// no-parameter naming pattern.
        /// </summary>
        [Register ("onForceOffline", "()V", "GetOnForceOfflineHandler:Com.Tencent.Imsdk.ITIMUserStatusListenerInvoker, TIMSDK.Binding.Android")]
        void OnForceOffline ();

        /// <summary>
        /// Also a no-argument void callback, bound to onUserSigExpired.
        /// </summary>
        [Register ("onUserSigExpired", "()V", "GetOnUserSigExpiredHandler:Com.Tencent.Imsdk.ITIMUserStatusListenerInvoker, TIMSDK.Binding.Android")]
        void OnUserSigExpired ();
        
    }
}
namespace Com.Tencent.Imsdk.Common {

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk.common']/interface[@name='IContextFetcher']"
    [Register ("com/tencent/imsdk/common/IContextFetcher", "", "Com.Tencent.Imsdk.Common.IContextFetcherInvoker")]
    public interface IContextFetcher : IJavaObject {

        /// <summary>
        /// These are getter-only properties. The Register attribute sits on each get accessor
        /// rather than on the property, because Java exposes them as the methods getContext,
        /// isInited and isOnline.
        /// </summary>
        global::Android.Content.Context Context {
            // The descriptor ()Landroid/content/Context; returns an Android Context, which the
            // binding surfaces as global::Android.Content.Context.
            [Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler:Com.Tencent.Imsdk.Common.IContextFetcherInvoker, TIMSDK.Binding.Android")]
            get;
        }

        bool IsInited {
            // The Java name isInited returns Z, a boolean, and is presented as the read-only
            // property IsInited.
            [Register ("isInited", "()Z", "GetIsInitedHandler:Com.Tencent.Imsdk.Common.IContextFetcherInvoker, TIMSDK.Binding.Android")]
            get;
        }

        bool IsOnline {
            // Same boolean-getter pattern, bound to isOnline.
            [Register ("isOnline", "()Z", "GetIsOnlineHandler:Com.Tencent.Imsdk.Common.IContextFetcherInvoker, TIMSDK.Binding.Android")]
            get;
        }
        
    }
}
namespace Com.Tencent.Imsdk.V2 {

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk.v2']/interface[@name='V2TIMCallback']"
    [Register ("com/tencent/imsdk/v2/V2TIMCallback", "", "Com.Tencent.Imsdk.V2.IV2TIMCallbackInvoker")]
    public interface IV2TIMCallback : IJavaObject {

        /// <summary>
        /// Same Java method names and descriptors as ITIMCallBack in the root namespace. It is
        /// still a distinct Java interface with its own invoker, so the two are not
        /// interchangeable.
        /// </summary>
        [Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Tencent.Imsdk.V2.IV2TIMCallbackInvoker, TIMSDK.Binding.Android")]
        void OnError (int p0, string p1);

        /// <summary>
        /// The success callback carries no value; IV2TIMValueCallback is the form that delivers
        /// one.
        /// </summary>
        [Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Tencent.Imsdk.V2.IV2TIMCallbackInvoker, TIMSDK.Binding.Android")]
        void OnSuccess ();
        
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk.v2']/interface[@name='V2TIMDownloadCallback']"
    [Register ("com/tencent/imsdk/v2/V2TIMDownloadCallback", "", "Com.Tencent.Imsdk.V2.IV2TIMDownloadCallbackInvoker")]
    public interface IV2TIMDownloadCallback : IV2TIMCallback {

        /// <summary>
        /// The $ in V2TIMElem$V2ProgressInfo is the JNI form of a nested class, which is why the
        /// managed type is written V2TIMElem.V2ProgressInfo. Because this interface extends
        /// IV2TIMCallback, implementers must also provide OnError and OnSuccess.
        /// </summary>
        [Register ("onProgress", "(Lcom/tencent/imsdk/v2/V2TIMElem$V2ProgressInfo;)V", "GetOnProgress_Lcom_tencent_imsdk_v2_V2TIMElem_V2ProgressInfo_Handler:Com.Tencent.Imsdk.V2.IV2TIMDownloadCallbackInvoker, TIMSDK.Binding.Android")]
        void OnProgress (Com.Tencent.Imsdk.V2.V2TIMElem.V2ProgressInfo p0);
        
    }
}

namespace Com.Tencent.Imsdk {

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk']/interface[@name='TIMCallBack']"
    [Register ("com/tencent/imsdk/TIMCallBack", "", "Com.Tencent.Imsdk.ITIMCallBackInvoker")]
    public interface ITIMCallBack : IJavaObject {

        /// <summary>
        /// Error callback taking an int and a string, in that order, matching
        /// (ILjava/lang/String;)V.
        /// </summary>
        [Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Tencent.Imsdk.ITIMCallBackInvoker, TIMSDK.Binding.Android")]
        void OnError (int p0, string p1);

        /// <summary>
        /// A no-argument success callback; ITIMValueCallBack below is the variant that passes a
        /// result.
        /// </summary>
        [Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Tencent.Imsdk.ITIMCallBackInvoker, TIMSDK.Binding.Android")]
        void OnSuccess ();
        
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk']/interface[@name='TIMValueCallBack']"
    [Register ("com/tencent/imsdk/TIMValueCallBack", "", "Com.Tencent.Imsdk.ITIMValueCallBackInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
    public interface ITIMValueCallBack : IJavaObject {

        // The interface is marked with a Java type parameter T but is not generic in C#. Only the
        // attribute records the parameter.
        [Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Tencent.Imsdk.ITIMValueCallBackInvoker, TIMSDK.Binding.Android")]
        void OnError (int p0, string p1);

        // Java erases T to Object, so the descriptor is (Ljava/lang/Object;)V and the implementer
        // receives a Java.Lang.Object. The implementer must convert it to the expected type
        // itself, for example with JavaCast.
        [Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler:Com.Tencent.Imsdk.ITIMValueCallBackInvoker, TIMSDK.Binding.Android")]
        void OnSuccess (Java.Lang.Object p0);
        
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk']/interface[@name='TIMRefreshListener']"
    [Register ("com/tencent/imsdk/TIMRefreshListener", "", "Com.Tencent.Imsdk.ITIMRefreshListenerInvoker")]
    public interface ITIMRefreshListener : IJavaObject {

        /// <summary>
        /// A no-argument void callback, registered separately from the list-taking
        /// OnRefreshConversation.
        /// </summary>
        [Register ("onRefresh", "()V", "GetOnRefreshHandler:Com.Tencent.Imsdk.ITIMRefreshListenerInvoker, TIMSDK.Binding.Android")]
        void OnRefresh ();

        /// <summary>
        /// Conversations arrive as a java.util.List exposed as IList&lt;TIMConversation&gt;.
        /// </summary>
        [Register ("onRefreshConversation", "(Ljava/util/List;)V", "GetOnRefreshConversation_Ljava_util_List_Handler:Com.Tencent.Imsdk.ITIMRefreshListenerInvoker, TIMSDK.Binding.Android")]
        void OnRefreshConversation (IList<Com.Tencent.Imsdk.TIMConversation> p0);
        
    }
}
namespace Com.Tencent.Imsdk.V2 {

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk.v2']/interface[@name='V2TIMValueCallback']"
    [Register ("com/tencent/imsdk/v2/V2TIMValueCallback", "", "Com.Tencent.Imsdk.V2.IV2TIMValueCallbackInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
    public interface IV2TIMValueCallback : IJavaObject {

        // Same error shape as IV2TIMCallback.OnError.
        [Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.Tencent.Imsdk.V2.IV2TIMValueCallbackInvoker, TIMSDK.Binding.Android")]
        void OnError (int p0, string p1);

        // As with ITIMValueCallBack, the erased T reaches managed code as Java.Lang.Object, and
        // the implementer converts it to its real type.
        [Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler:Com.Tencent.Imsdk.V2.IV2TIMValueCallbackInvoker, TIMSDK.Binding.Android")]
        void OnSuccess (Java.Lang.Object p0);
        
    }
}
namespace Com.Tencent.Imsdk.Ext.Message {

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk.ext.message']/interface[@name='TIMMessageReceiptListener']"
    [Register ("com/tencent/imsdk/ext/message/TIMMessageReceiptListener", "", "Com.Tencent.Imsdk.Ext.Message.ITIMMessageReceiptListenerInvoker")]
    public interface ITIMMessageReceiptListener : IMBaseListener {

        /// <summary>
        /// This interface extends IMBaseListener rather than IJavaObject directly. Receipts come as
        /// a list of TIMMessageReceipt.
        /// </summary>
        [Register ("onRecvReceipt", "(Ljava/util/List;)V", "GetOnRecvReceipt_Ljava_util_List_Handler:Com.Tencent.Imsdk.Ext.Message.ITIMMessageReceiptListenerInvoker, TIMSDK.Binding.Android")]
        void OnRecvReceipt (IList<Com.Tencent.Imsdk.Ext.Message.TIMMessageReceipt> p0);
        
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk.ext.message']/interface[@name='TIMMessageRevokedListener']"
    [Register ("com/tencent/imsdk/ext/message/TIMMessageRevokedListener", "", "Com.Tencent.Imsdk.Ext.Message.ITIMMessageRevokedListenerInvoker")]
    public interface ITIMMessageRevokedListener : IMBaseListener {

        /// <summary>
        /// Receives one TIMMessageLocator per call, described by a single object in the descriptor
        /// rather than a List.
        /// </summary>
        [Register ("onMessageRevoked", "(Lcom/tencent/imsdk/ext/message/TIMMessageLocator;)V", "GetOnMessageRevoked_Lcom_tencent_imsdk_ext_message_TIMMessageLocator_Handler:Com.Tencent.Imsdk.Ext.Message.ITIMMessageRevokedListenerInvoker, TIMSDK.Binding.Android")]
        void OnMessageRevoked (Com.Tencent.Imsdk.Ext.Message.TIMMessageLocator p0);
        
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk.ext.message']/interface[@name='TIMSendMsgToMultiUserCallback']"
    [Register ("com/tencent/imsdk/ext/message/TIMSendMsgToMultiUserCallback", "", "Com.Tencent.Imsdk.Ext.Message.ITIMSendMsgToMultiUserCallbackInvoker")]
    public interface ITIMSendMsgToMultiUserCallback : IJavaObject {

        /// <summary>
        /// The error callback has a third argument, a TIMBatchOprDetailInfo, so the descriptor
        /// lists three parameters. The connector name spells out all three.
        /// </summary>
        [Register ("onError", "(ILjava/lang/String;Lcom/tencent/imsdk/ext/message/TIMBatchOprDetailInfo;)V", "GetOnError_ILjava_lang_String_Lcom_tencent_imsdk_ext_message_TIMBatchOprDetailInfo_Handler:Com.Tencent.Imsdk.Ext.Message.ITIMSendMsgToMultiUserCallbackInvoker, TIMSDK.Binding.Android")]
        void OnError (int p0, string p1, Com.Tencent.Imsdk.Ext.Message.TIMBatchOprDetailInfo p2);

        /// <summary>
        /// The success callback takes no arguments; any per-recipient detail is passed only through
        /// OnError.
        /// </summary>
        [Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Tencent.Imsdk.Ext.Message.ITIMSendMsgToMultiUserCallbackInvoker, TIMSDK.Binding.Android")]
        void OnSuccess ();
        
    }
}
namespace Com.Tencent.Imsdk.V2 {

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.imsdk.v2']/interface[@name='V2TIMSendCallback']"
    [Register ("com/tencent/imsdk/v2/V2TIMSendCallback", "", "Com.Tencent.Imsdk.V2.IV2TIMSendCallbackInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
    public interface IV2TIMSendCallback : IV2TIMValueCallback {

        // Because IV2TIMSendCallback extends IV2TIMValueCallback, an implementer supplies OnError,
        // OnSuccess(Java.Lang.Object) and this OnProgress. The descriptor (I)V is one int and no
        // result, which gives the connector name GetOnProgress_IHandler.
        [Register ("onProgress", "(I)V", "GetOnProgress_IHandler:Com.Tencent.Imsdk.V2.IV2TIMSendCallbackInvoker, TIMSDK.Binding.Android")]
        void OnProgress (int p0);
        
    }
}
