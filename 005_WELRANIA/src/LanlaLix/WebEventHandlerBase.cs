/*
 * Bridges a web view's pages to the app. The page script calls Invoke with a method name and a
 * JSON argument array, and reflection matches that name to a method carrying a HybridMethod or
 * HybridView attribute; most of those methods are empty virtual hooks for a subclass to fill.
 * Static state holds the web root, its config, the update server and flags for the window that
 * resumes next. ReloadData reads the config.json that UnpackAssets or an update placed in the web
 * root, and CheckUpdate needs the Host that ReloadData sets. Each instance tracks its current URL,
 * a loading flag and a history stack that the load methods push onto.
 */
using Android.App;
using Android.Webkit;
using Java.Interop;
using net.draleto.HUpdate;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using ZXing.Mobile;

namespace LanlaLix
{
    /// <summary>
    /// The app's side of a page: what the page's script reaches through the "breeze" object, the
    /// shared state of the web bundle (config, local web root, update server) and the hand-offs
    /// between windows. The window's part of each call is done by WebEventHandler.
    /// </summary>
    public class WebEventHandlerBase : Java.Lang.Object
    {
        public const string QQ_APPID = "YOUR_QQ_APP_ID";
        public const string QQ_SCOPE = "all";
        public const string WEIBO_APPID = "YOUR_WEIBO_APP_ID";
        public const string MIPUSH_APPID = "YOUR_MIPUSH_APP_ID";
        public const string MIPUSH_APPKEY = "YOUR_MIPUSH_APP_KEY";

        /// <summary>The bundle's config.json, loaded by ReloadData.</summary>
        public static JObject Config { get; set; }
        /// <summary>
        /// Scheme followed by the config's homePage value; LoadMenuView loads it in the current
        /// window.
        /// </summary>
        public static string homeUrl { get; set; }
        /// <summary>Base URL of the server the web bundle is updated from.</summary>
        public static string Host { get; set; }
        /// <summary>Prefix of the local pages' URLs.</summary>
        public static string Scheme { get; set; }
        /// <summary>The local web root the bundled pages are unpacked into.</summary>
        public static string CachePath => Path.Combine(Application.Context.FilesDir.AbsolutePath, "www");

        // Set by GoBack for the window that resumes next.
        public static bool NeedReload { get; set; }
        public static string ReloadUrl { get; set; }
        public static string JavaScript { get; set; }
        /// <summary>
        /// PageResumed clears this only when it actually reloads a current MenuFragment.
        /// </summary>
        public static bool NeedReloadMenu { get; set; }

        public static bool AppLaunched { get; set; }
        public static bool UseX5Core { get; set; }
        public static int androidScreenHeight { get; set; }
        public static int androidScreenWidth { get; set; }
        public static float androidScreenDensity { get; set; }

        /// <summary>
        /// The status-bar CSS that the updater appends to an updated style.css.
        /// </summary>
        public static string androidStatusBarHeight
        {
            // The value lives in UpdateChecker, so this property and the updater always read the
            // same string.
            get => UpdateChecker.androidStatusBarHeight;
            set => UpdateChecker.androidStatusBarHeight = value;
        }

        /// <summary>
        /// Built on the first Invoke, mapping each attribute's Name to its method. ToDictionary
        /// throws on a repeated name, so every name must be unique.
        /// </summary>
        static Dictionary<string, MethodInfo> _hybridMethods;
        /// <summary>
        /// HandleRequest looks these up by lower-cased extension; any other extension is served as
        /// application/octet-stream.
        /// </summary>
        static readonly Dictionary<string, string> _mimeTypes = new Dictionary<string, string>
        {
            { ".html", "text/html" }, { ".js", "application/javascript" }, { ".css", "text/css" }, { ".json", "application/json" }, { ".png", "image/png" }
        };

        /// <summary>
        /// LoadUrl, LoadString and ShowWindowFromBottomToTop push onto it and OnDismissed clears
        /// it; nothing in this class pops it.
        /// </summary>
        public Stack<string> History { get; } = new Stack<string>();
        protected string _currentUrl;
        public string CurrentUrl { get => _currentUrl; set => _currentUrl = value; }
        /// <summary>
        /// True from LoadStarted until LoadCompleted, LoadFailed or OnDismissed.
        /// </summary>
        public bool IsLoading { get; protected set; }
        public bool IsMenu { get; set; }

