// Stand-in for the instant-messaging SDK's V2 types the app calls. There is no IM server: sign-in
// succeeds at once, sent messages are kept in memory, handed to the registered message listeners
// and returned by the history calls; the first message of a conversation makes it new to the
// conversation listener, later ones change it; joined groups are remembered. Calls that need a
// sign-in answer with their error callback before it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;

namespace Com.Tencent.Imsdk.V2
{
	public class V2TIMSDKConfig : Java.Lang.Object
	{
		public const int V2timLogNone = 0;

		/// <summary>
		/// The level is ignored; the SDK applies it to its logging.
		/// </summary>
		public void SetLogLevel (int level) { }
	}

	public class V2TIMSDKListener : Java.Lang.Object
	{
		public virtual void OnConnecting () { }
		public virtual void OnConnectSuccess () { }
		public virtual void OnConnectFailed (int code, string error) { }
		public virtual void OnKickedOffline () { }
		public virtual void OnUserSigExpired () { }
		public virtual void OnSelfInfoUpdated (V2TIMUserFullInfo info) { }
	}

	public class V2TIMAdvancedMsgListener : Java.Lang.Object
	{
		public virtual void OnRecvNewMessage (V2TIMMessage msg) { }
		public virtual void OnRecvC2CReadReceipt (IList<V2TIMMessageReceipt> receiptList) { }
		public virtual void OnRecvMessageRevoked (string msgID) { }
	}

	public class V2TIMConversationListener : Java.Lang.Object
	{
		public virtual void OnNewConversation (IList<V2TIMConversation> conversationList) { }
		public virtual void OnConversationChanged (IList<V2TIMConversation> conversationList) { }
	}

	public class V2TIMGroupListener : Java.Lang.Object
	{
		public virtual void OnReceiveRESTCustomData (string groupID, byte [] customData) { }
	}

	public class V2TIMMessageReceipt : Java.Lang.Object
	{
	}

	public class V2TIMTextElem : Java.Lang.Object
	{
		public string Text { get; set; }
	}

	public class V2TIMCustomElem : Java.Lang.Object
	{
		internal byte [] Data;

		public byte [] GetData () => Data;
	}

	public class V2TIMGroupMemberInfo : Java.Lang.Object
	{
		public string UserID { get; set; }
		public string NickName { get; set; }
		public string FaceUrl { get; set; }
		public string NameCard { get; set; }
		public string FriendRemark { get; set; }
	}

	public class V2TIMGroupTipsElem : Java.Lang.Object
	{
		public string GroupID { get; set; }
		public int MemberCount { get; set; }
		public int Type { get; set; }
		public V2TIMGroupMemberInfo OpMember { get; set; }
	}

	public class V2TIMMessage : Java.Lang.Object
	{
		public const int V2timPriorityDefault = 0;

		public string MsgID { get; set; }
		public string Sender { get; set; }
		public string UserID { get; set; }
		public string GroupID { get; set; }
		public string NickName { get; set; }
		public string FaceUrl { get; set; }
		public string FriendRemark { get; set; }
		public string NameCard { get; set; }
		public string LocalCustomData { get; set; }
		public int LocalCustomInt { get; set; }
		public bool IsSelf { get; set; }
		public bool IsRead { get; set; }
		public bool IsPeerRead { get; set; }
		public int Status { get; set; }
		public long Timestamp { get; set; }
		public V2TIMTextElem TextElem { get; set; }
		public V2TIMCustomElem CustomElem { get; set; }
		public V2TIMGroupTipsElem GroupTipsElem { get; set; }
	}

	public class V2TIMConversation : Java.Lang.Object
	{
		public string ConversationID { get; set; }
		public string GroupID { get; set; }
		public string UserID { get; set; }
		public string FaceUrl { get; set; }
		public string ShowName { get; set; }
		public string DraftText { get; set; }
		public long DraftTimestamp { get; set; }
		public int UnreadCount { get; set; }
		public int Type { get; set; }
	}

	public class V2TIMGroupInfo : Java.Lang.Object
	{
		public string GroupID { get; set; }
	}

	public class V2TIMUserFullInfo : Java.Lang.Object
	{
		internal string Nickname, FaceUrl;

