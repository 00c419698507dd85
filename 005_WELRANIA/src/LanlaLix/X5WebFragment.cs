using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Tencent.Zenritro.Export.External.Interfaces;
using Com.Tencent.Zenritro.Sdk;
using static LanlaLix.WebEventHandlerBase;
using AndroidX.Fragment.App;
using AndroidX.AppCompat.App;

namespace LanlaLix
{
    public class X5WebFragment : AndroidX.Fragment.App.Fragment, IWebWindow, View.IOnLayoutChangeListener
    {
        public static X5WebFragment Current { get; set; } = null;

        public string Url { get; set; }
        public string Html { get; set; }
        public WebEventHandler Handler => _handler;
        public bool Reloading { get; set; }
        public bool IsBeingDismissed { get; set; }

        View _rootView;
        WebView _webView;
        WebEventHandler _handler;
        GlobalLayoutListener _listener;
        public Android.Graphics.Color BackgroundColor { get; set; } = Android.Graphics.Color.ParseColor("#f4f4f4");

        public string Title { get => _webView.Title; set { } }
        public string CurrentUrl
        {
            get => _webView.Url;
        }

        public int TabIndex { get; set; }
        public static int LastIndex { get; set; }
        public static int LastEnterIndex { get; set; }
        public static int LastExitIndex { get; set; }

        public Context ApplicationContext
        {
            get
            {
                return this.Context;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            this._webView.SaveState(outState);
        }

        public override void OnViewStateRestored(Bundle savedInstanceState)
        {
            base.OnViewStateRestored(savedInstanceState);
            this._webView.RestoreState(savedInstanceState);
        }

        public override void OnResume()
        {
            base.OnResume();

            _handler.CurrentUrl = _webView.Url;
            _handler.PageResumed();

            X5WebFragment.Current = this;
            if (WebEventHandlerBase.NeedReload)
            {
                if (string.IsNullOrEmpty(ReloadUrl))
                    _webView.Reload();
                else
                    _webView.LoadUrl(ReloadUrl);
                WebEventHandlerBase.NeedReload = false;
                WebEventHandlerBase.ReloadUrl = string.Empty;
            }

            if (!string.IsNullOrEmpty(WebEventHandlerBase.JavaScript)) {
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
                else {
                    _handler.RunJavascript(WebEventHandlerBase.JavaScript);
                    WebEventHandlerBase.JavaScript = string.Empty;
                }
            }
        }

        public override Android.Views.Animations.Animation OnCreateAnimation(int transit, bool enter, int nextAnim)
        {
            Android.Views.Animations.Animation anim;
            if (enter)
            {
                if (LastIndex < TabIndex)
                    anim = Android.Views.Animations.AnimationUtils.LoadAnimation(this.Context, Resource.Animation.InFromRight);
                else
                    anim = Android.Views.Animations.AnimationUtils.LoadAnimation(this.Context, Resource.Animation.InFromLeft);
                LastIndex = TabIndex;
            }
            else
            {
                return null;
            }
            return anim;
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            X5WebFragment.Current = this;

            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.fragment_web_x5, container, false);
                Url = this.Arguments.GetString("url");
                TabIndex = this.Arguments.GetInt("index") ;

#if DEBUG
                WebView.SetWebContentsDebuggingEnabled(true);
#endif

                _webView = _rootView.FindViewById<WebView>(Resource.Id.web_fragment_webview);

                _listener = new GlobalLayoutListener(_webView);
                _listener.TabBarHeight = 107;
                _webView.ViewTreeObserver.AddOnGlobalLayoutListener(_listener);

                var path = Activity.ApplicationContext.CacheDir.AbsolutePath;
                _webView.Settings.JavaScriptEnabled = true;
                _webView.Settings.DomStorageEnabled = true;
                _webView.Settings.DatabaseEnabled = true;
                _webView.Settings.DatabasePath = path;
                _webView.Settings.BuiltInZoomControls = false;
                _webView.Settings.MediaPlaybackRequiresUserGesture = false;
                _webView.OverScrollMode = OverScrollMode.Never;
                _webView.Settings.UserAgentString += " Breeze.Android LiteVersion 2";
                _webView.View.VerticalScrollBarEnabled = false;
                _webView.Settings.SetAllowUniversalAccessFromFileURLs(false);
                _webView.Settings.SetAllowFileAccessFromFileURLs(false);

                _handler = new WebEventHandler(_webView, this);

                var client = new X5HybridWebViewClient(_handler);
                var chromeClient = new X5HybridChromeClient(_handler, Activity);

                _webView.AddJavascriptInterface(_handler, "breeze");
                _webView.WebViewClient = client;
                _webView.WebChromeClient = chromeClient;

                if (!string.IsNullOrEmpty(this.Html))
                    LoadHtml(this.Html, Url, false);
                else if (!string.IsNullOrEmpty(this.Url))
                    LoadUrl(this.Url, false);
                else
                    LoadUrl(WebEventHandlerBase.homeUrl, false);

                ListenWebViewPosistion();

            }
            return _rootView;
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            System.Console.WriteLine("fragment attached");
        }

