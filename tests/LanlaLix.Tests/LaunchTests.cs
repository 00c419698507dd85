using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using LanlaLix;
using Xunit;
using Resource = Breeze.Droid.Resource;

namespace LanlaLix.Tests
{
    /// <summary>
    /// The app started through the stand-in host, as the example does, with its update server on
    /// 127.0.0.1: the server's file list holds a newer style.css.
    /// </summary>
    public class LaunchTests : IDisposable
    {
        const string NewStyle = "body { margin: 0; }\n";
        readonly string _folder = Path.Combine(Path.GetTempPath(), "lanlalix-" + Guid.NewGuid().ToString("N"));
        readonly HttpListener _server = new HttpListener();
        readonly string _remoteList;

        public LaunchTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server.Prefixes.Add($"http://127.0.0.1:{port}/");
            _server.Start();
            var hash = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(NewStyle)));
            _remoteList = $"<UpdateInfo AppName=\"LanlaLix\"><Version>1.1</Version><Description /><HiddenMessage /><ItemList><Item path=\"style.css\" url=\"style.css\" hash=\"{hash}\" /></ItemList></UpdateInfo>";
            Task.Run(Serve);

            // The packaged assets, with the update server's address set to this server.
            var assets = Path.Combine(_folder, "assets");
            Directory.CreateDirectory(assets);
            foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Assets")))
                File.Copy(file, Path.Combine(assets, Path.GetFileName(file)));
            var config = Path.Combine(assets, "config.json");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:8090/", $"http://127.0.0.1:{port}/"));
            Environment.SetEnvironmentVariable("ANDROID_ASSETS", assets);
            Environment.SetEnvironmentVariable("ANDROID_DATA", Path.Combine(_folder, "data"));
        }

        void Serve()
        {
            while (_server.IsListening)
            {
                var context = _server.GetContext();
                var path = context.Request.Url.AbsolutePath;
                var body = path == "/remote.xml" ? _remoteList : path == "/style.css" ? NewStyle : null;
                context.Response.StatusCode = body == null ? 404 : 200;
                if (body != null)
                    context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(body));
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _server.Close();
            Environment.SetEnvironmentVariable("WEB_CORE_LOADED", null);
            Directory.Delete(_folder, true);
        }

        void Launch(bool webCore)
        {
            Environment.SetEnvironmentVariable("WEB_CORE_LOADED", webCore ? "true" : null);
            Host.Start(typeof(App).Assembly);
            var firstPage = "file://" + Path.Combine(_folder, "data", "files", "www", "index.html");
            Assert.True(Host.Pump(() => Host.Top is TabActivity && WebEventHandler.Current?.CurrentUrl == firstPage && !WebEventHandler.Current.IsLoading,
                TimeSpan.FromSeconds(10)));
        }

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

            Host.CallJavascriptInterface("breeze", "invoke", "[\"setValueForKey\", \"[\\\"me\\\", \\\"name\\\"]\"]");
            Assert.Equal("me", Host.CallJavascriptInterface("breeze", "invoke", "[\"getValueForKey\", \"[\\\"name\\\"]\"]"));

            // A view call runs later, on the UI thread.
            Host.CallJavascriptInterface("breeze", "invoke", "[\"hideTabBar\", \"[]\"]");
            var tabs = Host.Top.FindViewById<TabHost>(Resource.Id.tabhost).TabWidget;
            Assert.True(Host.Pump(() => tabs.Visibility == ViewStates.Gone, TimeSpan.FromSeconds(5)));
        }
    }
}
