using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Newtonsoft.Json;
using Xunit;

// The host stand-in is one static app: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanlaLix.Tests
{
    /// <summary>
    /// The app started through the stand-in host, as the example does, with its update server on
    /// 127.0.0.1 (the server's file list holds a newer style.css) and what the host shows captured.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected const string NewStyle = "body { margin: 0; }\n";
        protected readonly string _folder = Path.Combine(Path.GetTempPath(), "lanlalix-" + Guid.NewGuid().ToString("N"));
        protected readonly HttpListener _server = new HttpListener();
        protected readonly string _serverUrl;
        /// <summary>What the server answers, by path; remote.xml and style.css are the update.</summary>
        protected readonly ConcurrentDictionary<string, Func<HttpListenerRequest, string>> Routes = new ConcurrentDictionary<string, Func<HttpListenerRequest, string>>();
        readonly StringWriter _shown = new StringWriter();
        readonly TextWriter _console = Console.Out;

        protected AppTest()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _serverUrl = $"http://127.0.0.1:{port}/";
            _server.Prefixes.Add(_serverUrl);
            _server.Start();
            var hash = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(NewStyle)));
            var remoteList = $"<UpdateInfo AppName=\"LanlaLix\"><Version>1.1</Version><Description /><HiddenMessage /><ItemList><Item path=\"style.css\" url=\"style.css\" hash=\"{hash}\" /></ItemList></UpdateInfo>";
            Routes["/remote.xml"] = r => remoteList;
            Routes["/style.css"] = r => NewStyle;
            Task.Run(Serve);

            // The packaged assets, with the update server's address set to this server.
            var assets = Path.Combine(_folder, "assets");
            Directory.CreateDirectory(assets);
            foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Assets")))
                File.Copy(file, Path.Combine(assets, Path.GetFileName(file)));
            var config = Path.Combine(assets, "config.json");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:8090/", _serverUrl));
            Environment.SetEnvironmentVariable("ANDROID_ASSETS", assets);
            Environment.SetEnvironmentVariable("ANDROID_DATA", Path.Combine(_folder, "data"));
            Console.SetOut(TextWriter.Synchronized(_shown));
        }

        void Serve()
        {
            while (_server.IsListening)
            {
                HttpListenerContext context;
                try { context = _server.GetContext(); } catch (HttpListenerException) { return; }
                var body = Routes.TryGetValue(context.Request.Url.AbsolutePath, out var route) ? route(context.Request) : null;
                context.Response.StatusCode = body == null ? 404 : 200;
                if (body != null)
                    context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(body));
                context.Response.Close();
            }
        }

        SplashActivity _splash;

        public virtual void Dispose()
        {
            // The app's process ends with the test: its launch fallback timer must not fire into the
            // next test's start.
            if (_splash != null)
                ((Timer)typeof(SplashActivity).GetField("_launchTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_splash)).Dispose();
            Console.SetOut(_console);
            _server.Close();
            Environment.SetEnvironmentVariable("WEB_CORE_LOADED", null);
            Directory.Delete(_folder, true);
        }

        /// <summary>What the host has shown so far, one line each.</summary>
        protected string[] Shown => _shown.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);

        /// <summary>Starts the app and waits for the first tab's page to load.</summary>
        protected void Launch(bool webCore)
        {
            Environment.SetEnvironmentVariable("WEB_CORE_LOADED", webCore ? "true" : null);
            Host.Start(typeof(App).Assembly);
            var firstPage = "file://" + Path.Combine(_folder, "data", "files", "www", "index.html");
            Until(() => (_splash = Host.Top as SplashActivity ?? _splash) != null && Host.Top is TabActivity
                && Shown.Any(l => l.StartsWith($"page loaded: {firstPage}")) && WebEventHandler.Current?.CurrentUrl == firstPage);
            Settle();
        }

        /// <summary>A page of the local web bundle.</summary>
        protected static string Page(string name) => WebEventHandlerBase.Scheme + name;

        /// <summary>The window a page opens: MainActivity, or X5MainActivity with the web core.</summary>
        protected static Type WindowType(bool webCore) => webCore ? typeof(X5MainActivity) : typeof(MainActivity);

        /// <summary>
        /// Launches the app, then the first tab's page opens the page in a new window (loadUrl, or
        /// the call given) and the window's page loads.
        /// </summary>
        protected void OpenWindow(bool webCore, string page = "me.html", string call = "loadUrl")
        {
            Launch(webCore);
            var url = Page(page);
            Call(call, url);
            Until(() => Host.Top.GetType() == WindowType(webCore) && WebEventHandler.Current.CurrentUrl == url && !WebEventHandler.Current.IsLoading);
            Settle();
        }

        /// <summary>
        /// A call the front page's script makes: breeze.invoke(name, JSON.stringify(args)); then
        /// the UI queue runs until it is idle. Returns the call's result.
        /// </summary>
        protected string Call(string name, params object[] args)
        {
            var result = Host.CallJavascriptInterface("breeze", "invoke", JsonConvert.SerializeObject(new[] { name, JsonConvert.SerializeObject(args) }));
            Settle();
            return result;
        }

        /// <summary>Runs the UI queue until it is idle.</summary>
        protected static void Settle() => Assert.True(Host.Pump(() => Host.Idle, TimeSpan.FromSeconds(10)));

        /// <summary>Runs the UI queue until the condition holds.</summary>
        protected static void Until(Func<bool> condition) => Assert.True(Host.Pump(condition, TimeSpan.FromSeconds(10)));
    }
}