        /// <summary>
        /// Raised only from LoadCompleted, after IsLoading and CurrentUrl have been updated.
        /// </summary>
        public event EventHandler<string> OnLoadCompleted;

        public virtual string LocalScheme => CachePath;

        /// <summary>
        /// Copies the bundled web pages from the app's assets into CachePath; files already there
        /// (unpacked before or updated since) are kept.
        /// </summary>
        public static void UnpackAssets()
        {
            // An empty path starts the walk at the asset root.
            UnpackAssets(Application.Context.Assets, "", CachePath);
        }

        static void UnpackAssets(Android.Content.Res.AssetManager assets, string path, string target)
        {
            // The directory is created before the loop, so an asset folder gets its target folder
            // even when nothing is copied into it.
            Directory.CreateDirectory(target);
            foreach (var name in assets.List(path))
            {
                // Asset paths use '/' and have no leading slash, so a root entry is its bare name,
                // e.g. "js" and then "js/app.js".
                var assetPath = path.Length == 0 ? name : path + "/" + name;
                var targetPath = Path.Combine(target, name);
                // A non-empty listing marks a folder to recurse into. Anything else is copied only
                // when the target is absent, so a file the updater changed is never overwritten by
                // the bundled copy.
                if (assets.List(assetPath).Length > 0)
                    UnpackAssets(assets, assetPath, targetPath);
                else if (!File.Exists(targetPath))
                    using (var input = assets.Open(assetPath))
                    using (var output = File.Create(targetPath))
                        input.CopyTo(output);
            }
        }

        /// <summary>
        /// Loads config.json from the local web root and sets homeUrl, Host and Scheme from it.
        /// </summary>
        public static void ReloadData()
        {
            // Throws if config.json is missing or is not JSON. If "host" is absent, the next line
            // throws after Config has already been replaced, so Host, Scheme and homeUrl keep
            // their old values.
            Config = JObject.Parse(File.ReadAllText(Path.Combine(CachePath, "config.json")));
            Host = Config["host"].ToString();
            Scheme = "file://" + CachePath + "/";
            // JValue.ToString gives the bare string, so "index.html" yields Scheme + "index.html";
            // a missing homePage adds nothing and leaves just Scheme.
            homeUrl = Scheme + Config["homePage"];
        }

        /// <summary>
        /// Asks the update server for its file list and, when it is newer than the local one,
        /// downloads the changed files into the local web root.
        /// </summary>
        public static void CheckUpdate()
        {
            // Runs synchronously on the calling thread.
            var checker = new UpdateChecker();
            var information = checker.CheckUpdate(Host, null, CachePath);
            // Only HasUpdate leads to a download; any other status leaves the web root as it is.
            // The raw data from the check is passed back into DoUpdate.
            if (information.Status == CheckUpdateStatus.HasUpdate)
                checker.DoUpdate(Host, information.RawData, CachePath, Application.Context.CacheDir.AbsolutePath, null, null);
        }

        public static WebResponse LoadRemoteUrl(string url)
        {
            // Synchronous, and the caller must dispose the response. GetResponse throws
            // WebException for HTTP error statuses.
            return WebRequest.Create(url).GetResponse();
        }

        public static async Task<string> PostData(string url, string json)
        {
            // A new HttpClient is created for each call and disposed once the body has been read.
            using (var client = new HttpClient())
            {
                // The body is returned whatever the status code, since the status is not checked.
                var response = await client.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json"));
                return await response.Content.ReadAsStringAsync();
            }
        }

        public static Stream StringToStream(string text)
        {
            // GetBytes writes no byte-order mark, so the stream holds only the text's bytes.
            return new MemoryStream(Encoding.UTF8.GetBytes(text));
        }

        public static string ByteToString(byte[] bytes)
        {
            // Gives lower-case hex with no separators, e.g. {0x0A, 0xFF} becomes "0A-FF" and then
            // "0aff".
            return BitConverter.ToString(bytes).Replace("-", string.Empty).ToLowerInvariant();
        }

