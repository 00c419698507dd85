// Stand-in for a phone maker's push SDK: there is no push service here, so a
// registration is only written out and no message ever arrives.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Com.Xiaomi.Mipush.Sdk
{
	public static class MiPushClient
	{
		public static void RegisterPush (Context context, string appId, string appKey) =>
			Console.WriteLine ("push registration: no service here");
	}

	public class MiPushMessage : Java.Lang.Object
	{
		public string Content { get; set; }
		public string Topic { get; set; }
		public string Alias { get; set; }
		public string UserAccount { get; set; }
	}

	public class MiPushCommandMessage : Java.Lang.Object
	{
		public long ResultCode { get; set; }
		public IList<string> CommandArguments { get; set; }
	}

	public abstract class PushMessageReceiver : BroadcastReceiver
	{
		/// <summary>
		/// Empty here, so no intent ever reaches the callbacks below; the SDK's receiver decodes
		/// the intent and calls them.
		/// </summary>
		public override void OnReceive (Context context, Intent intent) { }

		public virtual void OnReceivePassThroughMessage (Context context, MiPushMessage message) { }
		public virtual void OnNotificationMessageClicked (Context context, MiPushMessage message) { }
		public virtual void OnNotificationMessageArrived (Context context, MiPushMessage message) { }
		public virtual void OnCommandResult (Context context, MiPushCommandMessage message) { }
		public virtual void OnReceiveRegisterResult (Context context, MiPushCommandMessage message) { }
	}
}
