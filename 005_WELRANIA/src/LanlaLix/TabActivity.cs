/*
 * Main tabbed activity. It builds one tab per entry in the mainPage.tabPages array of the
 * configuration. Each tab hosts an X5WebFragment or a WebFragment, which gets Scheme plus the
 * entry's page as its url. The activity swaps normal and selected icons and title colours whenever
 * the tab changes. It registers itself as Current and as WebEventHandler.CurrentActivity on create
 * and on resume, and forwards permission results, activity results and Tauth listener callbacks to
 * the current page handler or fragment. ShowTabBar, HideTabBar and SwitchTab let other code
 * control the bar.
 */
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using Android.Webkit;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Provider;
using Android.Runtime;
using Android.Media;
using Android.Content.PM;
using Android.Views;
using AppX = AndroidX.Core.App;
using static Android.Provider.MediaStore;
using FileProvider = AndroidX.Core.Content.FileProvider;
using JSONArray = Newtonsoft.Json.Linq.JArray;

namespace LanlaLix
{
    using N = WebEventHandlerBase;
    using Resource = Breeze.Droid.Resource;

    /// <summary>
    /// Orientation and screen-size changes are declared as handled, so rotating or resizing does
    /// not recreate the activity or rebuild its tabs.
    /// </summary>
    [Activity(Theme = "@style/AnimActivityTheme", Icon = "@drawable/icon",
        ScreenOrientation = ScreenOrientation.Portrait, ResizeableActivity = true,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class TabActivity : FragmentActivity, Com.Tencent.Tauth.IUiListener
    {
        FragmentTabHost _tabHost;

        public static TabActivity Current { get; set; }
        
        /// <summary>
        /// Set only by a tab click, just before the switch. SwitchTab leaves it unchanged.
        /// </summary>
        public static int NextIndex { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            WebEventHandler.CurrentActivity = this;
            Current = this;

            SetContentView(Resource.Layout.Tab);
            _tabHost = (FragmentTabHost)FindViewById(Resource.Id.tabhost);
            // Setup must run before any AddTab call, and it sets realtabcontent as the container
            // for the tab fragments.
            _tabHost.Setup(this, SupportFragmentManager, Resource.Id.realtabcontent);
            _tabHost.TabChanged += TabChanged;
            SetStatusBarTransparent(this);

            // Each entry reads icon, name (also used as the tab tag) and page, while selected is
            // optional. Without selected, the normal icon is used for both states. A missing page
            // yields just Scheme, because the null-conditional call gives null.
            var mainPage = WebEventHandlerBase.Config["mainPage"];
            var tabPages = (JSONArray)mainPage["tabPages"];
            int index = 0;
            foreach (var tab in tabPages)
            {
                var icon = tab["icon"].ToString();
                var iconFile = GetImageFile(icon);
                var iconDraw = Drawable.CreateFromPath(iconFile);
                var name = tab["name"].ToString();
                var page = WebEventHandlerBase.Scheme + tab["page"]?.ToString();
                var selDraw = iconDraw;
                var selected = tab["selected"];
                if (selected != null)
                {
                    var iconSel = GetImageFile(selected.ToString());
                    selDraw = Drawable.CreateFromPath(iconSel);
                }
                
                var tabSpec = _tabHost.NewTabSpec(name);
                var indicator = GetIndicator(name, iconDraw, selDraw);
                tabSpec.SetIndicator(indicator);

                Bundle args = new Bundle();
                args.PutString("url", page);
                // Indexes are given in order 0, 1, 2 and so on, matching the tab positions used by
                // TabChanged and by the click handlers.
                args.PutInt("index", index++);
                // UseX5Core is read while the tabs are built, so every tab gets the same fragment
                // type.
                if (WebEventHandlerBase.UseX5Core)
                    _tabHost.AddTab(tabSpec, Java.Lang.Class.FromType(typeof(X5WebFragment)), args);
                else
                    _tabHost.AddTab(tabSpec, Java.Lang.Class.FromType(typeof(WebFragment)), args);
            }
            
            // Copying i into tabIndex gives each click closure its own value. Captured directly, i
            // is shared by all closures and ends at TabCount.
            for (var i = 0; i < _tabHost.TabWidget.TabCount; i++)
            {
                var tabView = _tabHost.TabWidget.GetChildAt(i);
                int tabIndex = i;
                tabView.Click += (s, e) =>
                {
                    NextIndex = tabIndex;
                    _tabHost.CurrentTab = tabIndex;
                };
            }
        }

        string GetImageFile(string path)
        {
            string ext = Path.GetExtension(path);
            string fn = path.Substring(0, path.Length - ext.Length) + "@2x" + ext;

            string cacheFN = Path.Combine(WebEventHandlerBase.CachePath, fn);
            if (File.Exists(cacheFN))
            {
                return cacheFN;
            }

            return Path.Combine(WebEventHandlerBase.CachePath, path);
        }

        public static void SetStatusBarTransparent(Activity activity)
        {
            // Has no effect below API 19. API 19 and 20 only get a translucent status bar. From
            // API 21 the window draws the bar itself, transparent, with the light-status-bar flag
            // and the content laid out underneath it.
            if ((int)Build.VERSION.SdkInt < 19)
                return;
            Android.Views.Window window = activity.Window;
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                window.ClearFlags(Android.Views.WindowManagerFlags.TranslucentStatus);
                window.AddFlags(Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);
                // OR-ing onto the current SystemUiVisibility keeps any flags that are already set.
                Android.Views.StatusBarVisibility uiVis = 
                    window.DecorView.SystemUiVisibility
                    | (Android.Views.StatusBarVisibility)Android.Views.SystemUiFlags.LightStatusBar
                    | (Android.Views.StatusBarVisibility)Android.Views.SystemUiFlags.LayoutStable
                    | (Android.Views.StatusBarVisibility)Android.Views.SystemUiFlags.LayoutFullscreen;
                window.DecorView.SystemUiVisibility = uiVis;
                window.SetStatusBarColor(Android.Graphics.Color.Transparent);
            }
            else
            {
                window.AddFlags(Android.Views.WindowManagerFlags.TranslucentStatus);
            }
        }

        void TabChanged(object sender, TabHost.TabChangeEventArgs e)
        {
            // Every tab is visited, so only the current tab shows its selected icon and a #FE5928
            // title. All others show the normal icon and a #999999 title.
            int currIndex = _tabHost.CurrentTab;
            for (var i = 0; i < _tabHost.TabWidget.TabCount; i++)
            {
                var tabView = _tabHost.TabWidget.GetChildAt(i);
                var iconNor = tabView.FindViewById<ImageView>(Resource.Id.icon_normal);
                var iconSel = tabView.FindViewById<ImageView>(Resource.Id.icon_selected);
                var title = tabView.FindViewById<TextView>(Resource.Id.title);
                if (i == currIndex)
                {
                    iconNor.Visibility = ViewStates.Gone;
                    iconSel.Visibility = ViewStates.Visible;
                    title.SetTextColor(Android.Graphics.Color.ParseColor("#FE5928"));
                }
                else
                {
                    iconNor.Visibility = ViewStates.Visible;
                    iconSel.Visibility = ViewStates.Gone;
                    title.SetTextColor(Android.Graphics.Color.ParseColor("#999999"));
                }
            }
        }

        /// <summary>
        /// Both icons are set on one inflated view. TabChanged then switches which one is visible
        /// instead of replacing the drawables.
        /// </summary>
        View GetIndicator(string title, Drawable icon, Drawable selected)
        {
            View view = LayoutInflater.From(this).
                Inflate(Resource.Layout.TabIndicator, null);            
            var iconNor = view.FindViewById<ImageView>(Resource.Id.icon_normal);
            var iconSel = view.FindViewById<ImageView>(Resource.Id.icon_selected);
            var titleLabel = view.FindViewById<TextView>(Resource.Id.title);
            iconNor.SetImageDrawable(icon);
            iconSel.SetImageDrawable(selected);
            titleLabel.SetText(title, TextView.BufferType.Normal);
            return view;
        }

        protected override void OnResume()
        {
            base.OnResume();
            Current = this;
            WebEventHandler.CurrentActivity = this;
        }

        public void ShowTabBar()
        {
            if (_tabHost != null)
                _tabHost.TabWidget.Visibility = ViewStates.Visible;
        }

        public void HideTabBar()
        {
            if (_tabHost != null)
                _tabHost.TabWidget.Visibility = ViewStates.Gone;
        }

        public void SwitchTab(int index)
        {
            // No bounds check is made here. When the index differs from the current tab,
            // TabChanged fires and restyles the indicators.
            _tabHost.CurrentTab = index;
        }

        /// <summary>
        /// Any non-empty GPS result asks the page to update its location, even when permission was
        /// denied. The current page's handler gets every result, as a window's does (storage for
        /// a saved image).
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
            [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            const int PERMISSION_REQUEST_GPS = 666;
            // The script runs in the Current fragment of whichever engine UseX5Core selected.
            if (requestCode == PERMISSION_REQUEST_GPS)
            {
                if (grantResults.Length > 0)
                {
                    if (WebEventHandlerBase.UseX5Core)
                        X5WebFragment.Current.RunJavascript("updateGeoInfo()", null);
                    else
                        WebFragment.Current.RunJavascript("updateGeoInfo()", null);
                }
            }
            WebEventHandler.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Every result goes to Tauth first, with this activity as the listener, before the
            // file-chooser check runs.
            Com.Tencent.Tauth.Tencent.OnActivityResultData(requestCode, (int)resultCode, data, this);

            if (requestCode == MainActivity.FILECHOOSER_RESULTCODE)
            {
                // Null when the chooser was cancelled or returned no data. Otherwise the single
                // chosen Uri is passed wrapped in an array.
                Android.Net.Uri result = data == null || resultCode != Result.Ok ? null : data.Data;
                var handler = WebEventHandler.Current;
                if (handler.FileChooserCallback != null)
                {
                    handler.FileChooserCallback.OnReceiveValue(result == null ? null : (Java.Lang.Object)new[] { result });
                    // Cleared after one use, so a later result cannot reach a callback that has
                    // already received its value.
                    handler.FileChooserCallback = null;
                }
            }
        }

        /// <summary>
        /// OnCancel, OnComplete and OnError pass the Tauth callbacks through unchanged to the
        /// current WebEventHandler.
        /// </summary>
        public void OnCancel()
        {
            WebEventHandler.Current.OnCancel();
        }

        public void OnComplete(Java.Lang.Object p0)
        {
            WebEventHandler.Current.OnComplete(p0);
        }

        public void OnError(Com.Tencent.Tauth.UiError p0)
        {
            WebEventHandler.Current.OnError(p0);
        }
    }
}