        /// <summary>
        /// The one method the page's script calls: breeze.invoke(name, arguments), with the
        /// arguments as a JSON array. It runs the method marked with that name; a HybridView one is
        /// posted to the main thread, a HybridMethod one runs at once and its result is returned.
        /// </summary>
        [JavascriptInterface]
        [Export("invoke")]
        public string Invoke(string name, string arguments)
        {
            // Only WebEventHandlerBase's public methods are scanned. MethodInfo.Invoke dispatches
            // virtually, so a subclass's override still runs.
            if (_hybridMethods == null)
                _hybridMethods = typeof(WebEventHandlerBase).GetMethods()
                    .Where(m => m.GetCustomAttribute<HybridMethodAttribute>() != null)
                    .ToDictionary(m => m.GetCustomAttribute<HybridMethodAttribute>().Name);
            // An unknown name returns null to the script instead of throwing.
            if (!_hybridMethods.TryGetValue(name, out var method))
                return null;

            // A null or empty argument string counts as no arguments.
            var values = string.IsNullOrEmpty(arguments) ? new JArray() : JArray.Parse(arguments);
            // Each parameter takes the JSON value at its position, converted to its type; missing
            // trailing ones take their default or null, and extra values are ignored. E.g. loadUrl
            // with ["a.html"] gives ("a.html", true, OpenDirection.Right).
            var args = method.GetParameters()
                .Select((p, i) => i < values.Count ? values[i].ToObject(p.ParameterType) : p.HasDefaultValue ? p.DefaultValue : null)
                .ToArray();
            // View methods are found by the same HybridMethodAttribute lookup, so their attribute
            // derives from it; this check sends them down the posting path.
            if (method.GetCustomAttribute<HybridMethodAttribute>() is HybridViewAttribute)
            {
                // The script gets null at once, and the method's return value and any exception
                // are not passed back to it.
                PostToMainThread(() => method.Invoke(this, args));
                return null;
            }
            var result = method.Invoke(this, args);
            // A bool becomes lower-case "true" or "false" to match script literals, since
            // bool.ToString gives "True". Void methods give null, and anything else gives its
            // ToString.
            return result is bool flag ? (flag ? "true" : "false") : result?.ToString();
        }

        public void LoadStarted(object sender, string url)
        {
            IsLoading = true;
            // The URL is recorded at the start, so CurrentUrl already names the page being loaded.
            _currentUrl = url;
        }

        public virtual void LoadCompleted(object sender, string url)
        {
            IsLoading = false;
            _currentUrl = url;
            OnLoadCompleted?.Invoke(sender, url);
        }

        public void LoadFailed(object sender, string url)
        {
            // CurrentUrl keeps the URL that LoadStarted set.
            IsLoading = false;
        }

        /// <summary>
        /// Links the web view cannot open (tel:, mailto:, other apps' schemes) go to an external
        /// app; true means the web view does not load the URL itself.
        /// </summary>
        public bool HandleRedirect(string url)
        {
            // These prefixes are matched case-sensitively; e.g. "tel:123" is handed off and true
            // is returned.
            if (url.StartsWith("http:") || url.StartsWith("https:") || url.StartsWith("file:") || url.StartsWith("about:"))
                return false;
            // Its result is ignored, so the web view never loads such a URL even if no app takes
            // it.
            OpenWithExternalApp(url);
            return true;
        }

        /// <summary>
        /// Serves the local pages from LocalScheme; other requests return null and go to the
        /// network.
        /// </summary>
        public HttpResponse HandleRequest(string url)
        {
            if (!url.StartsWith("file://" + LocalScheme))
                return null;
            // LocalPath unescapes the URL, so "%20" becomes a space in the file path.
            var path = new Uri(url).LocalPath;
            // A missing file returns null and falls through to the web view's own loading.
            if (!File.Exists(path))
                return null;
            _mimeTypes.TryGetValue(Path.GetExtension(path).ToLowerInvariant(), out var mimeType);
            // The open file stream is handed over inside the response, and whoever consumes the
            // response must close it.
            return new HttpResponse { Data = File.OpenRead(path), MimeType = mimeType ?? "application/octet-stream" };
        }

        public void LoadMenuView()
        {
            // newWindow is false, so home opens in the current window.
            LoadUrl(homeUrl, false);
        }

        public void ScrollToTop()
        {
            RunJavascript("window.scrollTo(0, 0)");
        }

        public void OnLoggedInWith(string token, string type)
        {
            // SerializeObject quotes and escapes each string, so quotes in a token cannot break
            // the call; null becomes the literal null.
            RunJavascript($"onLoggedIn({JsonConvert.SerializeObject(token)},{JsonConvert.SerializeObject(type)})");
        }

