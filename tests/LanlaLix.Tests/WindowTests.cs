/*
 * Tests a page's window calls through the AppTest harness. Each test launches the app or opens a
 * window, sends a named call with string arguments through Call, and then checks the top
 * activity's views, intent extras, window flags and the lines gathered in Shown. Theories mostly
 * run once with the plain window and once with the web-core one, so both kinds must behave alike.
 * Loads and scripts finish later than the call, so tests count matching Shown lines before a call
 * and use Until and Settle before asserting on what followed it.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Xunit;
using Resource = Breeze.Droid.Resource;

namespace LanlaLix.Tests
{
    /// <summary>
    /// A page's calls on its window: opening and leaving windows, navigation, and the window's
    /// chrome, in the plain (MainActivity, WebFragment) and the web-core windows alike.
    /// </summary>
    public class WindowTests : AppTest
    {
        /// <summary>
        /// Looked up again on every read, so after a call that opens or finishes a window it refers
        /// to the toolbar of whichever activity is then on top.
        /// </summary>
        static View Toolbar => Host.Top.FindViewById(Resource.Id.toolbar);

        /// <summary>
        /// Prefers the toolbar_title view and falls back to the view with id title when that
        /// lookup, or its Text, is null, so one check works for layouts that put the title in
        /// either view.
        /// </summary>
        static string ToolbarTitle => Host.Top.FindViewById<TextView>(Resource.Id.toolbar_title)?.Text ?? Host.Top.FindViewById<TextView>(Resource.Id.title).Text;

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LoadUrl_opens_a_window_with_the_url_and_a_toolbar_then_loads_in_place(bool webCore)
        {
            // The assertions below expect the default window to show me.html, whose page title is
            // Me.
            OpenWindow(webCore);

            Assert.Equal(Page("me.html"), Host.Top.Intent.GetStringExtra("url"));
            Assert.Equal(ViewStates.Visible, Toolbar.Visibility);
            Assert.Equal("Me", ToolbarTitle);
            var window = Host.Top;

            // With false as its last argument, loadUrl must reuse the current window: the same
            // activity stays on top and the load is reported as the url followed by the page title
            // in parentheses.
            Call("loadUrl", Page("index.html"), false);
            Assert.Same(window, Host.Top);
            Assert.Contains($"page loaded: {Page("index.html")} (Home)", Shown);
        }

        /// <summary>
        /// Two ways to lose the toolbar: a window raised from the bottom carries showtoolbar 0, and
        /// a url whose query has nav=no carries -1.
        /// </summary>
        [Theory]
        [InlineData("showWindowFromBottomToTop", "me.html", 0)]
        [InlineData("loadUrl", "me.html?nav=no", -1)]
        public void A_window_opened_from_the_bottom_or_without_nav_has_no_toolbar(string call, string page, int showToolbar)
        {
            OpenWindow(false, page, call);

            // The default of 1 is what a window without the extra would read, so either case fails
            // if the extra is never written.
            Assert.Equal(showToolbar, Host.Top.Intent.GetIntExtra("showtoolbar", 1));
            Assert.Equal(ViewStates.Gone, Toolbar.Visibility);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LoadString_opens_its_html_in_a_window_and_OpenInWindow_loads_in_place(bool webCore)
        {
            Launch(webCore);
            // Loads an html string under note.html as its address; the window title comes from the
            // string's own title element.
            Call("loadString", "<html><title>Note</title></html>", Page("note.html"), true);
            // Waits for all three together: the window kind WindowType gives for webCore,
            // note.html as the current url, and the load finished. Reading the title earlier could
            // see the previous page.
            Until(() => Host.Top.GetType() == WindowType(webCore) && WebEventHandler.Current.CurrentUrl == Page("note.html") && !WebEventHandler.Current.IsLoading);
            Settle();
            Assert.Equal("Note", ToolbarTitle);
            var window = Host.Top;

            Call("openInWindow", Page("me.html"));
            // An empty url with an html string loads the string in place; its load line then has
            // an empty address, hence the two spaces before (Inline).
            Call("openInWindow", "", "<html><title>Inline</title></html>");
            Assert.Same(window, Host.Top);
            // Only the last two load lines are compared, so loads from launching and from
            // loadString do not matter.
            Assert.Equal(new[] { $"page loaded: {Page("me.html")} (Me)", "page loaded:  (Inline)" }, Shown.Where(l => l.StartsWith("page loaded: ")).TakeLast(2));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Refresh_reloads_the_page_and_RunJavascript_runs_in_it(bool webCore)
        {
            Launch(webCore);
            // Counted before refreshing so the wait below asks for exactly one new load, not just
            // any load line.
            var loads = Shown.Count(l => l.StartsWith("page loaded: "));

            Call("refresh");
            Settle();
            Until(() => Shown.Count(l => l.StartsWith("page loaded: ")) == loads + 1);
            Call("runJavascript", "showNotice()");
            // The script line is expected to be the newest entry as soon as the call returns, with
            // no wait in between.
            Assert.Equal("script: showNotice()", Shown.Last());
        }

        /// <summary>
        /// The third case passes refresh as false but opens a page whose query carries
        /// refresh=true, and it still expects the resumed page to reload.
        /// </summary>
        [Theory]
        [InlineData(false, "true", "me.html")]
        [InlineData(true, "true", "me.html")]
        [InlineData(false, "false", "me.html?refresh=true")]
        public void GoBack_finishes_the_window_and_the_resumed_page_reloads_and_runs_the_script(bool webCore, string refresh, string page)
        {
            OpenWindow(webCore, page);
            // Only loads of index.html are counted, since goBack should reload the page
            // underneath, not the finished window.
            var loads = Shown.Count(l => l.StartsWith($"page loaded: {Page("index.html")}"));

            Call("goBack", refresh, "welcomeBack()");
            Until(() => Host.Top is TabActivity && Shown.Contains("script: welcomeBack()"));
            Until(() => Shown.Count(l => l.StartsWith($"page loaded: {Page("index.html")}")) == loads + 1);
            // The reload flag must be clear once the resumed page has reloaded, or a later resume
            // would reload again.
            Assert.False(WebEventHandlerBase.NeedReload);
        }

        [Fact]
        public void GoBack_without_refresh_leaves_the_resumed_page_as_it_is()
        {
            OpenWindow(false);
            // Shown.Length marks where this test's own output ends; Skip below looks only at lines
            // that came after goBack.
            var loads = Shown.Length;

            Call("goBack", "false", "");
            Until(() => Host.Top is TabActivity);
            // Settles after the tab activity returns, so a late reload or script would already be
            // in Shown when its absence is checked.
            Settle();
            Assert.DoesNotContain(Shown.Skip(loads), l => l.StartsWith("page loaded: ") || l.StartsWith("script: "));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ForbidBack_keeps_the_window_on_the_back_key_until_allowed_again(bool webCore)
        {
            OpenWindow(webCore);
            var window = Host.Top;

            // forbidBack with "0" blocks the back key and "1" lets it through again; the Settle
            // before Assert.Same gives a wrongly handled back press time to finish the window.
            Call("forbidBack", "0");
            Host.PressBack();
            Settle();
            Assert.Same(window, Host.Top);

            Call("forbidBack", "1");
            Host.PressBack();
            Until(() => Host.Top is TabActivity);
        }

        [Fact]
        public void OpenWithExternalApp_hands_a_link_to_the_app_that_views_it_and_refuses_one_no_app_takes()
        {
            Launch(false);

            // Call returns the page-facing result as text; a handled link is logged with the VIEW
            // action and its url.
            Assert.Equal("true", Call("openWithExternalApp", "https://example.org/a"));
            Assert.Contains("intent: android.intent.action.VIEW https://example.org/a", Shown);
            // A scheme that no app claims must return "false" and log no intent.
            Assert.Equal("false", Call("openWithExternalApp", "unknownapp://a"));
            Assert.DoesNotContain("intent: android.intent.action.VIEW unknownapp://a", Shown);
        }

        [Fact]
        public void A_local_page_is_served_from_the_web_root_with_its_mime_type_and_a_missing_one_is_not()
        {
            Launch(false);

            // HandleRequest serves app-scheme pages from CachePath with a MIME type that follows
            // the file, and the body must match the file's text exactly.
            var response = WebEventHandler.Current.HandleRequest(Page("style.css"));
            Assert.Equal("text/css", response.MimeType);
            using (var reader = new StreamReader(response.Data))
                Assert.Equal(File.ReadAllText(Path.Combine(WebEventHandlerBase.CachePath, "style.css")), reader.ReadToEnd());
            // A missing local file and an address outside the scheme both give null instead of a
            // response.
            Assert.Null(WebEventHandler.Current.HandleRequest(Page("missing.css")));
            Assert.Null(WebEventHandler.Current.HandleRequest("https://example.org/style.css"));
        }
        }

    public class WindowChromeTests : AppTest
    {
        /// <summary>
        /// Read from the current top activity on each use, like Toolbar above.
        /// </summary>
        static Window Window => Host.Top.Window;

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SetTitle_and_SetNavigationColor_dress_the_window(bool webCore)
        {
            OpenWindow(webCore);

            Call("setTitle", "Course");
            Assert.Contains("title: Course", Shown);
            Assert.Equal("Course", (Host.Top.FindViewById<TextView>(Resource.Id.toolbar_title) ?? Host.Top.FindViewById<TextView>(Resource.Id.title)).Text);
            Call("setNavigationColor", "#336699");
            // BackgroundColor is read through dynamic, so it is resolved on whatever runtime type
            // the top activity has; both window kinds must expose it.
            Assert.Equal(Color.ParseColor("#336699"), (Color)((dynamic)Host.Top).BackgroundColor);
            // A colour that does not parse turns the bar black.
            Call("setNavigationColor", "blue");
            Assert.Equal(Color.ParseColor("#000000"), (Color)((dynamic)Host.Top).BackgroundColor);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Navigation_and_status_bar_are_shown_hidden_and_switched(bool webCore)
        {
            OpenWindow(webCore);
            var toolbar = Host.Top.FindViewById(Resource.Id.toolbar);

            // Hiding the navigation hides the toolbar and clears LayoutNoLimits; showing it brings
            // both back.
            Call("hideNavigation");
            Assert.Equal(ViewStates.Gone, toolbar.Visibility);
            Assert.False(Window.Attributes.Flags.HasFlag(WindowManagerFlags.LayoutNoLimits));
            Call("showNavigation");
            Assert.Equal(ViewStates.Visible, toolbar.Visibility);
            Assert.True(Window.Attributes.Flags.HasFlag(WindowManagerFlags.LayoutNoLimits));

            // Asking twice for the same mode keeps it.
            var lightStatusBar = (StatusBarVisibility)SystemUiFlags.LightStatusBar;
            // Each mode is set twice to check that repeating a request does not toggle the status
            // bar back.
            Call("setDarkStatusBar");
            Call("setDarkStatusBar");
            // Masking with LightStatusBar isolates that one bit: a dark bar leaves it 0 and a
            // light bar sets it.
            Assert.Equal(0, (int)(Window.DecorView.SystemUiVisibility & lightStatusBar));
            Call("setLightStatusBar");
            Call("setLightStatusBar");
            Assert.Equal(lightStatusBar, Window.DecorView.SystemUiVisibility & lightStatusBar);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ShowButton_adds_a_button_that_runs_its_action_and_HideButton_removes_it(bool webCore)
        {
            OpenWindow(webCore);

            // The arguments are the button text, an empty second argument, and the script the
            // button runs when tapped.
            Call("showButton", "Share", "", "sharePage()");
            Assert.Contains("button: Share", Shown);
            // ClickMenuItem returns whether a menu item with that title was found and clicked.
            Assert.True(Host.ClickMenuItem("Share"));
            Settle();
            Assert.Equal("script: sharePage()", Shown.Last());

            Call("hideButton");
            Assert.False(Host.ClickMenuItem("Share"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void The_window_turns_to_landscape_back_to_portrait_and_follows_the_sensor(bool webCore)
        {
            OpenWindow(webCore);

            Call("landscapeRotate");
            Assert.Equal(ScreenOrientation.Landscape, Host.Top.RequestedOrientation);
            // HasFlag with both flags combined passes only when Fullscreen and KeepScreenOn are
            // both set.
            Assert.True(Window.Attributes.Flags.HasFlag(WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn));
            Assert.True(Window.DecorView.SystemUiVisibility.HasFlag((StatusBarVisibility)SystemUiFlags.HideNavigation));

            Call("resetRotate");
            Assert.Equal(ScreenOrientation.Portrait, Host.Top.RequestedOrientation);
            Assert.False(Window.Attributes.Flags.HasFlag(WindowManagerFlags.Fullscreen));
            // Compared with equality, so after resetRotate exactly these three flags remain and
            // the HideNavigation from landscape is gone.
            Assert.Equal((StatusBarVisibility)(SystemUiFlags.LightStatusBar | SystemUiFlags.LayoutFullscreen | SystemUiFlags.LayoutStable), Window.DecorView.SystemUiVisibility);

            Call("unlockRotate");
            Assert.Equal(ScreenOrientation.Sensor, Host.Top.RequestedOrientation);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void The_tab_bar_is_shown_and_SwitchTab_opens_the_other_tab_with_its_page_and_ignores_one_past_the_tabs(bool webCore)
        {
            Launch(webCore);
            // Looked up once; the tab calls below change this same view.
            var tabHost = Host.Top.FindViewById<TabHost>(Resource.Id.tabhost);

            Call("hideTabBar");
            Call("showTabBar");
            // hideTabBar runs first so the visible state checked here comes from showTabBar.
            Assert.Equal(ViewStates.Visible, tabHost.TabWidget.Visibility);

            // Tab indices start at 0, so "1" is the second tab, whose page is me.html under the
            // app scheme.
            Call("switchTab", "1", "true");
            Assert.Equal(1, tabHost.CurrentTab);
            Until(() => Shown.Contains($"page loaded: {WebEventHandlerBase.Scheme}me.html (Me)"));
            // 7 is past the tabs, and CurrentTab staying at 1 shows the call is ignored rather
            // than wrapped or thrown on.
            Call("switchTab", "7", "");
            Assert.Equal(1, tabHost.CurrentTab);
        }
    }
}
