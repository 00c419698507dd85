using System;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using System.IO;
using Com.Tencent.Zenritro.Sdk;
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.AppCompat.Widget;
using AndroidX.AppCompat.App;
using Uri = Android.Net.Uri;
using Android.Views;
using Android.Widget;
using Java.Lang.Reflect;
using Android.Util;
using Android.Runtime;
using AndroidX.Core.Content;
using Com.Sina.Weibo.Sdk.Auth;
using Com.Sina.Weibo.Sdk.Common;
using Com.Tencent.Tauth;
using Newtonsoft.Json;


namespace LanlaLix
{
    [Activity(Icon = "@drawable/icon",
        Name = "com.jaldenix.course.X5MainActivity",
        ResizeableActivity = true,
        ScreenOrientation = ScreenOrientation.Portrait,
        Theme = "@style/AnimActivityTheme",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class X5MainActivity : AppCompatActivity, IWebWindow, IMenuItemOnMenuItemClickListener, IDownloadListener, IUiListener, IWbAuthListener
    {
        public const int FILECHOOSER_RESULTCODE = 1;

        private WebEventHandler _handler;
        private Com.Tencent.Zenritro.Sdk.WebView _webView;

        private AndroidX.AppCompat.Widget.Toolbar _toolbar;
        private Android.Views.View _root;
        private Android.Widget.ProgressBar _progress;
        private Android.Widget.TextView _titleText;
        private GlobalLayoutListener _listener;
        private IMenuItem _customButton;
        private string _menuAction;
        private DateTime _lastBackPressed;
        private CreateMenuHandler _createMenu;
        private delegate void CreateMenuHandler(IMenu menu);

        public WebEventHandler Handler { get => _handler; }

        public bool Reloading { get; set; }

        public bool IsBeingDismissed { get; set; } = false;

        public string CurrentUrl { get => _webView.Url; }

        public bool IsWeiboInitialized { get; set; } = false;

        public bool IsTencentInitialized { get; set; } = false;

        public Color BackgroundColor { get; set; } = Color.ParseColor("#f4f4f4");

        public Context Context { get => this; }

        private int showtoolbar = -1;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            WebEventHandler.CurrentActivity = this;

            RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;

            var url = string.Empty;
            var html = string.Empty;
            var returnUrl = string.Empty;

            if (Intent.Data != null)
            {
                url = Intent.Data.ToString();
            }
            else
            {
                url = Intent.GetStringExtra("url");
                html = Intent.GetStringExtra("html");
                returnUrl = Intent.GetStringExtra("returnUrl");
            }

            showtoolbar = Intent.GetIntExtra("showtoolbar", -1);

#if DEBUG
            Com.Tencent.Zenritro.Sdk.WebView.SetWebContentsDebuggingEnabled(true);
#endif
            SetStatusBarTransparent(this);
            SetContentView(Resource.Layout.WebLayout);
            _root = FindViewById(Resource.Id.rootView);
            _toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            _titleText = FindViewById<TextView>(Resource.Id.title);
            _webView = FindViewById<Com.Tencent.Zenritro.Sdk.WebView>(Resource.Id.webView);

            var cachePath = ApplicationContext.CacheDir.AbsolutePath;

            _webView.Settings.JavaScriptEnabled = true;
            _webView.Settings.DomStorageEnabled = true;
            _webView.Settings.DatabaseEnabled = true;
            _webView.Settings.DatabasePath = cachePath;
            _webView.Settings.BuiltInZoomControls = false;


            _webView.Settings.MediaPlaybackRequiresUserGesture = false;
            _webView.OverScrollMode = OverScrollMode.Never;

            _webView.SetDownloadListener(this);

            _webView.Settings.UserAgentString += " Breeze.Android LiteVersion 2";

            _webView.View.VerticalScrollBarEnabled = false;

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

            _progress = FindViewById<Android.Widget.ProgressBar>(Resource.Id.progress);

            SetSupportActionBar(_toolbar);

            _webView.Settings.AllowFileAccess = true;
            _webView.Settings.SetAllowFileAccessFromFileURLs(false);
            _webView.Settings.SetAllowUniversalAccessFromFileURLs(false);

            _handler = new WebEventHandler(_webView, this);

            var client = new X5HybridWebViewClient(_handler);
            var chromClient = new X5HybridChromeClient(_handler, this);
            _webView.AddJavascriptInterface(_handler, "breeze");
            _webView.WebViewClient = client;
            _webView.WebChromeClient = chromClient;

            if (!string.IsNullOrEmpty(html))
            {
                _toolbar.SetNavigationIcon(Resource.Drawable.left_icon);
                _toolbar.NavigationClick += delegate
                {
                    _handler.GoBack("false", "");
                };
                _handler.LoadString(html, url, false);
                _handler.OnLoadCompleted += delegate {
                    SetTitle(_webView.Title);
                };
            }
            else if (!string.IsNullOrEmpty(url))
            {
                _toolbar.SetNavigationIcon(Resource.Drawable.left_icon);
                _toolbar.NavigationClick += delegate
                {
                    _handler.GoBack("false", "");
                };

                _handler.LoadUrl(url, false, OpenDirection.Right);
                _handler.OnLoadCompleted += delegate {
                    SetTitle(_webView.Title);
                };
            }
            else
            {
                _handler.LoadUrl(WebEventHandlerBase.homeUrl, true, OpenDirection.Right);
            }

            _toolbar.Click += delegate
            {
                _handler.ScrollToTop();
            };

            if (!string.IsNullOrEmpty(returnUrl))
            {
                if (!returnUrl.StartsWith("http"))
                {
                    if (returnUrl.StartsWith("/"))
                        returnUrl = WebEventHandlerBase.Host + returnUrl.Substring(1);
                    else
                        returnUrl = WebEventHandlerBase.Host + returnUrl;
                }
                _handler.LoadUrl(returnUrl, true);
            }

            HideVideoFullScreenButton();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            _listener.Orientation = newConfig.Orientation;
        }

        #region 状态栏文字颜色
        /**
        * 设置状态栏深色浅色切换。
        */
        public static bool FlymeSetStatusBarLightMode(Android.Views.Window window, bool dark)
        {
            bool result = false;
            if (window != null)
            {
                try
                {
                    var lp = window.Attributes;
                    var darkFlag = lp.Class.GetDeclaredField("MEIZU_FLAG_DARK_STATUS_BAR_ICON");
                    var meizuFlags = lp.Class.GetDeclaredField("meizuFlags");
                    darkFlag.Accessible = true;
                    meizuFlags.Accessible = true;
                    int bit = darkFlag.GetInt(null);
                    int value = meizuFlags.GetInt(lp);
                    if (dark)
                    {
                        value |= bit;
                    }
                    else
                    {
                        value &= ~bit;
                    }
                    meizuFlags.SetInt(lp, value);
                    window.Attributes = lp;
                    result = true;
                }
                catch (Exception)
                {

                }
            }
            return result;
        }
        public static bool MIUISetStatusBarLightMode(Android.Views.Window window, bool dark)
        {
            bool result = false;
            if (window != null)
            {
                Java.Lang.Class clazz = window.Class;
                try
                {
                    var darkModeFlag = 0;
                    var layoutParams = Java.Lang.Class.ForName("android.view.MiuiWindowManager$LayoutParams");
                    var field = layoutParams.GetField("EXTRA_FLAG_STATUS_BAR_DARK_MODE");
                    darkModeFlag = field.GetInt(layoutParams);
                    Java.Lang.Reflect.Method setExtraFlagsMethod = clazz.GetMethod("setExtraFlags", Java.Lang.Integer.Type, Java.Lang.Integer.Type);
                    if (dark)
                    {
                        setExtraFlagsMethod.Invoke(window, darkModeFlag, darkModeFlag);//状态栏透明且黑色字体
                    }
                    else
                    {
                        setExtraFlagsMethod.Invoke(window, 0, darkModeFlag);//清除黑色字体
                    }
                    result = true;
                }
                catch (Exception)
                {

                }
            }
            return result;
        }


        /**
        * 状态栏亮色模式，设置状态栏黑色文字、图标，
        * 适配4.4以上版本MIUIV、Flyme和6.0以上版本其他Android
        *
        * @param activity
        * @return 1:MIUI 2:Flyme 3:android6.0
        */
        public static int StatusBarLightMode(Android.App.Activity activity)
        {
            var result = 0;
            if ((int)Android.OS.Build.VERSION.SdkInt >= 19)
            {
                if (MIUISetStatusBarLightMode(activity.Window, true))
                {
                    result = 1;
                }
                else if (FlymeSetStatusBarLightMode(activity.Window, true))
                {
                    result = 2;
                }
                else if ((int)Android.OS.Build.VERSION.SdkInt >= 23)
                {
                    activity.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)((int)activity.Window.DecorView.SystemUiVisibility | (int)SystemUiFlags.LightStatusBar);
                    result = 3;
                }
            }
            return result;
        }

        /**
        * 状态栏暗色模式，清除MIUI、flyme或6.0以上版本状态栏黑色文字、图标
        */
        public static int StatusBarDarkMode(Android.App.Activity activity)
        {
            int result = 0;
            if ((int)Android.OS.Build.VERSION.SdkInt >= 19)
            {
                if (MIUISetStatusBarLightMode(activity.Window, false))
                {
                    result = 1;
                }
                else if (FlymeSetStatusBarLightMode(activity.Window, false))
                {
                    result = 2;
                }
                else if ((int)Android.OS.Build.VERSION.SdkInt >= 23)
                {
                    activity.Window.DecorView.SystemUiVisibility = activity.Window.DecorView.SystemUiVisibility & ~(StatusBarVisibility)SystemUiFlags.LightStatusBar;
                    result = 3;
                }
            }

            return result;
        }
        #endregion

        //enable content under the status bar
        public void SetStatusBarTransparent(Activity activity)
        {
            if ((int)Android.OS.Build.VERSION.SdkInt < 19) return;

            var window = activity.Window;
            if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
            {
                //enable the setStatusBarColor
                window.ClearFlags(WindowManagerFlags.TranslucentStatus);

                //show status bar content
                window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                StatusBarVisibility uiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen | SystemUiFlags.LightStatusBar);
                window.DecorView.SystemUiVisibility = uiVisibility;

                //set the color of status bar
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
                Tencent.OnActivityResultData(requestCode, (int)resultCode, data, this);

            if (requestCode == FILECHOOSER_RESULTCODE)
            {
                Uri result = data == null || resultCode != Result.Ok ? null : data.Data;
                if (_handler.FileChooserCallback != null)
                {
                    _handler.FileChooserCallback.OnReceiveValue(result == null ? null : (Java.Lang.Object)new Uri[] { result });
                    _handler.FileChooserCallback = null;
                }
            }
        }

        private void ShowLogo()
        {
            _toolbar.SetTitle(Resource.String.tabbar_item_explore);
            _toolbar.NavigationClick += delegate { ToggleMenu(); };
        }
        private void ShowTitle()
        {
            _toolbar.SetLogo(Resource.Drawable.back_icon);
            _toolbar.Title = "";
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            if (_createMenu != null)
            {
                _createMenu(menu);
                return true;
            }
            else
                return base.OnPrepareOptionsMenu(menu);
        }

        public void SetTitle(string title)
        {
            ShowTitle();
            if (!string.IsNullOrEmpty(title) && _titleText != null)
            {
                _titleText.Text = title;
            }
        }

        public void SetToolbarColor(string color)
        {
            Color backColor = Color.White;
            try
            {
                if (!string.IsNullOrEmpty(color))
                    backColor = Color.ParseColor(color);
            }
            catch (Exception)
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
                var view = _webView.GetChildAt(0);
                _webView.ChildViewAdded += (s, e) => {
                    var viewGroup = e.Child as ViewGroup;
                    if (viewGroup != null && e.Child.Id == 53)
                    {
                        viewGroup.ChildViewAdded += (s2, e2) =>
                        {
                            if (e2.Child.Id == 2)
                                e2.Child.Visibility = ViewStates.Gone;
                        };
                    }
                };
                if (view is ViewGroup group)
                {
                    group.ChildViewAdded += (s, e) => {
                        var viewGroup = e.Child as ViewGroup;
                        if (viewGroup != null && e.Child.Id == 53)
                        {
                            viewGroup.ChildViewAdded += (s2, e2) =>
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
            _createMenu = (m) => {
                m.Clear();
            };
            InvalidateOptionsMenu();
        }

        public void ShowButton(string name, string icon, string action)
        {
            _createMenu = (m) => {
                m.Clear();
                _customButton = m.Add(name);

                _menuAction = action;
                if (!string.IsNullOrEmpty(icon))
                {
                    string filePath = System.IO.Path.Combine(WebEventHandlerBase.CachePath, icon);
                    Drawable image = Drawable.CreateFromPath(filePath);
                    _customButton.SetIcon(image);
                }
                _customButton.SetShowAsAction(ShowAsAction.IfRoom);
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
            Intent intent = new Intent();
            intent.SetClass(this, this.Class);
            intent.SetFlags(ActivityFlags.ClearTop);
            StartActivity(intent);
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
            else if (direction == OpenDirection.Bottom)
                intent.PutExtra("showtoolbar", 0);
            else
                intent.PutExtra("showtoolbar", 1);

            StartActivity(intent);

            if (direction == OpenDirection.Bottom)
            {
                OverridePendingTransition(Resource.Animation.abc_grow_fade_in_from_bottom, 0);
            }
        }

        public override void Finish()
        {
            base.Finish();
            if (showtoolbar == 0)
            {
                OverridePendingTransition(0, Resource.Animation.abc_shrink_fade_out_from_bottom);
            }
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

        public void Reload()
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
                StartActivity(intent);
            }
            else
            {
                _webView.StopLoading();
                _webView.LoadDataWithBaseURL(url, html, "text/html", "UTF-8", null);
            }
        }

        public void LoadCompleted()
        {

        }

        public void BeginInvokeOnMainThread(System.Action action)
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
            else
                return false;
        }

        public void RunJavascript(string action, JavascriptResultHandler handler)
        {
            X5JavascriptCallback callback = null;
            if (handler != null)
            {
                callback = new X5JavascriptCallback();
                callback.OnValueReceived += v =>
                {
                    handler?.Invoke(v.ToString());
                };
            }
            if ((int)Android.OS.Build.VERSION.SdkInt >= 19)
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
            if (_handler.IsForbid())
            {
                return;
            }
            else if (_webView.CanGoBack())
            {
                _webView.GoBack();
                return;
            }
            else
            {
                if (IsTaskRoot)
                {
                    if (DateTime.Now - _lastBackPressed < TimeSpan.FromSeconds(2))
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

        public void CheckPermission(string permission)
        {
            if (ContextCompat.CheckSelfPermission(this, permission) != Permission.Granted)
            {
                RequestPermissions(new string[] { permission }, 1);
            }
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

        public void OnError(Com.Sina.Weibo.Sdk.Common.UiError p0)
        {
            _handler.RunJavascript($"toastMessage({JsonConvert.SerializeObject(p0.ErrorMessage)})");
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            _handler.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        string IWebWindow.Title { get => base.Title; set => base.Title = value; }
    }

    public class X5HybridWebViewClient : WebViewClient
    {
        WebEventHandler _handler;
        public X5HybridWebViewClient(WebEventHandler handler)
        {
            _handler = handler;
        }
        public override void OnPageFinished(Com.Tencent.Zenritro.Sdk.WebView view, string url)
        {
            base.OnPageFinished(view, url);
            _handler.LoadCompleted(view, url);
        }
        public override void OnPageStarted(Com.Tencent.Zenritro.Sdk.WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
            _handler.LoadStarted(view, url);
        }
        public override bool ShouldOverrideUrlLoading(Com.Tencent.Zenritro.Sdk.WebView view, Com.Tencent.Zenritro.Export.External.Interfaces.IWebResourceRequest request)
        {
            return _handler.HandleRedirect(request.Url.ToString());
        }

        public override Com.Tencent.Zenritro.Export.External.Interfaces.WebResourceResponse ShouldInterceptRequest(Com.Tencent.Zenritro.Sdk.WebView view, Com.Tencent.Zenritro.Export.External.Interfaces.IWebResourceRequest request)
        {
            var url = request.Url.ToString();
            var result = _handler.HandleRequest(url);
            if (result != null)
            {
                if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
                {
                    var headers = new System.Collections.Generic.Dictionary<string, string>();
                    headers.Add("Cache-Control", "max-age=0, private, must-revalidate");
                    headers.Add("Content-Length", result.Data.Length.ToString());

                    var resp = new Com.Tencent.Zenritro.Export.External.Interfaces.WebResourceResponse(result.MimeType, "UTF-8", result.Data);
                    resp.ResponseHeaders = headers;

                    return resp;
                }
                else {
                    var resp = new Com.Tencent.Zenritro.Export.External.Interfaces.WebResourceResponse(result.MimeType, "UTF-8", result.Data);
                    return resp;
                }
            }
            else
                return base.ShouldInterceptRequest(view, request);
        }

        public override void OnReceivedError(Com.Tencent.Zenritro.Sdk.WebView view, Com.Tencent.Zenritro.Export.External.Interfaces.IWebResourceRequest request, Com.Tencent.Zenritro.Export.External.Interfaces.WebResourceError error)
        {
            base.OnReceivedError(view, request, error);
            if (request.IsForMainFrame)
                _handler.LoadFailed(view, request.Url.ToString());
        }
    }


    public class X5HybridChromeClient : WebChromeClient
    {
        WebEventHandler _handler;
        Android.App.Activity _context;
        public X5HybridChromeClient(WebEventHandler handler, Android.App.Activity context)
        {
            _handler = handler;
            _context = context;
        }

        public override bool OnShowFileChooser(Com.Tencent.Zenritro.Sdk.WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams)
        {
            _handler.FileChooserCallback = filePathCallback;
            OpenImageChooserActivity();
            return true;
        }

        void OpenImageChooserActivity()
        {
            Intent galleryIntent = new Intent("android.intent.action.GET_CONTENT");
            galleryIntent.AddCategory("android.intent.category.OPENABLE");
            galleryIntent.SetType("image/*");

            _context.StartActivityForResult(Intent.CreateChooser(galleryIntent, "Image Chooser"), X5MainActivity.FILECHOOSER_RESULTCODE);
        }
    }

    public class X5JavascriptCallback : Java.Lang.Object, IValueCallback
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