        public void OnTIMLogin()
        {
            RunJavascript("onTimLogin()");
        }

        [HybridView("login")]
        public void Login(string type)
        {
            // Any other type does nothing.
            if (type == "qq")
                LoginWithQQ();
            else if (type == "wechat")
                LoginWithWeChat();
            else if (type == "weibo")
                LoginWithWeibo();
        }

        /// <summary>
        /// Empty hooks for a subclass to implement.
        /// </summary>
        protected virtual void LoginWithQQ() { }
        protected virtual void LoginWithWeChat() { }
        protected virtual void LoginWithWeibo() { }

        [HybridView("loadString")]
        public virtual void LoadString(string html, string url, bool newWindow = true, OpenDirection direction = OpenDirection.Right)
        {
            // Only records the URL; an override that skips base leaves History unchanged.
            History.Push(url);
        }

        [HybridView("loadUrl")]
        public virtual void LoadUrl(string url, bool newWindow = true, OpenDirection direction = OpenDirection.Right)
        {
            History.Push(url);
        }

        [HybridView("showWindowFromBottomToTop")]
        public virtual void ShowWindowFromBottomToTop(string url)
        {
            History.Push(url);
        }

        [HybridView("loggedOut")]
        public virtual void LoggedOut()
        {
            // Cookies are cleared before the IM logout; both calls are virtual hooks.
            ClearCookie();
            TIMLogout();
        }

        public virtual void OnDismissed()
        {
            History.Clear();
            // Resets loading so a dismissed window is not left marked as loading.
            IsLoading = false;
        }

        [HybridView("openScanner")]
        public virtual async void OpenScanner()
        {
            // Being async void, the result arrives after Invoke has returned, and an exception
            // here does not reach Invoke's caller.
            var result = await new MobileBarcodeScanner().Scan();
            // A null result sends nothing to the page.
            if (result != null)
                RunJavascript($"onScanResult({JsonConvert.SerializeObject(result.Text)})");
        }

        public virtual void PageResumed()
        {
            // Without a current MenuFragment the flag stays set for a later resume.
            if (NeedReloadMenu && MenuFragment.Current != null)
            {
                NeedReloadMenu = false;
                MenuFragment.Current.Reload();
            }
        }

        /// <summary>
        /// The base runs the action on the calling thread; reaching the UI thread depends on an
        /// override.
        /// </summary>
        public virtual void PostToMainThread(Action action) => action();
        /// <summary>
        /// The base does nothing, so ScrollToTop, OnLoggedInWith, OnTIMLogin and scan results reach
        /// the page only through an override.
        /// </summary>
        [HybridView("runJavascript")] public virtual void RunJavascript(string javascript, JavascriptResultHandler callback = null) { }
        [HybridMethod("setCookie")] public virtual void SetCookie(Cookie cookie) { }