		public string SelfSignature { get; set; }

		public void SetNickname (string nickname) => Nickname = nickname;
		public void SetFaceUrl (string faceUrl) => FaceUrl = faceUrl;
	}

	public class V2TIMOfflinePushConfig : Java.Lang.Object
	{
		internal readonly long BusinessID;
		internal readonly string Token;

		public V2TIMOfflinePushConfig (long businessID, string token)
		{
			BusinessID = businessID;
			Token = token;
		}
	}

	public class V2TIMOfflinePushManager : Java.Lang.Object
	{
		/// <summary>
		/// Only prints the business ID and token and reports success; the SDK registers the token
		/// for offline pushes.
		/// </summary>
		public void SetOfflinePushConfig (V2TIMOfflinePushConfig config, IV2TIMCallback callback)
		{
			Console.WriteLine ($"IM offline push: business {config.BusinessID}, token {config.Token}");
			callback?.OnSuccess ();
		}
	}

	public class V2TIMConversationManager : Java.Lang.Object
	{
		internal V2TIMConversationListener Listener;

		public void SetConversationListener (V2TIMConversationListener listener) => Listener = listener;
	}

	public class V2TIMGroupManager : Java.Lang.Object
	{
		public void GetJoinedGroupList (IV2TIMValueCallback callback)
		{
			if (V2TIMManager.Instance.SignedOut (callback.OnError))
				return;
			var list = new Java.Util.ArrayList ();
			foreach (var groupID in V2TIMManager.JoinedGroups)
				list.Add (new V2TIMGroupInfo { GroupID = groupID });
			callback.OnSuccess (list);
		}
	}

	public class V2TIMMessageManager : Java.Lang.Object
	{
		internal readonly List<V2TIMAdvancedMsgListener> Listeners = new List<V2TIMAdvancedMsgListener> ();

		public void AddAdvancedMsgListener (V2TIMAdvancedMsgListener listener) => Listeners.Add (listener);

		/// <summary>
		/// lastMsg is ignored, so each call returns the newest count matching messages, newest
		/// first, and paging backwards repeats the first page, unlike the SDK, which continues from
		/// lastMsg.
		/// </summary>
		public void GetGroupHistoryMessageList (string groupID, int count, V2TIMMessage lastMsg, IV2TIMValueCallback callback) =>
			History (m => m.GroupID == groupID, count, callback);

		public void GetC2CHistoryMessageList (string userID, int count, V2TIMMessage lastMsg, IV2TIMValueCallback callback) =>
			History (m => m.GroupID == null && m.UserID == userID, count, callback);

		static void History (Func<V2TIMMessage, bool> match, int count, IV2TIMValueCallback callback)
		{
			if (V2TIMManager.Instance.SignedOut (callback.OnError))
				return;
			var list = new Java.Util.ArrayList ();
			foreach (var message in V2TIMManager.Messages.Where (match).Reverse ().Take (count))
				list.Add (message);
			callback.OnSuccess (list);
		}
	}

	public class V2TIMManager : Java.Lang.Object
	{
		public const int V2timStatusLogined = 1;
		public const int V2timStatusLogout = 3;

		internal static readonly List<V2TIMMessage> Messages = new List<V2TIMMessage> ();
		internal static readonly List<string> JoinedGroups = new List<string> ();
		internal static readonly List<V2TIMConversation> Conversations = new List<V2TIMConversation> ();
		const int NotLoggedIn = 1;
		string user;

		public static V2TIMManager Instance { get; } = new V2TIMManager ();
		public static V2TIMMessageManager MessageManager { get; } = new V2TIMMessageManager ();
		public static V2TIMConversationManager ConversationManager { get; } = new V2TIMConversationManager ();
		public static V2TIMGroupManager GroupManager { get; } = new V2TIMGroupManager ();
		public static V2TIMOfflinePushManager OfflinePushManager { get; } = new V2TIMOfflinePushManager ();

		public int LoginStatus { get; private set; } = V2timStatusLogout;

		/// <summary>
		/// Returns true and keeps neither the config nor the listener, so no callback such as
		/// OnConnectSuccess ever fires, where the SDK reports connecting and its results to this
		/// listener.
		/// </summary>
		public bool InitSDK (Context context, int sdkAppID, V2TIMSDKConfig config, V2TIMSDKListener listener) => true;

