using System;

using AndroidX.AppCompat.Widget;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Graphics;
using Android.Graphics.Drawables;
using System.Collections.Generic;
using ZXing.Mobile;
using Com.Sina.Weibo.Sdk;
using Com.Sina.Weibo.Sdk.Auth;
using Com.Sina.Weibo.Sdk.Common;
using System.IO;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace LanlaLix
{
    [Activity(Theme = "@style/AnimActivityTheme", Icon = "@drawable/icon", ScreenOrientation = ScreenOrientation.Portrait, ResizeableActivity = true,
        ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation, Name = "com.jaldenix.course.MainActivity")]
    public class MainActivity : AndroidX.AppCompat.App.AppCompatActivity, IWebWindow, IMenuItemOnMenuItemClickListener, Android.Webkit.IDownloadListener, Com.Tencent.Tauth.IUiListener, IWbAuthListener
    {
        public const int FILECHOOSER_RESULTCODE = 1;
        
        public Color BackgroundColor { get; set; } = Color.ParseColor("#f4f4f4");
        private WebEventHandler _handler;
        private WebView _webView;
        private Toolbar _toolbar;
        private View _root;
        private ProgressBar _progress;
        private TextView _titleText;
        private GlobalLayoutListener _listener;
        private IMenuItem _customButton;
        private string _menuAction;
        private DateTime _lastBackPressed;
        private int showtoolbar = -1;
        private CreateMenuHandler _createMenu;
        string IWebWindow.Title { get => Title; set => Title = value; }
        public WebEventHandler Handler { get { return _handler; } }
        public bool Reloading { get; set; } = false;
        public bool IsBeingDismissed { get; set; } = false;
        public string CurrentUrl
        {
            get => _webView.Url;
        }
        public bool IsWeiboInitialized { get; set; } = false;
        public bool IsTencentInitialized { get; set; } = false;


        public Context Context
        {
            get { return this; }
        }
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            WebEventHandler.CurrentActivity = this;
            string url = string.Empty;
            string html = string.Empty;
            string returnUrl = string.Empty;
            this.RequestedOrientation = ScreenOrientation.Portrait;
            if (this.Intent.Data != null)
                url = this.Intent.Data.ToString();
            else
            {
                url = this.Intent.GetStringExtra("url");
                html = this.Intent.GetStringExtra("html");
                returnUrl = this.Intent.GetStringExtra("returnUrl");
            }
            showtoolbar = this.Intent.GetIntExtra("showtoolbar", -1);

#if DEBUG
            WebView.SetWebContentsDebuggingEnabled(true);
#endif
       
            SetStatusBarTransparent(this);
            
            SetContentView(Resource.Layout.layout_main);
            _root = FindViewById(Resource.Id.root);
            _toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            _titleText = FindViewById<TextView>(Resource.Id.toolbar_title);
            _webView = FindViewById<WebView>(Resource.Id.webView);
            string databasePath = ApplicationContext.CacheDir.AbsolutePath;

            _webView.Settings.JavaScriptEnabled = true;
            _webView.Settings.DomStorageEnabled = true;
            _webView.Settings.DatabaseEnabled = true;
            _webView.Settings.DatabasePath = databasePath;
            _webView.Settings.BuiltInZoomControls = false;
            _webView.Settings.MediaPlaybackRequiresUserGesture = false;
            _webView.OverScrollMode = OverScrollMode.Never;
            _webView.SetDownloadListener(this);
            _webView.Settings.UserAgentString += " Breeze.Android LiteVersion 2";

            _webView.SetBackgroundColor(Color.Transparent);
            _toolbar.Title = "";

            if (showtoolbar == 0 || showtoolbar == -1)
                HideToolbar();
            else
                ShowToolbar();

            _listener = new GlobalLayoutListener(_webView);
            _listener.Orientation = Resources.Configuration.Orientation;
            if (_toolbar.Visibility == ViewStates.Visible)
            {
                _listener.ToolBarHeight = 168;
            }
            _webView.ViewTreeObserver.AddOnGlobalLayoutListener(_listener);
            _progress = FindViewById<ProgressBar>(Resource.Id.progress);

            SetSupportActionBar(_toolbar);

            if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBean)
                _webView.Settings.AllowUniversalAccessFromFileURLs = false;

            _handler = new WebEventHandler(_webView, this);
            var client = new HybridWebViewClient(_handler);
            var chromeClient = new HybridChromeClient(_handler, this);

            _webView.AddJavascriptInterface(_handler, "breeze");
            _webView.SetWebViewClient(client);
            _webView.SetWebChromeClient(chromeClient);

            if (!string.IsNullOrEmpty(html))
            {
                _toolbar.SetNavigationIcon(Resource.Drawable.cm_back);
                _toolbar.NavigationClick += (s, e) =>
                {
                    _handler.GoBack("false", "");
                };
                _handler.LoadString(html, url, false, OpenDirection.Right);
                _handler.OnLoadCompleted += (s, e) =>
                {
                    SetTitle(_webView.Title);
                };
            }
            else if (!string.IsNullOrEmpty(url))
            {
                _toolbar.SetNavigationIcon(Resource.Drawable.cm_back);
                _toolbar.NavigationClick += (s, e) =>
                {
                    _handler.GoBack("false", "");
                };
                _handler.LoadUrl(url, false, OpenDirection.Right);
                _handler.OnLoadCompleted += (s, e) =>
                {
                    SetTitle(_webView.Title);
                };
            }
            else
            {
                _handler.LoadUrl(WebEventHandlerBase.homeUrl, true, OpenDirection.Right);
            }

            _toolbar.Click += (s, e) =>
            {
                _handler.ScrollToTop();
            };
            if (!string.IsNullOrEmpty(returnUrl))
            {
                if( !returnUrl.StartsWith ("http"))
                {
                    if (returnUrl.StartsWith("/"))
                        returnUrl = WebEventHandlerBase.Host + returnUrl.Substring(1);
                    else
                        returnUrl = WebEventHandlerBase.Host + returnUrl;
                }
                _handler.LoadUrl(returnUrl, true, OpenDirection.Right);
            }

        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            _listener.Orientation = newConfig.Orientation;
        }


        /// <summary>
        /// 设置状态栏图标为深色和魅族特定的文字风格
        /// 可以用来判断是否为Flyme用户
        /// </summary>
        /// <param name="window"></param>
        /// <param name="dark">是否把状态栏字体及图标颜色设置为深色</param>
        /// <returns>boolean 成功执行返回true</returns>
        public static bool FlymeSetStatusBarLightMode(Android.Views.Window window, bool dark)
        {
            bool result = false;
            if (window != null)
            {
                try
                {
                    WindowManagerLayoutParams lp = window.Attributes;
                    Java.Lang.Reflect.Field darkFlag = lp.Class.GetDeclaredField("MEIZU_FLAG_DARK_STATUS_BAR_ICON");
                    Java.Lang.Reflect.Field meizuFlags = lp.Class.GetDeclaredField("meizuFlags");
                    darkFlag.Accessible = true;
                    meizuFlags.Accessible = true;
                    int bit = darkFlag.GetInt(null);
                    int value = meizuFlags.GetInt(lp);
                    if (dark)
                        value |= bit;
                    else
                        value &= ~bit;
                    meizuFlags.SetInt(lp, value);
                    window.Attributes = lp;
                    result = true;
                }
                catch (Exception e)
                {

                }
            }
            return result;
        }

        /// <summary>
        /// 设置状态栏字体图标为深色, 需要MIUIV6以上
        /// </summary>
        /// <param name="window"></param>
        /// <param name="dark">是否把状态栏字体及图标颜色设置为深色</param>
        /// <returns>boolean 成功执行返回true</returns>
        public static bool MIUISetStatusBarLightMode(Android.Views.Window window, bool dark)
        {
            bool result = false;
            if (window != null)
            {
                var windowClass = window.Class;
                try
                {
                    int darkModeFlag = 0;
                    Java.Lang.Class layoutParams = Java.Lang.Class.ForName("android.view.MiuiWindowManager$LayoutParams");
                    var field = layoutParams.GetField("EXTRA_FLAG_STATUS_BAR_DARK_MODE");
                    darkModeFlag = field.GetInt(layoutParams);
                    var setExtraFlagsMethod = windowClass.GetMethod("setExtraFlags", new[] {
                        Java.Lang.Integer.Type,
                        Java.Lang.Integer.Type
                    });
                    if (dark)
                    {
                        setExtraFlagsMethod.Invoke(window, new Java.Lang.Object[] { darkModeFlag, darkModeFlag });
                    }
                    else
                    {
                        setExtraFlagsMethod.Invoke(window, new Java.Lang.Object[] { 0, darkModeFlag });
                    }
                    result = true;
                }
                catch (Exception e)
                {

                }
            }
            return result;
        }

        /// <summary>
        /// 设置白底黑字模式，可以适配不同的厂商
        /// </summary>
        /// <param name="activity"></param>
        public static int StatusBarLightMode(Activity activity)
        {
            int result = 0;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                if (MIUISetStatusBarLightMode(activity.Window, true))
                {
                    result = 1;
                }
                else if (FlymeSetStatusBarLightMode(activity.Window, true))
                {
                    result = 2;
                }
                else if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                {
                    activity.Window.DecorView.SystemUiVisibility = activity.Window.DecorView.SystemUiVisibility | (StatusBarVisibility)SystemUiFlags.LightStatusBar;
                    result = 3;
                }
            }
            return result;
        }

        /// <summary>
        /// 设置字体图标为浅色，利用异常来判断设置是否成功
        /// </summary>
        /// <param name="activity"></param>
        /// <returns></returns>
        public static int StatusBarDarkMode(Activity activity)
        {
            int result = 0;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                if (MIUISetStatusBarLightMode(activity.Window, false))
                {
                    result = 1;
                }
                else if (FlymeSetStatusBarLightMode(activity.Window, false))
                {
                    result = 2;
                }
                else if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                {
                    activity.Window.DecorView.SystemUiVisibility = activity.Window.DecorView.SystemUiVisibility & ~(StatusBarVisibility)SystemUiFlags.LightStatusBar;
                    result = 3;
                }
            }
            return result;
        }

        /// <summary>
        /// 设置Android状态栏的字体颜色，状态栏为亮色的时候字体和图标是黑色，状态栏为暗色的时候字体和图标为白色
        /// </summary>
        /// <param name="activity"></param>
        public void SetStatusBarTransparent(Activity activity)
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.Kitkat)
                return;

            var window = activity.Window;
            if ( Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                window.ClearFlags(WindowManagerFlags.TranslucentStatus);
                window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                var visibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen | SystemUiFlags.LightStatusBar);
                window.DecorView.SystemUiVisibility = visibility;
                window.SetStatusBarColor(Color.Transparent);
            }
            else
            {
                window.AddFlags(WindowManagerFlags.TranslucentStatus);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (IsWeiboInitialized)
                WebEventHandler.Weibo.AuthorizeCallback(requestCode, (int)resultCode, data);
            if (IsTencentInitialized)
                Com.Tencent.Tauth.Tencent.OnActivityResultData(requestCode, (int)resultCode, data, this);

            if (requestCode == FILECHOOSER_RESULTCODE)
            {
                Android.Net.Uri result = data == null || resultCode != Result.Ok ? null : data.Data;
                if (_handler.FileChooserCallback != null)
                {
                    if (result != null)
                        _handler.FileChooserCallback.OnReceiveValue(new[] { result });
                    else
                        _handler.FileChooserCallback.OnReceiveValue(null);
                    _handler.FileChooserCallback = null;
                }
            }
        }


        private void ShowLogo()
        {
            _toolbar.SetTitle(Resource.String.logo);
            _toolbar.NavigationClick += (s, e) =>
            {
                ToggleMenu();
            };
        }

        private void ShowTitle()
        {
            _toolbar.SetLogo(Resource.Drawable.cm_logo);
            _toolbar.Title = "";
        }



        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            if (_createMenu != null)
            {
                _createMenu(menu);
                return true;
            }
            return base.OnPrepareOptionsMenu(menu);
        }

        private delegate void CreateMenuHandler(IMenu menu);
        public void SetTitle(string title)
        {
            ShowTitle();
            if (!string.IsNullOrEmpty(title))
            {
                if (_titleText != null)
                {
                    _titleText.Text = title;
                }
            }
        }

        public void SetToolbarColor(string color)
        {
            var backColor = Color.White;
            try
            {
                if (!string.IsNullOrEmpty(color))
                    backColor = Color.ParseColor(color);
            }
            catch (Exception ex)
            {
                backColor = Color.ParseColor("#000000");
            }

            _toolbar.SetBackgroundColor(backColor);
            _root.SetBackgroundColor(backColor);

            Window.SetStatusBarColor(backColor);
            Window.SetNavigationBarColor(backColor);
            BackgroundColor = backColor;
        }

        public void ShowToolbar()
        {
            _toolbar.Visibility = ViewStates.Visible;
            
            if (_listener != null)
                _listener.ToolBarHeight = _toolbar.Height;
        }
        public void HideToolbar()
        {
            _toolbar.Visibility = ViewStates.Gone;
            if (_listener != null)
                _listener.ToolBarHeight = 0;
        }
        public void HideVideoFullScreenButton()
        {
            if (_webView != null)
            {
                Android.Views.View view = _webView.GetChildAt(0);

                _webView.ChildViewAdded += (s, e) =>
                {
                    ViewGroup vg = e.Child as ViewGroup;
                    if (vg != null && e.Child.Id == 53)
                    {
                        vg.ChildViewAdded += (s2, e2) =>
                        {
                            if (e2.Child.Id == 2)
                                e2.Child.Visibility = ViewStates.Gone;
                        };
                    }
                };


                ViewGroup root = view as ViewGroup;
                if (root != null)
                {
                    root.ChildViewAdded += (s, e) =>
                    {
                        ViewGroup vg = e.Child as ViewGroup;
                        if (vg != null && e.Child.Id == 53)
                        {
                            vg.ChildViewAdded += (s2, e2) =>
                            {
                                if (e2.Child.Id == 2)
                                    e2.Child.Visibility = ViewStates.Gone;
                            };
                        }
                    };
                }

            }
        }

        public void ShowAddButton()
        {

        }
        public void ShowShareButton()
        {

        }
        public void ShowSearchButton()
        {

        }
        public void ShowPublishButton()
        {

        }
        public void HideButton()
        {
            _createMenu = (m) => { m.Clear(); };
            InvalidateOptionsMenu();
        }

        public void ShowButton(string name, string icon, string action)
        {
            _createMenu = (m) => {
                m.Clear();
                _customButton = m.Add(name);
                _menuAction = action;
                if ( !string.IsNullOrEmpty( icon))
                {
                    var iconPath = System.IO.Path.Combine(WebEventHandlerBase.CachePath, icon);
                    var drawable = Drawable.CreateFromPath(iconPath);
                    _customButton.SetIcon( drawable);
                }
                _customButton.SetShowAsAction(ShowAsAction.Always);
                _customButton.SetOnMenuItemClickListener(this);
            };
            InvalidateOptionsMenu();
        }

        public void ShowMenu()
        {
            
        }

        public void HideMenu()
        {
            
        }

        public void ToggleMenu()
        {
            
        }


        public void GoHome()
        {
            var intent = new Intent();
            intent.SetClass(this, this.Class);
            intent.SetFlags(ActivityFlags.ClearTop);
            this.StartActivity(intent);
        }

        public void SetDarkStatusBar()
        {
            StatusBarDarkMode(this);
        }

        public void SetLightStatusBar()
        {
            StatusBarLightMode(this);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            _webView.SaveState(outState);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);

            _webView.RestoreState(savedInstanceState);
        }

        protected override void OnResume()
        {
            base.OnResume();

            WebEventHandler.CurrentActivity = this;
            _handler.CurrentUrl = _webView.Url;

            _handler.PageResumed();


            if (WebEventHandlerBase.NeedReload)
            {
                if (string.IsNullOrEmpty(WebEventHandlerBase.ReloadUrl))
                    _webView.Reload();
                else
                    _webView.LoadUrl(WebEventHandlerBase.ReloadUrl);

                WebEventHandlerBase.NeedReload = false;
                WebEventHandlerBase.ReloadUrl = string.Empty;
            }

            if (!string.IsNullOrEmpty(WebEventHandlerBase.JavaScript))
            {
                if (_handler.IsLoading)
                {
                    _handler.OnLoadCompleted += (s, u) =>
                    {
                        if (!string.IsNullOrEmpty(WebEventHandlerBase.JavaScript))
                        {
                            _handler.RunJavascript(WebEventHandlerBase.JavaScript);
                            WebEventHandlerBase.JavaScript = string.Empty;
                        }
                    };
                }
                else
                {
                    _handler.RunJavascript(WebEventHandlerBase.JavaScript);
                    WebEventHandlerBase.JavaScript = string.Empty;
                }
            }

        }

        protected override void OnDestroy()
        {
            _handler.OnDismissed();

            IsBeingDismissed = true;
            base.OnDestroy();
        }

        public void OpenUrlInNewWindow(string url, OpenDirection direction)
        {
            var intent = new Intent();
            intent.PutExtra("url", url);
            intent.SetClass(this, this.Class);
            if (url.Contains("nav=no"))
                intent.PutExtra("showtoolbar", -1);
            else
            if (direction == OpenDirection.Bottom)
                intent.PutExtra("showtoolbar", 0);
            else
                intent.PutExtra("showtoolbar", 1);
            this.StartActivity(intent);

            if (direction == OpenDirection.Bottom)
            {
                OverridePendingTransition(Resource.Animation.com_umeng_dialog_in, 0);
            }
        }

        public override void Finish()
        {
            base.Finish();
            if( showtoolbar == 0)
                OverridePendingTransition(0, Resource.Animation.alpha_in);
        }

        public void LoadUrl(string url, bool newWindow, OpenDirection direction = OpenDirection.Right)
        {
            if (newWindow)
            {
                OpenUrlInNewWindow(url, direction);
            }
            else
            {
                _webView.StopLoading();
                _webView.LoadUrl(url);
                
            }
        }
        public void Reload ()
        {
            _webView.ClearCache(true);
            _webView.Reload();
        }
        public void LoadHtml(string html, string url, bool newWindow, OpenDirection direction = OpenDirection.Right)
        {
            if (newWindow)
            {
                var intent = new Intent();
                intent.PutExtra("html", html);
                intent.PutExtra("url", url);
                intent.SetClass(this, this.Class);
                this.StartActivity(intent);
            }
            else
            {
                _webView.StopLoading();
                _webView.LoadDataWithBaseURL(url, html, "text/html", "UTF-8", null);
            }
        }

        public void LoadCompleted ()
        {

        }

        public void BeginInvokeOnMainThread(Action action)
        {
            RunOnUiThread(action);
        }

        public bool OnMenuItemClick(IMenuItem item)
        {
            if (!string.IsNullOrEmpty(_menuAction))
            {
                RunJavascript(_menuAction, null);
                return true;
            }
            return false;
        }

        public void RunJavascript(string action, JavascriptResultHandler handler)
        {
            JavascriptCallback callback = null;
            if (handler != null)
            {
                callback = new JavascriptCallback();
                callback.OnValueReceived += (v) =>
                {
                    if (handler != null)
                        handler(v.ToString());
                };
            }

            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                _webView.EvaluateJavascript(action, callback);
            }
            else
            {
                _webView.LoadUrl("javascript:" + action);
            }
        }
        public override void OnBackPressed()
        {
            if ( _handler.IsForbid())
            {
                return;
            }
            else if (_webView.CanGoBack())
            {
                _webView.GoBack();
            }
            else
            {
                if (IsTaskRoot)
                {
                    if ((DateTime.Now - _lastBackPressed) < TimeSpan.FromSeconds(2))
                    {
                        Finish();
                    }
                    else
                    {
                        Toast.MakeText(this, "再按一次退出程序", ToastLength.Short).Show();
                        _lastBackPressed = DateTime.Now;
                    }
                }
                else
                {
                    base.OnBackPressed();
                }
            }
        }

        public void CheckPermission (string permission)
        {
            if (AndroidX.Core.Content.ContextCompat.CheckSelfPermission(this, permission)
                    != (int)global::Android.Content.PM.Permission.Granted)
                RequestPermissions(new[] { permission }, 1);

        }

        public void OnDownloadStart(string url, string userAgent, string contentDisposition, string mimetype, long contentLength)
        {
            if (_handler != null && mimetype.StartsWith("image"))
                _handler.SaveImage(url);
        }

        public void OnCancel()
        {
            _handler.OnCancel();
        }

        public void OnComplete(Java.Lang.Object p0)
        {
            _handler.OnComplete(p0);
        }

        public void OnError(Com.Tencent.Tauth.UiError p0)
        {
            _handler.OnError(p0);
        }

        public void OnComplete(Oauth2AccessToken p0)
        {
            WebEventHandler.Current.OnComplete(p0);
        }

        public void OnError(UiError p0)
        {
            _handler.RunJavascript($"toastMessage({Newtonsoft.Json.JsonConvert.SerializeObject(p0.ErrorMessage)})");
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            _handler.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }


    }

    public class HybridWebViewClient : WebViewClient
    {
        WebEventHandler _handler;
        public HybridWebViewClient(WebEventHandler handler)
        {
            _handler = handler;
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            _handler.LoadCompleted(view, url);
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
            _handler.LoadStarted(view, url);
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            return _handler.HandleRedirect(request.Url.ToString());
        }


        public override WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request)
        {
            string url = request.Url.ToString();
            HttpResponse handlerResponse = _handler.HandleRequest(url);

            if (handlerResponse != null)
            {

                if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                {
                    Dictionary<string, string> headers = new Dictionary<string, string>();
                    headers.Add("Cache-Control", "max-age=0, private, must-revalidate");
                    headers.Add("Content-Length", handlerResponse.Data.Length.ToString());

                    WebResourceResponse response = new WebResourceResponse(handlerResponse.MimeType, "UTF-8", handlerResponse.Data);
                    response.ResponseHeaders = headers;

                    return response;
                }
                else
                {
                    WebResourceResponse response = new WebResourceResponse(
                                                            handlerResponse.MimeType,
                                                            "UTF-8",
                                                            handlerResponse.Data);

                    return response;
                }
            }

            return base.ShouldInterceptRequest(view, request);
        }
        public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
        {
            base.OnReceivedError(view, request, error);
            if (request.IsForMainFrame)
                _handler.LoadFailed(view, request.Url.ToString());
        }
    }

    public class HybridChromeClient : WebChromeClient
    {
        WebEventHandler _handler;
        Activity _context;
        public HybridChromeClient(WebEventHandler handler, Activity context)
        {
            _handler = handler;
            _context = context;
        }

        public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams)
        {
            _handler.FileChooserCallback = filePathCallback;
            OpenImageChooserActivity();
            return true;
        }

        private void OpenImageChooserActivity()
        {
            Intent i = new Intent(Intent.ActionGetContent);
            i.AddCategory(Intent.CategoryOpenable);
            i.SetType("image/*");

            _context.StartActivityForResult(Intent.CreateChooser(i, "Image Chooser"), MainActivity.FILECHOOSER_RESULTCODE);
        }
    }

    public class JavascriptCallback : Java.Lang.Object, IValueCallback
    {
        public delegate void CallbackHandler(Java.Lang.Object value);
        public event CallbackHandler OnValueReceived;

        public void OnReceiveValue(Java.Lang.Object value)
        {
            if (OnValueReceived != null)
                OnValueReceived(value);
        }
    }
}