        public void ListenWebViewPosistion()
        {
            if (this._webView != null)
            {
                Android.Views.View content = this._webView.GetChildAt(0);
                content.AddOnLayoutChangeListener(this);
            }
        }

        public void LoadUrl(string url, bool newWindow, OpenDirection direction = OpenDirection.Right)
        {
            Url = url;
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

        public void LoadHtml(string html, string url, bool newWindow, OpenDirection direction = OpenDirection.Right)
        {
            Html = html;
            Url = url;
            if (newWindow)
            {
                var intent = new Intent();
                intent.PutExtra("html", html);
                intent.PutExtra("url", url);
                intent.SetClass(this.Activity, typeof(X5MainActivity));
                StartActivity(intent);
            }
            else
            {
                _webView.StopLoading();
                _webView.LoadDataWithBaseURL(url, html, "text/html", "UTF-8", null);
            }
        }

        public void OpenUrlInNewWindow(string url, OpenDirection direction)
        {
            var intent = new Intent();
            intent.PutExtra("url", url);
            intent.SetClass(this.Activity, typeof(X5MainActivity));
            if (url.Contains("nav=no"))
                intent.PutExtra("showtoolbar", -1);
            else if (direction == OpenDirection.Bottom)
                intent.PutExtra("showtoolbar", 0);
            else
                intent.PutExtra("showtoolbar", 1);

            this.StartActivity(intent);
            if (direction == OpenDirection.Bottom)
                this.Activity.OverridePendingTransition(Resource.Animation.push_up_in, 0);
        }

        public void RunJavascript(string action, JavascriptResultHandler handler)
        {
            var callback = new X5JavascriptCallback();
            callback.OnValueReceived += (v) =>
            {
                handler?.Invoke(v.ToString());
            };

            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Kitkat)
            {
                _webView.EvaluateJavascript(action, callback);
            }
            else
            {
                _webView.LoadUrl("javascript:" + action);
            }
        }

        public void Reload()
        {
            _webView.ClearCache(true);
            _webView.Reload();
        }

        public void ShowButton(string name, string icon, string action)
        {
        }

        public void HideButton()
        {
        }

        public void SetToolbarColor(string color)
        {
        }

        public void ShowToolbar()
        {

        }
        public void HideToolbar()
        {

        }
        public void LoadCompleted()
        {

        }

        public void SetDarkStatusBar()
        {
            MainActivity.StatusBarDarkMode(TabActivity.Current);
        }
        public void SetLightStatusBar()
        {
            MainActivity.StatusBarLightMode(TabActivity.Current);
        }

        public void OnLayoutChange(View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
        {
            //判断webview顶部是否有条幅，只要top发生偏移就上移
            if (top != 0)
            {
                v.SetY(0);
            }
        }
    }
}