		/// <summary>
		/// The listener is dropped, so OnReceiveRESTCustomData is never called here; the SDK
		/// delivers group events to it.
		/// </summary>
		public void SetGroupListener (V2TIMGroupListener listener) { }

		/// <summary>
		/// The signature is not checked and any user ID signs in, where the SDK verifies it with
		/// the server and can fail through OnError.
		/// </summary>
		public void Login (string userID, string userSig, IV2TIMCallback callback)
		{
			user = userID;
			LoginStatus = V2timStatusLogined;
			Console.WriteLine ($"IM sign-in: {userID}");
			callback.OnSuccess ();
		}

		public void Logout (IV2TIMCallback callback)
		{
			if (SignedOut (callback.OnError))
				return;
			LoginStatus = V2timStatusLogout;
			Console.WriteLine ($"IM sign-out: {user}");
			callback.OnSuccess ();
		}

		public void JoinGroup (string groupID, string message, IV2TIMCallback callback)
		{
			if (SignedOut (callback.OnError))
				return;
			JoinedGroups.Add (groupID);
			Console.WriteLine ($"IM group joined: {groupID}");
			callback.OnSuccess ();
		}

		public void SetSelfInfo (V2TIMUserFullInfo info, IV2TIMCallback callback)
		{
			if (SignedOut (callback.OnError))
				return;
			Console.WriteLine ($"IM profile: {info.Nickname}, {info.FaceUrl}, {info.SelfSignature}");
			callback.OnSuccess ();
		}

		// Before sign-in the call answers through its error callback.
		internal bool SignedOut (Action<int, string> onError)
		{
			if (LoginStatus == V2timStatusLogined)
				return false;
			onError (NotLoggedIn, "not signed in");
			return true;
		}

		public string SendC2CTextMessage (string text, string userID, IV2TIMValueCallback callback) =>
			Send (new V2TIMMessage { UserID = userID, TextElem = new V2TIMTextElem { Text = text } }, callback);

		public string SendGroupTextMessage (string text, string groupID, int priority, IV2TIMValueCallback callback) =>
			Send (new V2TIMMessage { GroupID = groupID, TextElem = new V2TIMTextElem { Text = text } }, callback);

		public string SendC2CCustomMessage (byte [] customData, string userID, IV2TIMValueCallback callback) =>
			Send (new V2TIMMessage { UserID = userID, CustomElem = new V2TIMCustomElem { Data = customData } }, callback);

		public string SendGroupCustomMessage (byte [] customData, string groupID, int priority, IV2TIMValueCallback callback) =>
			Send (new V2TIMMessage { GroupID = groupID, CustomElem = new V2TIMCustomElem { Data = customData } }, callback);

		string Send (V2TIMMessage message, IV2TIMValueCallback callback)
		{
			if (SignedOut (callback.OnError))
				return null;
			message.MsgID = Guid.NewGuid ().ToString ();
			message.Sender = user;
			message.IsSelf = true;
			message.Timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds ();
			Messages.Add (message);
			Console.WriteLine ($"IM message to {message.GroupID ?? message.UserID}: {message.TextElem?.Text ?? Encoding.UTF8.GetString (message.CustomElem.Data)}");
			foreach (var listener in MessageManager.Listeners)
				listener.OnRecvNewMessage (message);
			var id = message.GroupID != null ? "group_" + message.GroupID : "c2c_" + message.UserID;
			var conversation = Conversations.FirstOrDefault (c => c.ConversationID == id);
			var changed = new List<V2TIMConversation> { conversation ?? new V2TIMConversation {
				ConversationID = id, GroupID = message.GroupID, UserID = message.UserID, ShowName = message.GroupID ?? message.UserID, Type = message.GroupID != null ? 2 : 1 } };
			if (conversation == null) {
				Conversations.Add (changed [0]);
				ConversationManager.Listener?.OnNewConversation (changed);
			} else
				ConversationManager.Listener?.OnConversationChanged (changed);
			callback.OnSuccess (message);
			return message.MsgID;
		}
	}
}
