using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using LanlaLix;
using Xunit;
using Resource = Breeze.Droid.Resource;

namespace LanlaLix.Tests
{
    public class LaunchTests : AppTest
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Launch_updates_the_pages_and_opens_one_tab_per_config_entry_with_the_first_page_loaded(bool webCore)
        {
            Launch(webCore);

            Assert.Equal("true", Application.Context.GetSharedPreferences("LanlaLix", FileCreationMode.Private).GetString("appLaunch", null));
            var tabs = Host.Top.FindViewById<TabHost>(Resource.Id.tabhost).TabWidget;
            Assert.Equal(new[] { "Home", "Me" },
                Enumerable.Range(0, tabs.TabCount).Select(i => tabs.GetChildAt(i).FindViewById<TextView>(Resource.Id.title).Text));
            Assert.Same(WebEventHandler.Current, webCore ? X5WebFragment.Current.Handler : WebFragment.Current.Handler);
            // 72 px of status bar at density 3.0, appended to the updated style.css.
            Assert.Equal(NewStyle + "\n:root { --status-bar-height: 1.2rem; }", File.ReadAllText(Path.Combine(WebEventHandlerBase.CachePath, "style.css")));
        }

        [Fact]
        public void A_page_call_on_breeze_reaches_the_handler_by_name()
        {
            Launch(false);

            Call("setValueForKey", "me", "name");
            Assert.Equal("me", Call("getValueForKey", "name"));

            // A view call runs later, on the UI thread.
            Call("hideTabBar");
            Assert.Equal(ViewStates.Gone, Host.Top.FindViewById<TabHost>(Resource.Id.tabhost).TabWidget.Visibility);
        }
    }
}
