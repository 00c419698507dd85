using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Webkit;
using Android.Widget;
using AndroidX.Fragment.App;

namespace LanlaLix
{
    public class WebFragment : AndroidX.Fragment.App.Fragment, IWebWindow
    {
        View _rootView;
        WebView _webView;
        WebEventHandler _handler;

        GlobalLayoutListener _listener;
        public static WebFragment Current { get; set; }

        public string Url { get; set; }
        public string Html { get; set; }
        public WebEventHandler Handler => _handler;
        public bool Reloading { get; set; }
        public bool IsBeingDismissed { get; set; }
        public string Title
        {
            get => _webView.Title;
            set
            {
            }
        }
        public string CurrentUrl
        {
            get => _webView.Url;
        }

        public int TabIndex { get; set; }
        public static int LastIndex { get; set; }

        public static int LastEnterIndex { get; set; }
        public static int LastExitIndex { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            _webView.SaveState(outState);
        }

        public override void OnViewStateRestored(Bundle savedInstanceState)
        {
            base.OnViewStateRestored(savedInstanceState);
            _webView.RestoreState(savedInstanceState);
        }

        public override void OnResume()
        {
            base.OnResume();
            _handler.CurrentUrl = _webView.Url;
            _handler.PageResumed();
            Current = this;
            if (WebEventHandler.NeedReload)
            {
                if (string.IsNullOrEmpty(WebEventHandler.ReloadUrl))
                    _webView.Reload();
                else
                    _webView.LoadUrl(WebEventHandler.ReloadUrl);
                WebEventHandler.NeedReload = false;
                WebEventHandler.ReloadUrl = string.Empty;
            }
            if (!string.IsNullOrEmpty(WebEventHandler.JavaScript))
            {
                // Resume to run javascript.
                if (_handler.IsLoading)
                {
                    _handler.OnLoadCompleted += (s, u) =>
                     {
                         if (!string.IsNullOrEmpty(WebEventHandler.JavaScript))
                         {
                            _handler.RunJavascript(WebEventHandler.JavaScript);
                             WebEventHandler.JavaScript = string.Empty;
                         }
                     };
                }
                else
                {
                    _handler.RunJavascript(WebEventHandler.JavaScript);
                    WebEventHandler.JavaScript = string.Empty;
                }
            }
        }

        public override Android.Views.Animations.Animation OnCreateAnimation(int transit, bool enter, int nextAnim)
        {
            Android.Views.Animations.Animation animation = null;
            if (enter)
            {
                if (LastIndex >= TabIndex)
                {
                    // Enter from left
                    animation = AnimationUtils.LoadAnimation(Context, Resource.Animation.slide_from_left);
                }
                else
                {
                    // Enter from right
                    animation = AnimationUtils.LoadAnimation(Context, Resource.Animation.slide_from_right);
                }
                LastIndex = TabIndex;
            }
            else
            {
                return null;
            }
            return animation;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Current = this;
            if (_rootView == null)
            {
                _rootView = inflater.Inflate(Resource.Layout.page_web, container, false);
                Url = Arguments.GetString("url");
                TabIndex = Arguments.GetInt("index");
#if DEBUG
                WebView.SetWebContentsDebuggingEnabled(true);
#endif
                _webView = _rootView.FindViewById<WebView>(Resource.Id.webview);
                _listener = new GlobalLayoutListener(_webView);
                _listener.TabBarHeight = 107;
                _webView.ViewTreeObserver.AddOnGlobalLayoutListener(_listener);
                string cachePath = Activity.ApplicationContext.CacheDir.AbsolutePath;

                _webView.Settings.JavaScriptEnabled = true;
                _webView.Settings.DomStorageEnabled = true;
                _webView.Settings.DatabaseEnabled = true;
                _webView.Settings.DatabasePath = cachePath;
                _webView.Settings.BuiltInZoomControls = false;
                _webView.Settings.MediaPlaybackRequiresUserGesture = false;
                _webView.OverScrollMode = OverScrollMode.Never;
                _webView.Settings.UserAgentString += " Breeze.Android LiteVersion 2";
                if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBean)
                    _webView.Settings.AllowUniversalAccessFromFileURLs = false;
                _handler = new WebEventHandler(_webView, this);
                var webViewClient = new HybridWebViewClient(_handler);
                var chromeClient = new HybridChromeClient(_handler, Activity);
                _webView.AddJavascriptInterface(_handler, "breeze");
                _webView.SetWebViewClient(webViewClient);
                _webView.SetWebChromeClient(chromeClient);
                if (!string.IsNullOrEmpty(Html))
                {
                    LoadHtml(Html, Url, false, OpenDirection.Right);
                }
                else if (!string.IsNullOrEmpty(Url))
                {
                    LoadUrl(Url, false, OpenDirection.Right);
                }
                else
                {
                    LoadUrl(WebEventHandler.homeUrl, false, OpenDirection.Right);
                }
            }
            if (container.Parent != null && container.Parent is ViewGroup vg)
            {
                vg.RemoveView(_rootView);
            }

            return _rootView;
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
            System.Diagnostics.Debug.WriteLine(html);
            if (newWindow)
            {
                Intent intent = new Intent();
                intent.PutExtra("html", html);
                intent.PutExtra("url", url);

                intent.SetClass(Activity, typeof(MainActivity));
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
            Intent intent = new Intent();
            intent.PutExtra("url", url);
            intent.SetClass(Activity, typeof(MainActivity));
            if (url.Contains("nav=no"))
            {
                intent.PutExtra("showtoolbar", -1);
            }
            else
            {
                if (direction == OpenDirection.Bottom)
                {
                    intent.PutExtra("showtoolbar", 0);
                }
                else
                {
                    intent.PutExtra("showtoolbar", 1);
                }
            }
            StartActivity(intent);
            if (direction == OpenDirection.Bottom)
            {
                Activity.OverridePendingTransition(Resource.Animation.slide_from_bottom, 0);
            }
        }

        public void RunJavascript(string action, JavascriptResultHandler handler)
        {
            JavascriptCallback callback = new JavascriptCallback();
            callback.OnValueReceived += (v) =>
            {
                handler?.Invoke(v.ToString());
            };
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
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

        public Android.Content.Context ApplicationContext { get => this.Context; }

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

        public Color BackgroundColor { get; set; } = Color.ParseColor("#f4f4f4");
    }

}
