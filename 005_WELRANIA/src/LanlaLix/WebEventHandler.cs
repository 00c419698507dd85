/*
 * Connects a web page to native Android features: windows and navigation, toolbar and status bar,
 * cookies and stored settings, sharing and social login, location, image saving, instant messaging
 * and a live video player. Each page request arrives as an override of WebEventHandlerBase and is
 * passed on to the hosting window through IWebWindow or to the static CurrentActivity, with UI
 * work posted to the main thread. Results go back to the page as JavaScript through RunJavascript.
 * The static Current marks the handler of the page in front: the constructor and PageResumed set
 * it, GoBack clears it, and StartLiving acts only for that handler. Live playback runs as a chain:
 * player creation, an offer from the player, a signaling request, then the remote answer set on
 * the player.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Com.Sina.Weibo.Sdk.Api;
using Com.Sina.Weibo.Sdk.Auth;
using Com.Sina.Weibo.Sdk.Openapi;
using Com.Tencent.Imsdk.V2;
using Com.Tencent.Tauth;
using Com.Xiaomi.Mipush.Sdk;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.Webrtc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using ZXing.Mobile;
using Uri = Android.Net.Uri;

namespace LanlaLix
{
    /// <summary>
    /// Besides the page bridge, the class receives the live player's events (ILEBWebRTCEvents) and
    /// media scanner results, so a handler must stay alive while its player or a scan is running.
    /// </summary>
    public class WebEventHandler : WebEventHandlerBase, Com.Tencent.Brinodor.Lebwebrtcsdk.ILEBWebRTCEvents, Android.Media.MediaScannerConnection.IOnScanCompletedListener
    {
        private View _webView;
        private IWebWindow _activity;
        private ISharedPreferences _settings;
        public const int REQUEST_IMAGE = 2;
        public const int REQUEST_WEIBO = 602;

        /// <summary>
        /// Static, so every handler in the process shares one Tencent and one Weibo instance,
        /// created on first use by the properties below.
        /// </summary>
        private static Com.Tencent.Tauth.Tencent _tencent;
        private static IWBAPI _weibo;

        /// <summary>
        /// Kept by TIMLogin and read by TIMLogout, so logging out only does something after a login
        /// attempt in this process.
        /// </summary>
        private static V2TIMManager _imManager;

        /// <summary>
        /// Read by sharing, dialogs, login, UI-thread posting and the SDK properties, so it has to
        /// be set to a live activity before any of those calls.
        /// </summary>
        public static Activity CurrentActivity { get; set; }

        public string CurrentUrl
        {
            get { return _currentUrl; }
            set { _currentUrl = value; }
        }

        /// <summary>
        /// Set by the constructor and PageResumed and cleared by GoBack; StartLiving compares
        /// itself against it so only the page in front starts a player.
        /// </summary>
        public static WebEventHandler Current { get; private set; }

        /// <summary>
        /// Lazily created from QQ_APPID and the application context of CurrentActivity, so the
        /// first access needs CurrentActivity set; later accesses reuse the same instance.
        /// </summary>
        public static Com.Tencent.Tauth.Tencent Tencent
        {
            get
            {
                if (_tencent == null)
                    _tencent = Com.Tencent.Tauth.Tencent.CreateInstance(QQ_APPID, CurrentActivity.ApplicationContext);

                return _tencent;
            }
        }

        /// <summary>
        /// Created and registered on first access with whatever CurrentActivity is at that moment;
        /// later accesses keep that first registration rather than rebinding to a newer activity.
        /// </summary>
        public static IWBAPI Weibo
        {
            get
            {
                if (_weibo == null)
                {
                    var info = new AuthInfo(CurrentActivity, WEIBO_APPID, "", "");
                    _weibo = WBAPIFactory.CreateWBAPI(CurrentActivity);
                    _weibo.RegisterApp(CurrentActivity, info);
                }
                return _weibo;
            }
        }

        public override string LocalScheme
        {
            get { return WebEventHandlerBase.CachePath; }
        }

        public IValueCallback FileChooserCallback { get; set; }
        IList<String> mSelectPath = new List<String>();
        /// <summary>
        /// The signaling host can be replaced through the LIVE_SIGNALING_HOST environment variable;
        /// without it the default host is used. SignalingStart posts to the pull URL and
        /// SignalingStop to the stop URL.
        /// </summary>
        string _requestPullUrl = (System.Environment.GetEnvironmentVariable("LIVE_SIGNALING_HOST") ?? "https://webrtc.liveplay.myqcloud.com") + "/webrtc/v1/pullstream";
        string _requestStopUrl = (System.Environment.GetEnvironmentVariable("LIVE_SIGNALING_HOST") ?? "https://webrtc.liveplay.myqcloud.com") + "//webrtc/v1/stopstream";
        /// <summary>
        /// Filled from the "svrsig" field of the pull response and sent back by SignalingStop, so a
        /// stop request carries the signature of the last successful pull.
        /// </summary>
        string _serverSignature = "";
        /// <summary>
        /// Written by ForbidBack and read by IsForbid; the default "1" means IsForbid returns
        /// false.
        /// </summary>
        public string _forbid = "1";
        /// <summary>
        /// Position and size of the live view in device pixels. Until SetLivingPosition runs,
        /// StartLiving places a 320 by 240 view at the top-left corner.
        /// </summary>
        private int _lastX = 0;
        private int _lastY = 0;
        private int _lastWidth = 320;
        private int _lastHeight = 240;
        /// <summary>
        /// Set when the user confirms SaveImage and read by BeginDownload, which may run later,
        /// after a storage permission is granted.
        /// </summary>
        private string _downloadUrl = null;

        /// <summary>
        /// Settings are kept in a private preferences file named "LanlaLix"; the newest handler
        /// becomes Current right away.
        /// </summary>
        public WebEventHandler(View webView, IWebWindow activity)
        {
            _webView = webView;
            _activity = activity;
            _settings = _webView.Context.GetSharedPreferences("LanlaLix", FileCreationMode.Private);
            Current = this;
        }

        public override string Model()
        {
            return Build.Model;
        }

        public override string Version()
        {
            return Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName;
        }

        /// <summary>
        /// Below API level 29 the int VersionCode is reported, from 29 on the long LongVersionCode;
        /// either way the page gets the number as a string.
        /// </summary>
        public override string VersionCode()
        {
            if ((int)Build.VERSION.SdkInt < 29)
                return Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionCode.ToString();
            else
                return Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).LongVersionCode.ToString();
        }

        /// <summary>
        /// The window receives the caller's newWindow and direction, while the base class is always
        /// told newWindow true and OpenDirection.Right.
        /// </summary>
        public override void LoadString(string html, string url, bool newWindow = true, OpenDirection direction = OpenDirection.Right)
        {
            _activity.LoadHtml(html, url, newWindow, direction);
            base.LoadString(html, url, true, OpenDirection.Right);
        }

        public override void ShowWindowFromBottomToTop(string url)
        {
            if (_activity != null)
            {
                _activity.LoadUrl(url, true, OpenDirection.Bottom);
                base.ShowWindowFromBottomToTop(url);
            }
        }

        /// <summary>
        /// The window navigates first, then the base class records the navigation with the same
        /// arguments.
        /// </summary>
        public override void LoadUrl(string url, bool newWindow=true, OpenDirection direction = OpenDirection.Right)
        {
            _activity.LoadUrl(url, newWindow, direction);
            base.LoadUrl(url, newWindow, direction);
        }

        /// <summary>
        /// The base class handles the finished load before FinishLoading tells the hosting window
        /// that loading is complete.
        /// </summary>
        public override void LoadCompleted(object sender, string url)
        {
            base.LoadCompleted(sender, url);
            FinishLoading();
        }

        /// <summary>
        /// Starts the view intent only when at least one activity can handle it with the default
        /// category; otherwise nothing is started and false tells the caller to handle the URL
        /// another way.
        /// </summary>
        public override bool OpenWithExternalApp(string url)
        {
            Intent intent = new Intent(Intent.ActionView, Uri.Parse(url));
            intent.AddCategory(Intent.CategoryDefault);

            var packageManager = CurrentActivity.PackageManager;
            var resolveInfo = packageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
            if (resolveInfo.Count > 0)
            {
                CurrentActivity.StartActivity(intent);
                return true;
            }

            return false;
        }

        public override void LoadMenuHtml(string html, string url)
        {
            MenuFragment.Current.LoadHtml(html, url);
        }

        public override void LoadMenuUrl(string url)
        {
            MenuFragment.Current.LoadUrl(url);
        }

        /// <summary>
        /// Loads into the current window (newWindow false) instead of opening a new one; when html
        /// is non-empty it is loaded with url as its base, otherwise the url itself is loaded.
        /// </summary>
        public override void OpenInWindow(string url="", string html="")
        {
            HideMenu();
            if (string.IsNullOrEmpty(html))
                _activity.LoadUrl(url, false, OpenDirection.Right);
            else
                _activity.LoadHtml(html, url, false, OpenDirection.Right);
        }

        public override void ShowMenu()
        {
        }

        public override void HideMenu()
        {
        }

        public override void ToggleMenu()
        {
        }

        public override void SetNavigationColor(string color)
        {
            _activity.SetToolbarColor(color);
        }

        /// <summary>
        /// LayoutNoLimits is added while the toolbar is shown and cleared when it is hidden, so the
        /// two calls undo each other.
        /// </summary>
        public override void ShowNavigation()
        {
            CurrentActivity.Window.AddFlags(WindowManagerFlags.LayoutNoLimits);
            _activity.ShowToolbar();
        }

        public override void HideNavigation()
        {
            CurrentActivity.Window.ClearFlags(WindowManagerFlags.LayoutNoLimits);
            _activity.HideToolbar();
        }

        /// <summary>
        /// Status bar changes touch the window, so they are posted to the UI thread rather than run
        /// on the caller's thread.
        /// </summary>
        public override void SetDarkStatusBar()
        {
            PostToMainThread(new Action(() => {
                _activity.SetDarkStatusBar();
            }));
        }

        public override void SetLightStatusBar()
        {
            PostToMainThread(new Action(() => {
                _activity.SetLightStatusBar();
            }));
        }

        public override void HideButton()
        {
            if (_activity != null)
                _activity.HideButton();
        }

        public override void ShowButton(string name, string icon, string action)
        {
            if (_activity != null)
                _activity.ShowButton(name, icon, action);
        }

        /// <summary>
        /// "wechat", "moments" and "favorite" go to the WeChat entry activity, "weibo" to the Weibo
        /// SDK, and "qq" and "qzone" to the Tencent SDK with the target passed on as the type. Any
        /// other target, including null, falls through to the system share sheet.
        /// </summary>
        public override void OpenShare(string title, string url, string image, string target)
        {
            if (target == "wechat")
            {
                ShareToWeChat(title, url, image, "friend");
            }
            else if (target == "moments")
            {
                ShareToWeChat(title, url, image, "moment");
            }
            else if (target == "favorite")
            {
                ShareToWeChat(title, url, image, "favorite");
            }
            else if (target == "weibo")
            {
                ShareToWeibo(title, url, image);
            }
            else if (target == "qzone")
            {
                ShareToQQ(title, url, image, target);
            }
            else if (target == "qq")
            {
                ShareToQQ(title, url, image, target);
            }
            else
            {
                Intent sendIntent = new Intent();
                sendIntent.SetAction(Intent.ActionSend);
                sendIntent.PutExtra(Intent.ExtraText, title + " " + url);
                sendIntent.SetType("text/plain");
                // The image is downloaded off the UI thread into cache/images and named after the MD5
                // of its URL, so repeated shares of the same URL overwrite one file. The
                // FileProvider authority must be declared as "<package>.fileprovider".
                System.Threading.Tasks.Task.Run(() =>
                {
                    if (!string.IsNullOrEmpty(image))
                    {
                        try
                        {
                            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
                            var hashMd5 = ByteToString(md5.ComputeHash(StringToStream(image)));

                            var path = System.IO.Path.Combine(CurrentActivity.CacheDir.AbsolutePath, "images");
                            if (!System.IO.Directory.Exists(path))
                                System.IO.Directory.CreateDirectory(path);
                            // FileMode.Create replaces an existing file of the same name, so an
                            // earlier download for the same URL is overwritten.
                            var filePath = System.IO.Path.Combine(path, $"{hashMd5}.jpg");
                            var request = WebRequest.Create(image);
                            System.IO.Stream responseStream = request.GetResponse().GetResponseStream();
                            FileStream file = new FileStream(filePath, FileMode.Create);
                            responseStream.CopyTo(file);
                            file.Flush();
                            file.Close();

                            var img = new Java.IO.File(filePath);
                            var fileUri = FileProvider.GetUriForFile(CurrentActivity, $"{CurrentActivity.PackageName}.fileprovider", img);

                            sendIntent.AddFlags(ActivityFlags.GrantReadUriPermission);
                            sendIntent.SetDataAndType(fileUri, "image/*");

                            sendIntent.PutExtra(Intent.ExtraStream, fileUri);
                        }
                        catch (Exception)
                        {
                            // The image can't be fetched: the text goes alone.
                        }
                    }
                    // The chooser starts whether or not an image was attached.
                    Intent shareIntent = Intent.CreateChooser(sendIntent, "分享到...");
                    CurrentActivity.StartActivity(shareIntent);
                });
            }
        }

        /// <summary>
        /// Title, URL and image are handed to WXEntryActivity as extras together with an "action".
        /// "friend" and "favorite" are passed through; any other type, such as "moment", becomes
        /// "moment".
        /// </summary>
        private void ShareToWeChat(string title, string url, string image, string type)
        {
            Intent intent = new Intent();
            intent.PutExtra("url", url);
            intent.PutExtra("title", title);
            intent.PutExtra("image", image);

            switch (type)
            {
                case "friend":
                    intent.PutExtra("action", "friend");
                    break;
                case "favorite":
                    intent.PutExtra("action", "favorite");
                    break;
                default:
                    intent.PutExtra("action", "moment");
                    break;
            }
            intent.SetClass(CurrentActivity, typeof(WXEntryActivity));
            CurrentActivity.StartActivity(intent);
        }

        private static Uri GetImageContentUri(Context context, Java.IO.File imageFile)
        {
            String filePath = imageFile.AbsolutePath;
            ICursor cursor = context.ContentResolver.Query(MediaStore.Images.Media.ExternalContentUri, new String[] { MediaStore.MediaColumns.Id }, MediaStore.MediaColumns.Data + "=? ", new string[] { filePath }, null);
            Uri contentUri = null;
            if (cursor != null)
            {
                if (cursor.MoveToFirst())
                {
                    int id = cursor.GetInt(cursor.GetColumnIndex(MediaStore.MediaColumns.Id));
                    Uri baseUri = Uri.Parse("content://media/external/images/media");
                    contentUri = Uri.WithAppendedPath(baseUri, "" + id);
                }
                cursor.Close();
            }
            if (contentUri == null)
            {
                ContentValues values = new ContentValues();
                values.Put(MediaStore.Images.Media.InterfaceConsts.Data, filePath);
                contentUri = context.ContentResolver.Insert(MediaStore.Images.Media.ExternalContentUri, values);
            }
            return contentUri;
        }

        /// <summary>
        /// Builds a message with the title as text and a webpage object with a fresh random UUID as
        /// its identifier. Downloading the image runs off the UI thread, and the share call is made
        /// from that background task once the thumbnail bytes are ready.
        /// </summary>
        public void ShareToWeibo(string title, string url, string image)
        {
            WeiboMultiMessage weiboMessage = new WeiboMultiMessage();
            TextObject textObject = new TextObject();
            textObject.Text = title;
            weiboMessage.TextObject = textObject;

            WebpageObject mediaObject = new WebpageObject();
            mediaObject.Identify = Java.Util.UUID.RandomUUID().ToString();
            mediaObject.Title = title;
            mediaObject.Description = "分享来自#明德学堂#";
            mediaObject.ActionUrl = url;
            mediaObject.DefaultText = "#明德学堂#";
            System.Threading.Tasks.Task.Run(() =>
            {
                using (var stream = new System.IO.MemoryStream())
                {
                    // When the image downloads, its raw bytes become the thumbnail and the decoded
                    // bitmap is also attached as an image object.
                    if (!string.IsNullOrEmpty(image))
                    {
                        try
                        {
                            var response = LoadRemoteUrl(image);
                            var responseStream = response.GetResponseStream();
                            responseStream.CopyTo(stream);
                            stream.Position = 0;

                            var bitmap = BitmapFactory.DecodeStream(stream);
                            var imageObject = new ImageObject();
                            imageObject.SetImageData(bitmap);
                            weiboMessage.ImageObject = imageObject;
                        }
                        catch (Exception)
                        {
                            // A failed download or decode can leave partial data in the stream, so
                            // it is emptied before the launcher icon is written as a JPEG at
                            // quality 85; no image object is attached in this case.
                            stream.SetLength(0);
                            var bitmap = BitmapFactory.DecodeResource(CurrentActivity.Resources, Resource.Mipmap.ic_launcher);

                            bitmap.Compress(Bitmap.CompressFormat.Jpeg, 85, stream);
                        }
                    }
                    else
                    {
                        var bitmap = BitmapFactory.DecodeResource(CurrentActivity.Resources, Resource.Mipmap.ic_launcher);

                        bitmap.Compress(Bitmap.CompressFormat.Jpeg, 85, stream);
                    }
                    // The thumbnail holds either the downloaded bytes or the launcher icon JPEG,
                    // depending on the branch taken above.
                    mediaObject.ThumbData = stream.ToArray();
                }

                weiboMessage.MediaObject = mediaObject;
                Weibo.ShareMessage(weiboMessage, true);
            });
        }

        /// <summary>
        /// "qq" shares to QQ with a single image URL string; any other type shares to Qzone with
        /// the image URL wrapped in a one-item string list.
        /// </summary>
        public void ShareToQQ(string title, string url, string image, string type)
        {
            var bundle = new Bundle();
            bundle.PutString("targetUrl", url);
            bundle.PutString("title", title);
            bundle.PutString("summary", "分享来自#明德学堂#");
            if (type == "qq")
            {
                bundle.PutString("imageUrl", image);
                bundle.PutInt("req_type", 1);
                // CurrentActivity is cast to IUiListener, so the current activity must implement
                // that interface, otherwise the cast throws InvalidCastException.
                Tencent.ShareToQQ(CurrentActivity, bundle, (IUiListener)CurrentActivity);
            }
            else
            {
                var images = new List<string>() { image };
                bundle.PutStringArrayList("imageUrl", images);
                
                bundle.PutInt("req_type", 1);
                Tencent.ShareToQzone(CurrentActivity, bundle, (IUiListener)CurrentActivity);
            }
        }

        public override void Refresh()
        {
            _activity.Reload();
        }

        public override void RequestWebViewFocus()
        {
            _webView.RequestFocus(Android.Views.FocusSearchDirection.Down | Android.Views.FocusSearchDirection.Up);
        }

        /// <summary>
        /// Leaves the current page: clears Current, trims the history, flags reloads when asked,
        /// stores the JavaScript for later, then finishes the current activity.
        /// </summary>
        public override void GoBack(string refresh="false", string js="")
        {
            // With Current cleared, a later StartLiving call on this handler does nothing until
            // PageResumed sets Current again.
            Current = null;
            // The stack loses its top entry and, if that entry equals the current URL, keeps
            // popping until one that differs has been removed or the stack is empty. For example,
            // with [A, C, C] (C current on top) both C entries and A are removed.
            if (History.Count > 0)
            {
                string url = History.Pop();

                while (url == _currentUrl)
                {
                    if (History.Count > 0)
                        url = History.Pop();
                    else
                        break;
                }
            }
            // Only the exact string "true" counts; "True" or "1" do not. A current URL containing
            // "refresh=true" sets the same flags.
            if (refresh == "true" || _activity.CurrentUrl.Contains("refresh=true"))
            {
                NeedReload = true;
                NeedReloadMenu = true;
            }
            JavaScript = js;
            // The activity in CurrentActivity is closed, which is not necessarily the one behind
            // _activity.
            CurrentActivity.Finish();
        }

        public override void GoHome(string url="")
        {
        }

        /// <summary>
        /// The script is run through the window on the UI thread, so it may be called from SDK or
        /// background callbacks.
        /// </summary>
        public override void RunJavascript(string javascript, JavascriptResultHandler callback=null)
        {
            PostToMainThread(new Action(() =>
            {
                _activity.RunJavascript(javascript, callback);
            }));
        }

        public override void ShowMessageBox(string message, string title)
        {
            var alertBuilder = new AlertDialog.Builder(CurrentActivity);
            alertBuilder.SetMessage(message);
            alertBuilder.SetTitle(title);
            alertBuilder.SetPositiveButton("OK", (d, e) => {
                Dialog dialog = (Dialog)d;
                dialog.Dismiss();
            });
            AlertDialog alert = alertBuilder.Create();
            alert.Show();
        }

        /// <summary>
        /// Returns an empty string both for a null or empty key and for a key that was never
        /// stored, so the page can't tell these apart.
        /// </summary>
        public override string GetValueForKey(string key)
        {
            if (_settings != null && !string.IsNullOrEmpty(key))
                return _settings.GetString(key, string.Empty);

            return string.Empty;
        }

        /// <summary>
        /// The value comes first and the key second. Commit writes synchronously, so a
        /// GetValueForKey right after returns the new value. A null or empty key is ignored.
        /// </summary>
        public override void SetValueForKey(string value, string key)
        {
            if (_settings != null && !string.IsNullOrEmpty(key))
            {
                var editor = _settings.Edit();
                editor.PutString(key, value);
                editor.Commit();
            }
        }

        /// <summary>
        /// Sets the window's Title and, for MainActivity or X5MainActivity, also calls that
        /// activity's own SetTitle; other window types only get the Title property.
        /// </summary>
        public override void SetTitle(string title)
        {
            _activity.Title = title;
            if (_activity is MainActivity)
                ((MainActivity)_activity).SetTitle(title);
            else if (_activity is X5MainActivity)
                ((X5MainActivity)_activity).SetTitle(title);
        }

        /// <summary>
        /// The cookie's Domain is passed as the URL and its Value as the whole cookie string, so
        /// Value must be in "name=value" form with any attributes the page wants.
        /// </summary>
        public override void SetCookie(Cookie cookie)
        {
            CookieManager cookieManager = CookieManager.Instance;
            cookieManager.SetAcceptCookie(true);
            cookieManager.SetCookie(cookie.Domain, cookie.Value);
        }

        public override string GetCookie(string domain)
        {
            return CookieManager.Instance.GetCookie(domain);
        }

        public override void ClearCookie()
        {
            CookieManager cookieManager = CookieManager.Instance;
            cookieManager.SetAcceptCookie(true);
            cookieManager.RemoveAllCookie();
        }

        /// <summary>
        /// Needs a non-null CurrentActivity; RunOnUiThread runs the action at once when already on
        /// the UI thread and queues it otherwise.
        /// </summary>
        public override void PostToMainThread(System.Action action)
        {
            CurrentActivity.RunOnUiThread(action);
        }

        public override string IsWeChatInstalled()
        {
            return "true";
        }

        /// <summary>
        /// A tab's fragment has no activity of its own, so the tab activity is used for the permission
        /// and system service. Returns an empty string when permission is missing (and then
        /// requests it), when no activity is found, or when there is no last known location.
        /// </summary>
        public override string GetLocation()
        {
            Activity activity = null;
            if (_activity is WebFragment || _activity is X5WebFragment)
                activity = TabActivity.Current;
            else if (_activity is Activity)
                activity = (Activity)_activity;

            if (activity != null)
            {
                if (ContextCompat.CheckSelfPermission(activity, Android.Manifest.Permission.AccessFineLocation) != Permission.Granted)
                {
                    activity.RequestPermissions(new string[] { Android.Manifest.Permission.AccessFineLocation }, 666);
                    return string.Empty;
                }

                // GPS is used when enabled and the network provider otherwise. Only the last known
                // fix is read, so no new location is requested.
                LocationManager locationManager = (LocationManager)activity.GetSystemService(Context.LocationService);
                string provider = LocationManager.NetworkProvider;
                if (locationManager.IsProviderEnabled(LocationManager.GpsProvider))
                    provider = LocationManager.GpsProvider;
                Location location = locationManager.GetLastKnownLocation(provider);
                if (location != null)
                {
                    // For latitude 31.2 and longitude 121.5 this gives {"lat":31.2,"long":121.5}.
                    return $"{{\"lat\":{location.Latitude},\"long\":{location.Longitude}}}";
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// A non-numeric index makes TryParse leave idx at 0, so the first tab is chosen.
        /// </summary>
        public override void SwitchTab(string index, string reload)
        {
            int idx = 0;
            int.TryParse(index, out idx);
            PostToMainThread(new Action(() =>
            {
                TabActivity.Current.SwitchTab(idx);
            }));
        }

        /// <summary>
        /// Only a MainActivity or X5MainActivity window starts QQ login, and that activity is
        /// passed as the result listener; other windows do nothing. IsTencentInitialized is set
        /// after the login call starts.
        /// </summary>
        protected override void LoginWithQQ()
        {
            if (_activity is MainActivity)
            {
                var activity = (MainActivity)_activity;

                Tencent.Login(activity, QQ_SCOPE, activity);
                activity.IsTencentInitialized = true;
            }
            else if (_activity is X5MainActivity x5Activity)
            {
                Tencent.Login(x5Activity, QQ_SCOPE, x5Activity);
                x5Activity.IsTencentInitialized = true;
            }
        }

        /// <summary>
        /// WeChat login goes through WXEntryActivity with the action "login", the same route the
        /// WeChat shares use.
        /// </summary>
        protected override void LoginWithWeChat()
        {
            Intent intent = new Intent();
            intent.PutExtra("action", "login");
            intent.SetClass(CurrentActivity, typeof(WXEntryActivity));
            CurrentActivity.StartActivity(intent);
        }

        protected override void LoginWithWeibo()
        {
            if (_activity is MainActivity)
            {
                var activity = (MainActivity)_activity;
                // Weibo login is only started from a main window (MainActivity, X5MainActivity);
                // the tab pages ignore the request.
                activity.CheckPermission(Android.Manifest.Permission.ReadPhoneState);
                activity.IsWeiboInitialized = true;
                Weibo.Authorize(activity);
            }
            else if (_activity is X5MainActivity x5Activity)
            {
                x5Activity.CheckPermission(Android.Manifest.Permission.ReadPhoneState);
                x5Activity.IsWeiboInitialized = true;
                Weibo.Authorize(x5Activity);
            }
        }

        /// <summary>
        /// Asks the user first. Cancel only closes the dialog; confirming records the URL and
        /// either downloads at once or requests the storage permission first.
        /// </summary>
        public override void SaveImage(string url)
        {
            var alertBuilder = new AlertDialog.Builder(CurrentActivity);
            alertBuilder.SetMessage("将这张照片保存到相册？");
            alertBuilder.SetTitle("保存图片");

            alertBuilder.SetPositiveButton("好的", (d, e) => {
                _downloadUrl = url;
                // A tab's fragment has no activity of its own, so the tab activity is used; any
                // other window is used only if it is itself an activity.
                var activity = _activity is WebFragment || _activity is X5WebFragment ? TabActivity.Current : _activity as Activity;
                if (activity != null)
                {
                    if (ContextCompat.CheckSelfPermission(activity, Android.Manifest.Permission.WriteExternalStorage) != Permission.Granted)
                    {
                        // Request code 0 is what OnRequestPermissionsResult checks before it
                        // starts the download.
                        ActivityCompat.RequestPermissions(activity, new string[] { Android.Manifest.Permission.WriteExternalStorage }, 0);
                    }
                    else
                    {

                        BeginDownload();
                    }
                }
                Dialog dialog = (Dialog)d;
                dialog.Dismiss();
            });

            alertBuilder.SetNegativeButton("取消", (d, e) => {
                Dialog dialog = (Dialog)d;
                dialog.Dismiss();
            });
            AlertDialog alert = alertBuilder.Create();
            alert.Show();
        }

        /// <summary>
        /// Hands the recorded URL to the system DownloadManager; nothing happens when no URL was
        /// recorded.
        /// </summary>
        void BeginDownload()
        {
            if (_downloadUrl != null)
            {
                var downloadService = (DownloadManager)_webView.Context.GetSystemService(Context.DownloadService);
                Uri uri = Uri.Parse(_downloadUrl);
                DownloadManager.Request request = new DownloadManager.Request(uri);
                request.SetTitle("明德学堂");
                request.SetDescription("正在下载图片...");
                request.SetDestinationInExternalPublicDir(Android.OS.Environment.DirectoryPictures, "downloads/" + uri.LastPathSegment);
                downloadService.Enqueue(request);
            }
        }

        /// <summary>
        /// Continues SaveImage when a permission result with request code 0 is passed here and the
        /// first result is granted; a denial leaves the recorded URL unused.
        /// </summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == 0)
            {
                if (grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    BeginDownload();
                }
            }
        }

        /// <summary>
        /// Undoes LandscapeRotate: clears fullscreen, keep-screen-on and translucent navigation,
        /// then locks portrait. Windows that are not activities are left as they are.
        /// </summary>
        public override void ResetRotate()
        {
            PostToMainThread(new Action(() =>
            {
                if (_activity is Activity)
                {
                    var activity = (Activity)_activity;
                    activity.Window.ClearFlags(WindowManagerFlags.Fullscreen);
                    activity.Window.ClearFlags(WindowManagerFlags.KeepScreenOn);
                    activity.Window.ClearFlags(WindowManagerFlags.TranslucentNavigation);
                    // The visibility is replaced rather than combined, so any other system UI
                    // flags set earlier are dropped.
                    int visibility = (int)(SystemUiFlags.LightStatusBar | SystemUiFlags.LayoutFullscreen | SystemUiFlags.LayoutStable);
                    activity.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)visibility;
                    activity.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
                }
            }));
        }

        /// <summary>
        /// Sensor orientation lets the device rotate freely until a reset or landscape call locks
        /// it again.
        /// </summary>
        public override void UnlockRotate()
        {
            PostToMainThread(new Action(() =>
            {
                if (_activity is Activity)
                    ((Activity)_activity).RequestedOrientation = Android.Content.PM.ScreenOrientation.Sensor;
            }));
        }


        /// <summary>
        /// Enters immersive fullscreen with the screen kept on and locks landscape; only windows
        /// that are activities are changed.
        /// </summary>
        public override void LandscapeRotate()
        {
            PostToMainThread(new Action(() =>
            {
                if (_activity is Activity)
                {
                    var activity = (Activity)_activity;
                    activity.Window.AddFlags(WindowManagerFlags.Fullscreen);
                    activity.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
                    activity.Window.AddFlags(WindowManagerFlags.TranslucentNavigation);
                    var flags = (StatusBarVisibility)(SystemUiFlags.HideNavigation | SystemUiFlags.Fullscreen | SystemUiFlags.LayoutHideNavigation | SystemUiFlags.ImmersiveSticky | SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
                    // These flags are combined with the current visibility, so flags already set
                    // remain.
                    int visibility = (int)(activity.Window.DecorView.SystemUiVisibility | flags); 
                    activity.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)visibility;
                    activity.RequestedOrientation = Android.Content.PM.ScreenOrientation.Landscape;
                }
            }));
        }

        /// <summary>
        /// Logs in when the manager is null, its LoginStatus is 0, or it equals V2timStatusLogout;
        /// any other status skips the login.
        /// </summary>
        public override void TIMLogin(string name, string sign)
        {
            _imManager = V2TIMManager.Instance;

            if (!(_imManager != null && _imManager.LoginStatus != 0) || _imManager.LoginStatus == V2TIMManager.V2timStatusLogout)
            {
                V2TIMManager.Instance.Login(name, sign, new TIMActionCallback(()=> {
                    OnTIMLogin();
                    // Push registration happens only after a successful login and only in the
                    // app's main process, as decided by ShouldInitMiPush.
                    if (ShouldInitMiPush())
                        MiPushClient.RegisterPush(_activity.Context, MIPUSH_APPID, MIPUSH_APPKEY);
                }, null));
            }
        }

        /// <summary>
        /// Sends through the SDK singleton; the callback does nothing with the result, so the page
        /// is not told about success or failure.
        /// </summary>
        public override void SendTextMessage(string userId, string message)
        {
            if (V2TIMManager.Instance != null)
                V2TIMManager.Instance.SendC2CTextMessage(message, userId, new TIMValueCallback((o) => {
                }, null));
        }

        public override void SendGroupTextMessage(string groupId, string message)
        {
            if (V2TIMManager.Instance != null)
                V2TIMManager.Instance.SendGroupTextMessage(message, groupId, V2TIMMessage.V2timPriorityDefault, new TIMValueCallback((o) => {
                }, null));
        }

        /// <summary>
        /// The data string is sent as its UTF-8 bytes; SerializeCustomElement decodes received
        /// custom data the same way.
        /// </summary>
        public override void SendCustomMessage(string userId, string data)
        {
            if (V2TIMManager.Instance != null)
            {
                var buffer = Encoding.UTF8.GetBytes(data);
                V2TIMManager.Instance.SendC2CCustomMessage(buffer, userId, new TIMValueCallback((o) => {
                }, null));
            }
        }

        public override void SendGroupCustomMessage(string groupId, string data)
        {
            if (V2TIMManager.Instance != null)
            {
                var buffer = Encoding.UTF8.GetBytes(data);
                V2TIMManager.Instance.SendGroupCustomMessage(buffer, groupId, V2TIMMessage.V2timPriorityDefault, new TIMValueCallback((o) => {
                }, null));
            }
        }

        /// <summary>
        /// Joins a group only if not already a member, then loads its last 20 messages into the
        /// page either way.
        /// </summary>
        public override void JoinGroup(string groupId)
        {
            if (V2TIMManager.Instance != null)
            {
                // The joined list is scanned for a matching GroupID; one match is enough to skip
                // the join.
                V2TIMManager.GroupManager.GetJoinedGroupList(new TIMValueCallback((o) => {
                    var groupList = o.JavaCast<Java.Util.ArrayList>();
                    var size = groupList.Size();
                    bool needJoin = true;
                    for (int i = 0; i < size; i++)
                    {
                        var groupInfo = groupList.Get(i).JavaCast<V2TIMGroupInfo>();
                        if (groupInfo.GroupID == groupId)
                        {
                            needJoin = false;
                        }
                    }
                    if (needJoin)
                    {
                        V2TIMManager.Instance.JoinGroup(groupId, "", new TIMActionCallback(() => {
                            GetGroupMessageHistory(groupId, 20);
                        }, null));
                    }
                    else
                    {
                        GetGroupMessageHistory(groupId, 20);
                    }
                }, (code, message) => {
                    // When the joined list can't be fetched, the join is tried anyway and history
                    // is loaded after it succeeds.
                    V2TIMManager.Instance.JoinGroup(groupId, "", new TIMActionCallback(() => {
                        GetGroupMessageHistory(groupId, 20);
                    }, null));
                }));
            }
        }

        /// <summary>
        /// Serializes each message with SerializeMessage into a JSON array and passes it to the
        /// page function onGroupMessageHistory.
        /// </summary>
        public override void GetGroupMessageHistory(string groupId, int count)
        {
            V2TIMManager.MessageManager.GetGroupHistoryMessageList(groupId, count, null, new TIMValueCallback((o) => {
                var messages = o.JavaCast<Java.Util.ArrayList>();
                var size = messages.Size();
                var list = new JArray();
                for (int i = 0; i < size; i++)
                {
                    var timMessage = messages.Get(i).JavaCast<V2TIMMessage>();
                    var message = SerializeMessage(timMessage);
                    if (message != null)
                        list.Add(message);
                }
                var json = list.ToString();
                // The JSON is embedded in a JavaScript template literal. A backslash would be read
                // as an escape, a backtick would end the literal early and "${" would start an
                // interpolation, so all three are escaped. For example, `a` becomes \`a\`.
                json = json.Replace("\\", "\\\\");
                // Backslashes are doubled first; done later, the backslash added before a backtick
                // or "${" would itself be doubled and the backtick would end the literal again.
                json = Regex.Replace(json, "`", "\\`");
                json = json.Replace("${", "\\${");
                RunJavascript("onGroupMessageHistory(JSON.parse(`" + json + "`))");
            }, null));
        }

        /// <summary>
        /// The history request passes a new empty V2TIMMessage as lastMsg, and the result is
        /// serialized and escaped just as for group history.
        /// </summary>
        public override void GetMessageHistory(string userId, int count)
        {
            V2TIMMessage lastMsg = new V2TIMMessage(); //获取漫游消息需要提供最后一条消息的 lastMsg，sdk 根据这一条消息向前拉取消息，
            V2TIMManager.MessageManager.GetC2CHistoryMessageList(userId, count, lastMsg, new TIMValueCallback((o) =>
            {
                var messages = o.JavaCast<Java.Util.ArrayList>();
                var size = messages.Size();
                var list = new JArray();
                for (int i = 0; i < size; i++)
                {
                    var timMessage = messages.Get(i).JavaCast<V2TIMMessage>();
                    var message = SerializeMessage(timMessage);
                    if (message != null)
                        list.Add(message);
                }
                var json = list.ToString();
                json = json.Replace("\\", "\\\\");
                json = Regex.Replace(json, "`", "\\`");
                json = json.Replace("${", "\\${");
                // The result goes to the same page function, onGroupMessageHistory, as the group
                // history.
                RunJavascript("onGroupMessageHistory(JSON.parse(`" + json + "`))");
            }, null));
        }

        /// <summary>
        /// Nickname, face URL and signature are set together in one request.
        /// </summary>
        public override void UpdateProfile(string nickname, string avatar, string signature)
        {
            var info = new V2TIMUserFullInfo();
            info.SetNickname(nickname);
            info.SetFaceUrl(avatar);
            info.SelfSignature = signature;
            V2TIMManager.Instance.SetSelfInfo(info, new TIMActionCallback(()=> {
            }, null));

        }

        /// <summary>
        /// Flattens a message into a JObject. Text, custom and group-tips elements appear as nested
        /// objects or null when absent, and the timestamp is written as a string.
        /// </summary>
        public static JObject SerializeMessage(V2TIMMessage message)
        {
            var textElement = SerializeTextElement(message.TextElem);
            var customElement = SerializeCustomElement(message.CustomElem);
            var groupTipsElement = SerializeGroupTipsElement(message.GroupTipsElem);

            var serialized = new JObject
            {
                { "faceUrl", message.FaceUrl },
                { "friendRemark", message.FriendRemark },
                { "groupID", message.GroupID },
                { "isPeerRead", message.IsPeerRead },
                { "isRead", message.IsRead },
                { "isSelf", message.IsSelf },
                { "localCustomData", message.LocalCustomData },
                { "localCustomInt", message.LocalCustomInt },
                { "msgID", message.MsgID },
                { "nameCard", message.NameCard },
                { "nickName", message.NickName },
                { "sender", message.Sender },
                { "status", message.Status },
                { "timestamp", message.Timestamp.ToString() },
                { "userID", message.UserID },

                { "customElem", customElement },
                { "textElem", textElement },
                { "groupTipsElem", groupTipsElement }
            };
            return serialized;
        }

        /// <summary>
        /// Returns null for a null conversation; otherwise copies its fields, with the draft
        /// timestamp as a string.
        /// </summary>
        public static JObject SerializeConversation(V2TIMConversation conversation)
        {
            if (conversation == null)
                return null;
            var serialized = new JObject
            {
                { "conversationID", conversation.ConversationID },
                { "groupID", conversation.GroupID },
                { "faceUrl", conversation.FaceUrl },
                { "draftText", conversation.DraftText },
                { "draftTimestamp", conversation.DraftTimestamp.ToString() },
                { "showName", conversation.ShowName },
                { "unreadCount", conversation.UnreadCount },
                { "type", conversation.Type },
                { "userId", conversation.UserID }
            };
            return serialized;
        }

        static JObject SerializeTextElement(V2TIMTextElem element)
        {
            if (element != null)
            {
                string text = element.Text;
                // Each newline becomes the two characters backslash and n, so the text holds no
                // raw line breaks.
                text = Regex.Replace(text, "\n", "\\n");
                var serialized = new JObject
                {
                    { "text", text }
                };
                return serialized;
            }
            return null;
        }

        /// <summary>
        /// Custom data is decoded as UTF-8 and embedded as structured JSON when it parses to an
        /// object or array; anything else is kept as text.
        /// </summary>
        static JObject SerializeCustomElement(V2TIMCustomElem element)
        {
            if (element != null)
            {
                var buffer = element.GetData();
                JObject serialized = new JObject();
                string text = System.Text.Encoding.UTF8.GetString(buffer);
                try
                {
                    // A JSON primitive such as "42" makes the cast throw, and invalid JSON such as
                    // "hello" makes parsing throw; both fall to the catch and become {"data":"42"}
                    // or {"data":"hello"}, while {"a":1} becomes {"data":{"a":1}}.
                    var obj = (JContainer)JsonConvert.DeserializeObject(text);
                    serialized.Add("data", obj);
                }
                catch (Exception)
                {
                    serialized.Add("data", text);
                }
                return serialized;
            }
            return null;
        }

        /// <summary>
        /// Copies the group ID, member count and tip type, with the member who performed the change
        /// nested as opMember, null when absent.
        /// </summary>
        static JObject SerializeGroupTipsElement(V2TIMGroupTipsElem element)
        {
            if (element != null)
            {
                var serialized = new JObject
                {
                    { "groupID", element.GroupID },
                    { "memberCount", element.MemberCount },
                    { "type", element.Type }
                };
                var opMember = SerializeGroupMemberInfo(element.OpMember);
                serialized.Add("opMember", opMember);

                return serialized;
            }
            return null;
        }

        static JObject SerializeGroupMemberInfo(V2TIMGroupMemberInfo info)
        {
            if (info != null)
            {
                var serialized = new JObject
                {
                    { "userID", info.UserID },
                    { "nickName", info.NickName },
                    { "faceUrl", info.FaceUrl },
                    { "nameCard", info.NameCard },
                    { "friendRemark", info.FriendRemark }
                };
                return serialized;
            }
            return null;
        }

        /// <summary>
        /// True only when a running process has this process's pid and the application's main
        /// process name, so code run in other processes of the app skips push registration.
        /// </summary>
        private bool ShouldInitMiPush()
        {
            ActivityManager am = (ActivityManager)_activity.Context.GetSystemService(Context.ActivityService);
            var processInfos = am.RunningAppProcesses;
            string mainProcessName = _activity.Context.ApplicationInfo.ProcessName;
            int myPid = Android.OS.Process.MyPid();
            foreach (ActivityManager.RunningAppProcessInfo info in processInfos)
            {
                if (info.Pid == myPid && mainProcessName == info.ProcessName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Logs out only through the manager stored by TIMLogin.
        /// </summary>
        public override void TIMLogout()
        {
            if (_imManager != null)
                _imManager.Logout(new TIMLogoutCallback());
        }

        public override void GetConversationList(long next, int count)
        {
            System.Console.WriteLine("Request Payment");
        }

        public override void LoggedOut()
        {
            base.LoggedOut();
        }

        /// <summary>
        /// LoadCompleted calls this after the base class has handled the finished load.
        /// </summary>
        public override void FinishLoading()
        {
            _activity.LoadCompleted();
        }

        /// <summary>
        /// Does nothing when no tab activity exists.
        /// </summary>
        public override void ShowTabBar()
        {
            if (TabActivity.Current != null)
                TabActivity.Current.ShowTabBar();
        }

        public override void ShowBadge(string value, string index)
        {
        }

        public override void HideTabBar()
        {
            if (TabActivity.Current != null)
                TabActivity.Current.HideTabBar();
        }

        public void OnCancel()
        {
        }

        /// <summary>
        /// A Weibo token is reported as "weibo". Any other result is read as JSON text and, when it
        /// has an access_token field, reported as "qq".
        /// </summary>
        public void OnComplete(Java.Lang.Object p0)
        {
            if (p0 is Oauth2AccessToken)
            {
                Oauth2AccessToken token = (Oauth2AccessToken)p0;
                OnLoggedInWith(token.AccessToken, "weibo");
            }
            else
            {
                var obj = (JObject)JsonConvert.DeserializeObject(p0.ToString());
                if (obj != null && obj["access_token"] != null)
                {
                    var accessToken = obj["access_token"].ToString();
                    OnLoggedInWith(accessToken, "qq");
                }
            }
        }

        public void OnError(Com.Tencent.Tauth.UiError p0)
        {
            // SerializeObject turns the message into a quoted and escaped JavaScript string, so
            // quotes in it can't break the call; He said "hi" becomes toastMessage("He said
            // \"hi\"").
            RunJavascript(string.Format("toastMessage({0})", JsonConvert.SerializeObject(p0.ErrorMessage)));
        }

        /// <summary>
        /// The scanner library is initialized with the application before the base class opens the
        /// scanner.
        /// </summary>
        public override void OpenScanner()
        {
            MobileBarcodeScanner.Initialize(CurrentActivity.Application);
            base.OpenScanner();
        }

        /// <summary>
        /// When a player exists, the stream is released on the server through SignalingStop before
        /// the player is stopped and released.
        /// </summary>
        public override void OnDismissed()
        {
            base.OnDismissed();
            if (_livingVideoView != null)
            {
                SignalingStop();
                _livingVideoView.StopPlay();
                _livingVideoView.Release();
            }
        }

        /// <summary>
        /// Makes this handler Current again when its page returns to the front, which StartLiving
        /// requires.
        /// </summary>
        public override void PageResumed()
        {
            Current = this;
            base.PageResumed();
        }

        public override void RequestPayment(string id, string type)
        {
            System.Console.WriteLine("Request Payment");
        }

        /// <summary>
        /// The player and its parameters live as long as the handler; _livingParameters is set only
        /// by StartLiving and is read by both signaling methods.
        /// </summary>
        Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCView _livingVideoView;
        Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters _livingParameters;
        IWindowManager _windowManager;

        /// <summary>
        /// Runs on the UI thread: replaces any existing player, adds the new one to the layout,
        /// then starts playback. Starting makes the player create an offer, which arrives in
        /// OnEventOfferCreated.
        /// </summary>
        public override void StartLiving(string host, string url)
        {
            PostToMainThread(new Action(()=> {
                Activity activity = _activity as Activity;
                // Nothing happens when the window is not an activity or another handler is
                // Current.
                if (activity != null && this == Current)
                {
                    // 释放当前正在播放的播放器
                    if (_livingVideoView != null)
                    {
                        _livingVideoView.StopPlay();
                        _livingVideoView.Release();
                    }
                    // 创建新播放器并初始化
                    _livingVideoView = new Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCView(activity);

                    // In a FrameLayout the player is inserted at index 0, behind the web view, and
                    // placed with margins from the last position.
                    if (_webView.Parent != null && _webView.Parent is FrameLayout frame)
                    {
                        frame.AddView(_livingVideoView, 0);
                        // The cast holds because a FrameLayout gives a child added without
                        // parameters FrameLayout.LayoutParams.
                        var layoutParams = (FrameLayout.LayoutParams)_livingVideoView.LayoutParameters;
                        layoutParams.Width = _lastWidth;
                        layoutParams.Height = _lastHeight;
                        layoutParams.LeftMargin = _lastX;
                        layoutParams.TopMargin = _lastY;
                        _livingVideoView.LayoutParameters = layoutParams;
                    }
                    else
                    {
                        // Without a FrameLayout parent the player is added as its own window
                        // through the activity's window manager; the manager is kept for later
                        // players.
                        WindowManagerLayoutParams layoutParams = GetLayoutParams(_lastX, _lastY, _lastWidth, _lastHeight);
                        if (_windowManager == null)
                            _windowManager = activity.WindowManager;
                        _windowManager.AddView(_livingVideoView, layoutParams);
                    }
                    _livingParameters = new Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCParameters();
                    _livingParameters.StreamUrl = url;
                    // This handler becomes the player's event listener, so connection events and
                    // the offer come back to the callbacks below.
                    _livingVideoView.Initilize(_livingParameters, this);
                    _livingVideoView.StartPlay();
                }
            }));
        }

        /// <summary>
        /// Pauses the current player; ResumeLiving resumes it with StartPlay. Both do nothing
        /// without a player.
        /// </summary>
        public override void StopLiving()
        {
            if (_livingVideoView != null)
            {
                _livingVideoView.PausePlay();
            }
        }

        public override void ResumeLiving()
        {
            if (_livingVideoView != null)
            {
                _livingVideoView.StartPlay();
            }
        }

        /// <summary>
        /// Page coordinates are scaled by androidScreenDensity and rounded. With density 3, x 10, y
        /// 100, width 320 and height 180 give 30, 300, 960 and 540.
        /// </summary>
        public override void SetLivingPosition(int x, int y, int width, int height)
        {
            PostToMainThread(new Action(()=> {
                _lastX = (int)Math.Round(x * androidScreenDensity);
                _lastY = (int)Math.Round(y * androidScreenDensity);
                // Below API level 26 the status bar height is subtracted from y, so with a 72
                // pixel bar y 300 becomes 228.
                if ((int)Android.OS.Build.VERSION.SdkInt < 26)
                {
                    Activity activity = _activity as Activity;
                    if (activity != null)
                        _lastY -= WindowUtility.GetStatusBarHeight(activity);
                }
                _lastWidth = (int)Math.Round(width * androidScreenDensity);
                _lastHeight = (int)Math.Round(height * androidScreenDensity);
                // Only a player inside a FrameLayout is moved at once; a player in its own window
                // keeps its place, and the new values apply to the next StartLiving.
                if (_livingVideoView != null && _livingVideoView.Parent is FrameLayout)
                {

                    var layoutParams = (FrameLayout.LayoutParams)_livingVideoView.LayoutParameters;
                    layoutParams.Width = _lastWidth;
                    layoutParams.Height = _lastHeight;
                    layoutParams.LeftMargin = _lastX;
                    layoutParams.TopMargin = _lastY;
                    _livingVideoView.LayoutParameters = layoutParams;
                }
            }));
        }

        /// <summary>
        /// Posts the player's offer with a session id and the stream URL to the pull URL, then sets
        /// the remote answer on the player. Being async void, its exceptions are not seen by
        /// OnEventOfferCreated.
        /// </summary>
        private async void SignalingStart(string sdp)
        {
            Org.Json.JSONObject jsonObject = new Org.Json.JSONObject();
            Org.Json.JSONObject localSdp = new Org.Json.JSONObject();

            // The session id is the current time in ticks, as decimal text.
            string id = DateTime.Now.Ticks.ToString();
            localSdp.Put("sdp", sdp);
            localSdp.Put("type", "offer");
            jsonObject.Put("localsdp", localSdp);
            jsonObject.Put("sessionid", id);
            jsonObject.Put("clientinfo", "Breeze.Android");
            jsonObject.Put("streamurl", _livingParameters.StreamUrl);

            var data = await PostData(_requestPullUrl, jsonObject.ToString());
            if (data != null)
            {
                var json = new Org.Json.JSONObject(data);
                // GetInt throws when errcode is missing, so a response without it stops before any
                // answer is applied.
                var errcode = json.GetInt("errcode");
                // The signature is saved before the error check, so a failed response also
                // replaces it.
                _serverSignature = json.OptString("svrsig");
                var remoteSdp = new Org.Json.JSONObject(json.OptString("remotesdp", "{}"));
                var type = remoteSdp.OptString("type");
                var remoteSdpText = remoteSdp.OptString("sdp");
                // The answer is applied only for errcode 0, type "answer" and a non-empty SDP;
                // otherwise the player is left without a remote description.
                if (errcode == 0 && type == "answer" && remoteSdpText.Length > 0)
                {
                    _livingVideoView.SetRemoteSDP(remoteSdpText);
                }
            }
        }

        /// <summary>
        /// Sends the stream URL and saved server signature to the stop URL without waiting for the
        /// response; it requires StartLiving to have set _livingParameters.
        /// </summary>
        private void SignalingStop()
        {
            Org.Json.JSONObject jsonObject = new Org.Json.JSONObject();
            jsonObject.Put("streamurl", _livingParameters.StreamUrl);
            jsonObject.Put("svrsig", _serverSignature);

            PostData(_requestStopUrl, jsonObject.ToString());
        }

        /// <summary>
        /// Builds window parameters for a player shown as its own window; top-left gravity makes X
        /// and Y offsets from the top-left corner.
        /// </summary>
        WindowManagerLayoutParams GetLayoutParams(int x, int y, int width, int height)
        {
            WindowManagerLayoutParams wmParams = new WindowManagerLayoutParams();
            wmParams.Gravity = GravityFlags.Left | GravityFlags.Top;
            wmParams.Width = width;
            wmParams.Height = height;
            wmParams.X = x;
            wmParams.Y = y;

            // Above API level 24 the window is an application sub-panel, otherwise an application
            // window.
            if ((int)Build.VERSION.SdkInt > 24)
                wmParams.Type = WindowManagerTypes.ApplicationSubPanel;
            else
                wmParams.Type = WindowManagerTypes.Application;

            // The window never takes focus or touches, so input goes to the content below, and the
            // screen stays on while it is shown.
            wmParams.Flags = (WindowManagerFlags.NotFocusable | WindowManagerFlags.NotTouchable | WindowManagerFlags.KeepScreenOn);

            return wmParams;
        }

        /// <summary>
        /// Moves the player to the front among its parent's children, on the UI thread.
        /// </summary>
        public override void BringLivingToFront()
        {
            PostToMainThread(new Action(()=> {
                if (_livingVideoView != null)
                {
                    _livingVideoView.BringToFront();
                }
            }));
        }

        /// <summary>
        /// Brings the web view to the front instead, which places the player behind it.
        /// </summary>
        public override void SendLivingToBack()
        {
            PostToMainThread(new Action(()=> {
                if (_webView != null)
                {
                    _webView.BringToFront();
                }
            }));
        }

        #region Callback
        /// <summary>
        /// 连接断开callback
        /// </summary>
        /// <param name="p0">连接状态</param>
        public void OnEventConnectFailed(Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCEventsConnectionState p0)
        {
            // The connection state is inserted inside single quotes in the script, followed by a
            // separate call telling the page the stream is gone.
            RunJavascript($"appendSystemMessage('直播拉流异常：{p0}')");
            RunJavascript("onLivingDisconnected()");
        }

        public void OnEventConnected()
        {
        }

        /// <summary>
        /// 服务器断开callback
        /// </summary>
        public void OnEventDisconnect()
        {
            // The page is told of the server disconnect and then gets the same
            // onLivingDisconnected call as a failed connection.
            RunJavascript("appendSystemMessage('直播服务器连接断开')");
            RunJavascript("onLivingDisconnected()");
        }

        public void OnEventFirstFrameRendered()
        {
        }

        public void OnEventFirstPacketReceived(int p0)
        {
        }

        /// <summary>
        /// 生成信令的callback
        /// </summary>
        /// <param name="p0">生成的信令</param>
        public void OnEventOfferCreated(string p0)
        {
            // An offer is sent to the signaling server only while a player exists.
            if (_livingVideoView != null)
            {
                SignalingStart(p0);
            }
        }

        public void OnEventResolutionChanged(int p0, int p1)
        {
        }

        public void OnEventStatsReport(Com.Tencent.Brinodor.Lebwebrtcsdk.LEBWebRTCStatsReport p0)
        {
        }
        #endregion

        /// <summary>
        /// The scanned file's URI is broadcast again as a media scanner scan-file intent, only when
        /// the window is an activity.
        /// </summary>
        public void OnScanCompleted(string path, Android.Net.Uri uri)
        {
            Android.App.Activity activity = _activity as Android.App.Activity;
            if (activity != null)
            {
                Intent mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
                mediaScanIntent.SetData(uri);
                activity.SendBroadcast(mediaScanIntent);
            }
        }

        public override void TogglePopGesture(string enable)
        {

        }

        /// <summary>
        /// The page's string is stored unchanged; IsForbid interprets it.
        /// </summary>
        public override void ForbidBack(string enable)
        {
            _forbid = enable;
        }

        /// <summary>
        /// True only for the exact string "0"; the default "1", "true" or null give false.
        /// </summary>
        public bool IsForbid()
        {
            return "0".Equals(_forbid);
        }
    }
}