        [HybridMethod("model")] public virtual string Model() => null;
        [HybridMethod("version")] public virtual string Version() => null;
        [HybridMethod("versionCode")] public virtual string VersionCode() => null;
        /// <summary>
        /// Invoke turns this bool into "true" or "false" for the script.
        /// </summary>
        [HybridMethod("openWithExternalApp")] public virtual bool OpenWithExternalApp(string url) => false;
        [HybridView("loadMenuHtml")] public virtual void LoadMenuHtml(string html, string url) { }
        [HybridView("loadMenuUrl")] public virtual void LoadMenuUrl(string url) { }
        [HybridView("openInWindow")] public virtual void OpenInWindow(string url = "", string html = "") { }
        [HybridView("showMenu")] public virtual void ShowMenu() { }
        [HybridView("hideMenu")] public virtual void HideMenu() { }
        [HybridView("toggleMenu")] public virtual void ToggleMenu() { }
        [HybridView("setNavigationColor")] public virtual void SetNavigationColor(string color) { }
        [HybridView("showNavigation")] public virtual void ShowNavigation() { }
        [HybridView("hideNavigation")] public virtual void HideNavigation() { }
        [HybridMethod("setDarkStatusBar")] public virtual void SetDarkStatusBar() { }
        [HybridMethod("setLightStatusBar")] public virtual void SetLightStatusBar() { }
        [HybridView("hideButton")] public virtual void HideButton() { }
        [HybridView("showButton")] public virtual void ShowButton(string name, string icon, string action) { }
        [HybridView("openShare")] public virtual void OpenShare(string title, string url, string image, string target) { }
        [HybridView("refresh")] public virtual void Refresh() { }
        [HybridView("requestWebViewFocus")] public virtual void RequestWebViewFocus() { }
        [HybridView("goBack")] public virtual void GoBack(string refresh = "false", string js = "") { }
        [HybridView("goHome")] public virtual void GoHome(string url = "") { }
        [HybridView("showMessageBox")] public virtual void ShowMessageBox(string message, string title) { }
        /// <summary>
        /// Returns an empty string when no override supplies a value.
        /// </summary>
        [HybridMethod("getValueForKey")] public virtual string GetValueForKey(string key) => string.Empty;
        [HybridMethod("setValueForKey")] public virtual void SetValueForKey(string value, string key) { }
        [HybridView("setTitle")] public virtual void SetTitle(string title) { }
        [HybridMethod("getCookie")] public virtual string GetCookie(string domain) => string.Empty;
        [HybridMethod("clearCookie")] public virtual void ClearCookie() { }
        /// <summary>
        /// Already a string, so Invoke passes it through unchanged rather than converting a bool.
        /// </summary>
        [HybridMethod("isWeChatInstalled")] public virtual string IsWeChatInstalled() => "false";
        [HybridMethod("getLocation")] public virtual string GetLocation() => string.Empty;
        [HybridMethod("switchTab")] public virtual void SwitchTab(string index, string reload) { }
        [HybridView("saveImage")] public virtual void SaveImage(string url) { }
        [HybridMethod("resetRotate")] public virtual void ResetRotate() { }
        [HybridMethod("unlockRotate")] public virtual void UnlockRotate() { }
        [HybridMethod("landscapeRotate")] public virtual void LandscapeRotate() { }
        [HybridMethod("timLogin")] public virtual void TIMLogin(string name, string sign) { }
        [HybridMethod("timLogout")] public virtual void TIMLogout() { }
        [HybridMethod("sendTextMessage")] public virtual void SendTextMessage(string userId, string message) { }
        [HybridMethod("sendGroupTextMessage")] public virtual void SendGroupTextMessage(string groupId, string message) { }
        [HybridMethod("sendCustomMessage")] public virtual void SendCustomMessage(string userId, string data) { }
        [HybridMethod("sendGroupCustomMessage")] public virtual void SendGroupCustomMessage(string groupId, string data) { }
        [HybridMethod("joinGroup")] public virtual void JoinGroup(string groupId) { }
        /// <summary>
        /// A JSON number for count is converted to int by ToObject.
        /// </summary>
        [HybridMethod("getGroupMessageHistory")] public virtual void GetGroupMessageHistory(string groupId, int count) { }
        [HybridMethod("getMessageHistory")] public virtual void GetMessageHistory(string userId, int count) { }
        [HybridMethod("updateProfile")] public virtual void UpdateProfile(string nickname, string avatar, string signature) { }
        /// <summary>
        /// next is converted to long, so values beyond the int range still fit.
        /// </summary>
        [HybridMethod("getConversationList")] public virtual void GetConversationList(long next, int count) { }
        [HybridView("finishLoading")] public virtual void FinishLoading() { }
        [HybridView("showTabBar")] public virtual void ShowTabBar() { }
        [HybridView("hideTabBar")] public virtual void HideTabBar() { }
        [HybridView("showBadge")] public virtual void ShowBadge(string value, string index) { }
        [HybridMethod("requestPayment")] public virtual void RequestPayment(string id, string type) { }
        [HybridMethod("startLiving")] public virtual void StartLiving(string host, string url) { }
        [HybridView("stopLiving")] public virtual void StopLiving() { }
        [HybridView("resumeLiving")] public virtual void ResumeLiving() { }
        [HybridMethod("setLivingPosition")] public virtual void SetLivingPosition(int x, int y, int width, int height) { }
        [HybridMethod("bringLivingToFront")] public virtual void BringLivingToFront() { }
        [HybridMethod("sendLivingToBack")] public virtual void SendLivingToBack() { }
        [HybridMethod("togglePopGesture")] public virtual void TogglePopGesture(string enable) { }
        /// <summary>
        /// enable is typed string, so the JSON value sent for it is converted to a string by
        /// ToObject.
        /// </summary>
        [HybridMethod("forbidBack")] public virtual void ForbidBack(string enable) { }
    }
}
