using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Webkit;
using Android.Widget;
using Com.Tencent.Brinodor.Lebwebrtcsdk;
using Com.Tencent.Imsdk.V2;
using Com.Xiaomi.Mipush.Sdk;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LanlaLix.Tests
{
    /// <summary>
    /// The page's calls that go through outside services (IM and push, share, sign-in, live video,
    /// scanner, update), each reaching its stand-in from the app's start.
    /// </summary>
    public class ServiceTests : AppTest
    {
        public override void Dispose()
        {
            // The IM stand-in is one per process: leave it signed out for the next test.
            if (V2TIMManager.Instance.LoginStatus == V2TIMManager.V2timStatusLogined)
                V2TIMManager.Instance.Logout(new TIMActionCallback(null));
            // Tests set these before launching; clearing them keeps a later test from scanning a
            // stale code or signalling to this test's server, which base.Dispose closes.
            Environment.SetEnvironmentVariable("SCANNER_CODE", null);
            Environment.SetEnvironmentVariable("LIVE_SIGNALING_HOST", null);
            base.Dispose();
        }

        static string Unique(string name) => name + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>The scripts run in the page that call the function, in order.</summary>
        string[] Scripts(string function) => Shown.Where(l => l.StartsWith("script: " + function + "(")).ToArray();

        /// <summary>The messages the last onGroupMessageHistory script hands the page.</summary>
        JArray LastHistory()
        {
            // Takes the text between the first and last backtick, e.g.
            // onGroupMessageHistory(`[...]`) gives [...]; searching from both ends keeps escaped
            // backticks inside the literal, written \`, part of the JSON.
            var script = Scripts("onGroupMessageHistory").Last();
            var json = script.Substring(script.IndexOf('`') + 1, script.LastIndexOf('`') - script.IndexOf('`') - 1);
            // As the page's template literal reads it: \\ is \, \` a backtick and \$ a dollar.
            return JArray.Parse(Regex.Replace(json, @"\\([\\`$])", "$1"));
        }

        [Fact]
        public void Instant_messages_the_page_sends_come_back_to_it_as_new_messages_conversations_and_history()
        {
            Launch(false);
            var user = Unique("friend");
            var group = Unique("group");

            Call("timLogin", "me", "signature");
            Assert.Contains("IM sign-in: me", Shown);
            Assert.Single(Scripts("onTimLogin"));
            Assert.Contains("push registration: no service here", Shown);

            Call("sendTextMessage", user, "hello");
            Call("sendCustomMessage", user, "{\"score\":3}");
            // Each send gives the page one onTimNewMessage, while the conversation, keyed c2c_
            // plus the user, is reported new once and changed once over the two sends.
            Assert.Equal(2, Scripts("onTimNewMessage").Length);
            Assert.Contains($"c2c_{user}", Scripts("onTimNewConversation").Single());
            Assert.Contains($"c2c_{user}", Scripts("onTimConversationChanged").Single());
            // History comes newest first: the custom message sent last is item 0, and its data,
            // being valid JSON, arrives as an object, so score reads as the number 3.
            Call("getMessageHistory", user, 20);
            var history = LastHistory();
            Assert.Equal(3, (int)history[0]["customElem"]["data"]["score"]);
            Assert.Equal("hello", (string)history[1]["textElem"]["text"]);
            Assert.Equal("me", (string)history[1]["sender"]);

            // The group name is new, so joining hands the page an empty history.
            Call("joinGroup", group);
            Assert.Contains($"IM group joined: {group}", Shown);
            Assert.Empty(LastHistory());
            Call("sendGroupTextMessage", group, "hi all");
            Call("sendGroupCustomMessage", group, "plain data");
            // A count of 1 returns only the newest message; custom data that is not JSON stays a
            // plain string.
            Call("getGroupMessageHistory", group, 1);
            Assert.Equal("plain data", (string)LastHistory().Single()["customElem"]["data"]);

            Call("updateProfile", "Me", "http://face/me.png", "hello there");
            Assert.Contains("IM profile: Me, http://face/me.png, hello there", Shown);
            Call("timLogout");
            Assert.Contains("IM sign-out: me", Shown);
            Assert.Single(Scripts("onTimLogout"));
        }

        [Fact]
        public void Signing_in_to_IM_again_while_signed_in_is_skipped_and_after_signing_out_signs_in_anew()
        {
            Launch(false);

            // The second sign-in, made while signed in, prints nothing; Assert.Single with a value
            // checks that the line occurs exactly once.
            Call("timLogin", "me", "signature");
            Call("timLogin", "me", "signature");
            Assert.Single(Shown, "IM sign-in: me");
            Call("timLogout");
            Call("timLogin", "me", "signature");
            Assert.Equal(2, Shown.Count(l => l == "IM sign-in: me"));
        }

        [Fact]
        public void Joining_a_group_already_joined_only_loads_its_history_and_an_IM_error_reaches_the_page()
        {
            Launch(false);
            var group = Unique("group");

            // Before signing in, the join fails and the page gets onTimError with code 1 and the
            // message.
            Call("joinGroup", group);
            Assert.Equal("script: onTimError(1,\"not signed in\")", Scripts("onTimError").Single());

            Call("timLogin", "me", "signature");
            // The second join of the same group prints no join line but still loads history,
            // giving two onGroupMessageHistory scripts.
            Call("joinGroup", group);
            Call("joinGroup", group);
            Assert.Single(Shown, $"IM group joined: {group}");
            Assert.Equal(2, Scripts("onGroupMessageHistory").Length);
        }

        [Fact]
        public void History_escapes_what_would_end_or_interpolate_the_pages_template_literal_and_comes_back_whole()
        {
            Launch(false);
            var user = Unique("friend");
            // While signed out, asking for history runs no script in the page.
            Call("getMessageHistory", user, 20);
            Assert.Empty(Scripts("onGroupMessageHistory"));
            Call("timLogin", "me", "signature");

            // Holds a double quote, a backslash, backticks and ${, each of which would end or
            // change a JavaScript template literal if passed raw.
            var text = "He said \"see you\" \\ a `quoted` ${name}";
            Call("sendTextMessage", user, text);
            Call("getMessageHistory", user, 20);

            // In the script line the backticks and ${ carry a backslash; LastHistory undoes that
            // escaping and must give back exactly the text sent.
            Assert.Contains("a \\`quoted\\` \\${name}", Scripts("onGroupMessageHistory").Last());
            Assert.Equal(text, (string)LastHistory().Single()["textElem"]["text"]);
        }

        /// <summary>
        /// The first case parses and is passed wrapped in JSON.parse of a string literal; the other
        /// two do not parse and are passed as quoted strings.
        /// </summary>
        [Theory]
        [InlineData("{\"kick\":\"u1\"}", "JSON.parse(\"{\\\"kick\\\":\\\"u1\\\"}\")")]
        [InlineData("[not json", "\"[not json\"")]
        [InlineData("closed", "\"closed\"")]
        public void A_group_notification_reaches_the_page_as_JSON_when_it_parses_and_as_text_otherwise(string data, string argument)
        {
            Launch(false);

            // Calls the group listener as the IM SDK would; Settle then runs the UI queue, so the
            // script it leads to has been printed before the check.
            new TIMGroupListener().OnReceiveRESTCustomData("g1", System.Text.Encoding.UTF8.GetBytes(data));
            Settle();

            Assert.Equal($"script: onTimGroupNotification(\"g1\",{argument})", Scripts("onTimGroupNotification").Single());
        }

        /// <summary>
        /// Result code 0 is success; any other code, such as 70000001, leaves the IM offline push
        /// token unset.
        /// </summary>
        [Theory]
        [InlineData(0L, true)]
        [InlineData(70000001L, false)]
        public void The_push_registration_result_sets_the_IM_offline_push_token_only_when_it_succeeded(long resultCode, bool set)
        {
            Launch(false);

            new MessageReceiver().OnReceiveRegisterResult(Application.Context,
                new MiPushCommandMessage { ResultCode = resultCode, CommandArguments = new[] { "push-token" } });

            Assert.Equal(set, Shown.Contains("IM offline push: business 11184, token push-token"));
        }

        /// <summary>
        /// wechat, moments and favorite go to messenger scenes 0, 1 and 2; {0} is the cached
        /// image's name, which the test computes below.
        /// </summary>
        [Theory]
        [InlineData("wechat", "messenger share to scene 0: Lesson http://example.test/lesson: no service here")]
        [InlineData("moments", "messenger share to scene 1: Lesson http://example.test/lesson: no service here")]
        [InlineData("favorite", "messenger share to scene 2: Lesson http://example.test/lesson: no service here")]
        [InlineData("weibo", "microblog share: Lesson http://example.test/lesson")]
        [InlineData("qq", "chat-app share: Lesson http://example.test/lesson: no service here")]
        [InlineData("qzone", "chat-app space share: Lesson http://example.test/lesson: no service here")]
        [InlineData("other", "intent: android.intent.action.SEND content://com.jaldenix.course.fileprovider/{0}.jpg android.intent.extra.TEXT=Lesson http://example.test/lesson android.intent.extra.STREAM=content://com.jaldenix.course.fileprovider/{0}.jpg")]
        public void Share_reaches_each_target_with_the_title_and_url_and_the_image(string target, string shown)
        {
            // Served by the test server so the download succeeds, with the four bytes jpeg as its
            // body.
            Routes["/cover.jpg"] = r => "jpeg";
            var image = _serverUrl + "cover.jpg";
            OpenWindow(false);

            Call("openShare", "Lesson", "http://example.test/lesson", image, target);

            // The image's name is the MD5 of its URL's UTF-8 bytes, turned into text by
            // ByteToString, so the same URL always maps to the same cached file.
            var imageName = WebEventHandlerBase.ByteToString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(image)));
            // Until rather than a single check, because the share line may come only after the
            // image download.
            Until(() => Shown.Contains(string.Format(shown, imageName)));
            // For the system share, the downloaded bytes are checked in the cached file that the
            // intent's content URI names.
            if (target == "other")
                Assert.Equal("jpeg", File.ReadAllText(Path.Combine(Application.Context.CacheDir.AbsolutePath, "images", imageName + ".jpg")));
        }

        [Fact]
        public void Share_goes_on_without_an_image_that_cannot_be_fetched()
        {
            // missing.jpg has no route, so the server answers 404 and the download fails.
            OpenWindow(false);

            foreach (var target in new[] { "wechat", "weibo", "other" })
                Call("openShare", "Lesson", "http://example.test/lesson", _serverUrl + "missing.jpg", target);

            // Each target still shares; the intent has no stream, which leaves two spaces where
            // the content URI would be.
            Until(() => Shown.Contains("messenger share to scene 0: Lesson http://example.test/lesson: no service here")
                && Shown.Contains("microblog share: Lesson http://example.test/lesson")
                && Shown.Contains("intent: android.intent.action.SEND  android.intent.extra.TEXT=Lesson http://example.test/lesson"));
        }

        [Fact]
        public void QQ_and_Qzone_share_from_a_tab_page_tell_the_page_the_services_error()
        {
            // Launch only, so the calls come from a tab page and not from an opened window.
            Launch(false);

            Call("openShare", "Lesson", "http://example.test/lesson", "", "qq");
            Call("openShare", "Lesson", "http://example.test/lesson", "", "qzone");

            Assert.Contains("chat-app space share: Lesson http://example.test/lesson: no service here", Shown);
            Assert.Equal(2, Scripts("toastMessage").Count(l => l == "script: toastMessage(\"no chat-app service here\")"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Sign_in_reaches_each_service_whose_error_the_page_is_told_and_logging_out_signs_out_of_IM(bool webCore)
        {
            OpenWindow(webCore);

            Call("login", "qq");
            Assert.Contains("chat-app sign-in: no service here", Shown);
            Call("login", "weibo");
            Assert.Contains("microblog sign-in: no service here", Shown);
            // The two errors are toasted in the order of the calls.
            Assert.Equal(new[] { "script: toastMessage(\"no chat-app service here\")", "script: toastMessage(\"no microblog service here\")" }, Scripts("toastMessage"));
            // WeChat sign-in opens WXEntryActivity and asks for the snsapi_userinfo scope.
            Call("login", "wechat");
            Assert.Contains("activity started: LanlaLix.WXEntryActivity", Shown);
            Assert.Contains("messenger sign-in (snsapi_userinfo): no service here", Shown);

            // A cookie and an IM session are set up first, so loggedOut has both to clear.
            CookieManager.Instance.SetCookie("http://example.test", "session=1");
            Call("timLogin", "me", "signature");
            Call("loggedOut");
            Assert.Null(CookieManager.Instance.GetCookie("http://example.test"));
            Assert.Single(Scripts("onTimLogout"));
        }

        /// <summary>
        /// A QQ reply without access_token, such as the ret code in the second case, passes nothing
        /// to the page.
        /// </summary>
        [Theory]
        [InlineData("qq", "{\"access_token\":\"token1\"}", "script: onLoggedIn(\"token1\",\"qq\")")]
        [InlineData("qq", "{\"ret\":100030}", null)]
        [InlineData("weibo", "token2", "script: onLoggedIn(\"token2\",\"weibo\")")]
        [InlineData("wechat", "code3", "script: onLoggedIn(\"code3\",\"wechat\")")]
        public void A_token_a_service_returns_is_passed_to_the_page_with_its_type(string service, string response, string shown)
        {
            OpenWindow(false);

            // Each reply goes where its SDK would send it: QQ and Weibo to the open window, which
            // implements their listeners, and WeChat to a new WXEntryActivity with error code 0.
            if (service == "qq")
                ((Com.Tencent.Tauth.IUiListener)Host.Top).OnComplete(new Org.Json.JSONObject(response));
            else if (service == "weibo")
                ((Com.Sina.Weibo.Sdk.Auth.IWbAuthListener)Host.Top).OnComplete(new Com.Sina.Weibo.Sdk.Auth.Oauth2AccessToken { AccessToken = response });
            else
                new WXEntryActivity().OnResp(new Com.Tencent.MM.Sdk.Modelmsg.SendAuth.Resp { ErrCode = 0, Type = 1, Code = response });
            Settle();

            // SingleOrDefault gives null when no onLoggedIn ran, matching the null expectation.
            Assert.Equal(shown, Scripts("onLoggedIn").SingleOrDefault());
        }

        [Fact]
        public void Live_video_plays_over_the_page_signals_through_the_server_and_stops_when_the_window_closes()
        {
            var pulls = new ConcurrentQueue<JObject>();
            var stops = new ConcurrentQueue<JObject>();
            Routes["/webrtc/v1/pullstream"] = r =>
            {
                pulls.Enqueue(JObject.Parse(new StreamReader(r.InputStream).ReadToEnd()));
                return "{\"errcode\":0,\"svrsig\":\"signature1\",\"remotesdp\":{\"type\":\"answer\",\"sdp\":\"v=0 remote answer\"}}";
            };
            // Keyed by the path as the server sees the stop request, with the double slash.
            Routes["//webrtc/v1/stopstream"] = r => { stops.Enqueue(JObject.Parse(new StreamReader(r.InputStream).ReadToEnd())); return "{}"; };
            Environment.SetEnvironmentVariable("LIVE_SIGNALING_HOST", _serverUrl.TrimEnd('/'));
            OpenWindow(false);
            var webView = Host.Top.FindViewById(Breeze.Droid.Resource.Id.webView);
            var frame = (FrameLayout)webView.Parent;

            // Page values 10, 20, 100, 50 come out as margins 30 and 60 and a size of 300 by 150,
            // each value multiplied by 3.
            Call("setLivingPosition", 10, 20, 100, 50);
            Call("startLiving", "live", "webrtc://live.example.test/live/room1");
            // Waits until the first session has ended with onLivingDisconnected.
            Until(() => Scripts("onLivingDisconnected").Length == 1);
            // The player sits at index 0 of the web view's frame, behind the web view.
            var player = Assert.IsType<LEBWebRTCView>(frame.GetChildAt(0));
            var place = (FrameLayout.LayoutParams)player.LayoutParameters;
            Assert.Equal((30, 60, 300, 150), (place.LeftMargin, place.TopMargin, place.Width, place.Height));
            var pull = pulls.Single();
            Assert.Equal("webrtc://live.example.test/live/room1", (string)pull["streamurl"]);
            Assert.Equal("v=0 local offer", (string)pull["localsdp"]["sdp"]);
            Assert.Contains("live video answer: v=0 remote answer", Shown);
            Assert.Contains("script: appendSystemMessage('直播拉流异常：no stream here')", Shown);

            // Front and back are checked by which view is the frame's last child, the one drawn on
            // top.
            Call("bringLivingToFront");
            Assert.Same(player, frame.GetChildAt(frame.ChildCount - 1));
            Call("sendLivingToBack");
            Assert.Same(webView, frame.GetChildAt(frame.ChildCount - 1));
            Call("stopLiving");
            Assert.Contains("live video paused", Shown);
            // Resuming pulls again, which ends in a second onLivingDisconnected.
            Call("resumeLiving");
            Until(() => Scripts("onLivingDisconnected").Length == 2);

            // Closing the window stops the stream with the svrsig from the pull reply and releases
            // the renderer.
            Call("goBack");
            Until(() => stops.Count == 1);
            Assert.Equal("signature1", (string)stops.Single()["svrsig"]);
            Assert.Contains("live video stopped", Shown);
            Assert.Contains("video renderer released", Shown);
        }

        [Fact]
        public void A_pull_error_reply_without_a_session_leaves_the_player_waiting_and_the_app_running()
        {
            var pulls = new ConcurrentQueue<string>();
            var stops = new ConcurrentQueue<string>();
            // An error reply with neither svrsig nor remotesdp.
            Routes["/webrtc/v1/pullstream"] = r => { pulls.Enqueue("pull"); return "{\"errcode\":10001,\"errmsg\":\"stream not found\"}"; };
            Routes["//webrtc/v1/stopstream"] = r => { stops.Enqueue("stop"); return "{}"; };
            Environment.SetEnvironmentVariable("LIVE_SIGNALING_HOST", _serverUrl.TrimEnd('/'));
            OpenWindow(false);

            Call("startLiving", "live", "webrtc://live.example.test/live/room1");
            Until(() => pulls.Count == 1);
            Call("goBack");
            // Closing the window still sends a stop, while no answer is applied and no disconnect
            // is reported.
            Until(() => stops.Count == 1);
            Assert.DoesNotContain(Shown, l => l.StartsWith("live video answer"));
            Assert.Empty(Scripts("onLivingDisconnected"));
        }

        [Theory]
        [InlineData("LESSON-42")]
        [InlineData(null)]
        public void The_scanner_hands_the_page_what_it_read_and_nothing_when_cancelled(string code)
        {
            Environment.SetEnvironmentVariable("SCANNER_CODE", code);
            Launch(false);

            Call("openScanner");

            Assert.Contains(code == null ? "scanner: cancelled" : "scanner: read " + code, Shown);
            Assert.Equal(code == null ? new string[0] : new[] { $"script: onScanResult(\"{code}\")" }, Scripts("onScanResult"));
        }

        [Fact]
        public void An_update_that_ends_after_the_tabs_opened_refreshes_the_page()
        {
            // The updated file is held back until the fallback timer has opened the tabs.
            var released = new ManualResetEventSlim();
            // Wraps the existing style.css route so it blocks until released, for at most 20
            // seconds, which is longer than the 10 seconds Until waits.
            var file = Routes["/style.css"];
            Routes["/style.css"] = r => { released.Wait(TimeSpan.FromSeconds(20)); return file(r); };
            try
            {
                Launch(false);
                Settle();
                // The page loads once, from the cache folder, with the old style.css.
                var page = "page loaded: file://" + Path.Combine(WebEventHandlerBase.CachePath, "index.html");
                Assert.Single(Shown, l => l.StartsWith(page));
                Assert.NotEqual(NewStyle, File.ReadAllText(Path.Combine(WebEventHandlerBase.CachePath, "style.css")));

                released.Set();
                // Releasing lets the update finish, which writes the new style and reloads the
                // page a second time.
                Until(() => Shown.Count(l => l.StartsWith(page)) == 2);
                Assert.StartsWith(NewStyle, File.ReadAllText(Path.Combine(WebEventHandlerBase.CachePath, "style.css")));
            }
            finally
            {
                // Also releases when an assert fails, so the server thread does not sit out the
                // 20-second wait.
                released.Set();
            }
        }
    }
}
