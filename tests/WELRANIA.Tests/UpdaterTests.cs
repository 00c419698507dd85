/*
 * Runs the same xUnit theories against two update checkers, chosen by a bool parameter, with a
 * loopback HttpListener serving an in-memory map of request paths to bytes. Each test builds an
 * app folder and its local list through Install, publishes a remote list and files through
 * Publish, then calls CheckUpdate or DoUpdate. It then asserts on status names, file contents, the
 * local list bytes and the recorded request paths. The serving loop logs every path into
 * `requested`, so tests can assert which files were fetched and in what order. Each test instance
 * gets its own port and temp root, and Dispose removes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using AU = WELRANIA.AutoUpdater;
using HU = net.draleto.HUpdate;

namespace WELRANIA.Tests
{
    // Both update checkers against a file server on 127.0.0.1; `hupdate` picks net.draleto.HUpdate, else WELRANIA.AutoUpdater.
    public sealed class UpdaterTests : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Keys are request paths without the leading slash, such as "remote.xml" or
        /// "files/sub/b.txt"; a path with no key gets a 404.
        /// </summary>
        readonly Dictionary<string, byte[]> served = new Dictionary<string, byte[]>();
        /// <summary>
        /// Appended under a lock by the serving loop, once per request, including requests that end
        /// in 404.
        /// </summary>
        readonly List<string> requested = new List<string>();
        readonly string root = Path.Combine(Path.GetTempPath(), "UpdaterTests-" + Guid.NewGuid().ToString("N"));
        readonly string server, app, cache;

        public UpdaterTests()
        {
            server = $"http://127.0.0.1:{FreePort()}/";
            listener.Prefixes.Add(server);
            listener.Start();
            // Not awaited: the loop runs until Dispose closes the listener, which makes
            // GetContextAsync throw and ends it.
            _ = ServeAsync();
            app = Path.Combine(root, "app");
            cache = Path.Combine(root, "cache");
            Directory.CreateDirectory(app);
        }

        public void Dispose()
        {
            listener.Close();
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        /// <summary>
        /// Binding port 0 lets the OS choose an unused port. The probe is stopped and its number
        /// returned. The number is also used for an address where nothing listens.
        /// </summary>
        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        async Task ServeAsync()
        {
            while (true)
            {
                HttpListenerContext context;
                // Any failure here, including the one caused by listener.Close in Dispose, ends
                // the loop quietly.
                try { context = await listener.GetContextAsync(); } catch (Exception) { return; }
                // "/files/sub/b.txt" becomes "files/sub/b.txt", matching the keys in `served`.
                string path = context.Request.Url.AbsolutePath.TrimStart('/');
                lock (requested) requested.Add(path);
                if (served.TryGetValue(path, out byte[] body))
                {
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }

        static byte[] Text(string text) => Encoding.UTF8.GetBytes(text);

        /// <summary>
        /// Builds an update list whose item hashes are the uppercase hex SHA-1 of each content,
        /// with url "files/" plus the path. For ("a.txt", "old a") the item has path a.txt and url
        /// files/a.txt, which Publish serves under that key.
        /// </summary>
        static byte[] FileList(string version, (string path, byte[] content)[] files) => Text(
            $"<UpdateInfo AppName=\"app\"><Version>{version}</Version><Description>notes {version}</Description><HiddenMessage>h</HiddenMessage><ItemList>"
            + string.Concat(files.Select(f => $"<Item path=\"{f.path}\" hash=\"{Convert.ToHexString(SHA1.HashData(f.content))}\" url=\"files/{f.path}\" />"))
            + "</ItemList></UpdateInfo>");

        static string LocalListName(bool hupdate) => hupdate ? "HUpdate.LocalList.xml" : "WELRANIAAutoUpdater.LocalList.xml";

        string AppFile(string relativePath) => File.ReadAllText(Path.Combine(app, relativePath));

        byte[] LocalList(bool hupdate) => File.ReadAllBytes(Path.Combine(app, LocalListName(hupdate)));

        /// <summary>
        /// Writes the files as installed and records them in the checker's local list as version
        /// "1". The folder for a nested path is not created, so only top-level paths work here.
        /// </summary>
        void Install(bool hupdate, params (string path, byte[] content)[] files)
        {
            foreach (var f in files) File.WriteAllBytes(Path.Combine(app, f.path), f.content);
            File.WriteAllBytes(Path.Combine(app, LocalListName(hupdate)), FileList("1", files));
        }

        /// <summary>
        /// Returns the remote list bytes, which tests pass to DoUpdate as its data and compare with
        /// RawData.
        /// </summary>
        byte[] Publish(string version, params (string path, byte[] content)[] files)
        {
            foreach (var f in files) served["files/" + f.path] = f.content;
            return served["remote.xml"] = FileList(version, files);
        }

        (string status, string version, string description, byte[] raw) Check(bool hupdate, string url)
        {
            // Reduces both result types to one tuple, with the status as its enum name, so each
            // theory asserts the same way for either checker.
            if (hupdate)
            {
                var h = new HU.UpdateChecker().CheckUpdate(url, null, app);
                return (h.Status.ToString(), h.NewestVersion, h.Description, h.RawData);
            }
            var a = new AU.UpdateChecker().CheckUpdate(url, null, app);
            return (a.Status.ToString(), a.NewestVersion, a.Description, a.RawData);
        }

        // As in the app, off the test's thread: HUpdate waits there for its downloads' events.
        bool HUpdate(HU.UpdateChecker checker, byte[] data, HU.UpdateChecker.UpdateDetailInfoDelegate status, HU.UpdateChecker.UpdateDownloadProgressDelegate progress) =>
            Task.Run(() => checker.DoUpdate(server, data, app, cache, status, progress)).Result;

        /// <summary>
        /// HUpdate's progress callback adds under a lock. The other checker's callbacks add to the
        /// lists directly.
        /// </summary>
        bool Update(bool hupdate, byte[] data, List<string> status, List<int> progress) => hupdate
            ? HUpdate(new HU.UpdateChecker(), data, status.Add, p => { lock (progress) progress.Add(p); })
            : new AU.UpdateChecker().DoUpdate(server, data, app, cache, status.Add, progress.Add);

        [Theory, InlineData(false), InlineData(true)]
        public void CheckUpdate_ReportsNoUpdate_Update_OrError(bool hupdate)
        {
            Install(hupdate, ("a.txt", Text("old a")));
            Publish("1", ("a.txt", Text("old a")));
            // Same version "1" on both sides yields NoUpdate. Publishing "2" then yields HasUpdate
            // with the remote description and the exact published bytes.
            Assert.Equal("NoUpdate", Check(hupdate, server).status);

            byte[] published = Publish("2", ("a.txt", Text("new a")));
            var info = Check(hupdate, server);
            Assert.Equal(("HasUpdate", "2", "notes 2"), (info.status, info.version, info.description));
            Assert.Equal(published, info.raw);

            // A fresh port with nothing listening makes the check fail with Error. Only HUpdate is
            // expected to report LocalListError once its local list is deleted.
            Assert.Equal("Error", Check(hupdate, $"http://127.0.0.1:{FreePort()}").status);
            if (hupdate)
            {
                File.Delete(Path.Combine(app, LocalListName(hupdate)));
                Assert.Equal("LocalListError", Check(hupdate, server).status);
            }
        }

        [Theory, InlineData(false), InlineData(true)]
        public void DoUpdate_ReplacesChangedAndNewFiles(bool hupdate)
        {
            Install(hupdate, ("a.txt", Text("old a")), ("keep.txt", Text("keep")));
            byte[] data = Publish("2", ("a.txt", Text("new a")), ("keep.txt", Text("keep")), ("sub/b.txt", Text("new b")));
            var status = new List<string>();
            var progress = new List<int>();

            Assert.True(Update(hupdate, data, status, progress));

            Assert.Equal(("new a", "new b", "keep"), (AppFile("a.txt"), AppFile("sub/b.txt"), AppFile("keep.txt")));
            // keep.txt has the same hash on both sides, so only the changed and the new file are
            // fetched, in list order.
            Assert.Equal(new[] { "files/a.txt", "files/sub/b.txt" }, requested.Where(r => r.StartsWith("files/")));
            Assert.Contains(status, s => s.Contains("sub/b.txt"));
            // HUpdate also reports each file while it downloads.
            Assert.Equal(hupdate ? new[] { 50, 50, 100, 100 } : new[] { 50, 100 }, progress);
            // On success the local list is replaced by the remote list bytes exactly, so a second
            // check finds no update.
            Assert.Equal(data, LocalList(hupdate));
            Assert.Equal("NoUpdate", Check(hupdate, server).status);
            // No file matching "*bak" may remain anywhere under the app folder after a successful
            // update.
            Assert.Empty(Directory.GetFiles(app, "*bak", SearchOption.AllDirectories));
        }

        [Theory, InlineData(false), InlineData(true)]
        public void DoUpdate_FailureKeepsOldFilesAndOldLocalList(bool hupdate)
        {
            Install(hupdate, ("a.txt", Text("old a")));
            byte[] oldList = LocalList(hupdate);
            byte[] data = Publish("2", ("a.txt", Text("new a")), ("b.txt", Text("new b")));
            // b.txt's content no longer matches the hash in the list, so verifying it fails. a.txt
            // must stay old, b.txt must not appear, and the local list must keep its old bytes.
            served["files/b.txt"] = Text("served bytes that do not match the hash");

            Assert.False(Update(hupdate, data, new List<string>(), new List<int>()));
            Assert.Equal("old a", AppFile("a.txt"));
            Assert.False(File.Exists(Path.Combine(app, "b.txt")));
            Assert.Equal(oldList, LocalList(hupdate));

            // Now b.txt downloads fine, but a folder stands where it goes: a.txt is already replaced when that move fails.
            served["files/b.txt"] = Text("new b");
            Directory.CreateDirectory(Path.Combine(app, "b.txt"));
            Assert.False(Update(hupdate, data, new List<string>(), new List<int>()));
            // a.txt reads "old a" again, so the earlier replacement was undone, and the check
            // still reports HasUpdate.
            Assert.Equal("old a", AppFile("a.txt"));
            Assert.Equal(oldList, LocalList(hupdate));
            Assert.Equal("HasUpdate", Check(hupdate, server).status);
        }

        [Theory, InlineData(false), InlineData(true)]
        public void DoUpdate_RunsAgainAfterACancelledUpdate(bool hupdate)
        {
            Install(hupdate, ("a.txt", Text("old a")));
            byte[] data = Publish("2", ("a.txt", Text("new a")));
            var hu = new HU.UpdateChecker();
            var au = new AU.UpdateChecker();
            // Both checkers live outside the lambda so that the second run reuses the instance
            // cancelled in the first.
            Func<Action<string>, bool> update = status => hupdate
                ? HUpdate(hu, data, info => status(info), null)
                : au.DoUpdate(server, data, app, cache, status, null);

            // The status callback cancels on its first report, and both checkers are told to
            // cancel because only the one in use matters. The second run must succeed, so a cancel
            // does not carry over to the next update.
            Assert.False(update(info => { hu.CancelUpdate(); au.CancelUpdate(); }));
            Assert.Equal("old a", AppFile("a.txt"));
            Assert.True(update(info => { }));
            Assert.Equal("new a", AppFile("a.txt"));
        }

        [Fact]
        public void DoUpdate_RefusesPathLeavingAppFolder_AndCancelPreDownloadStopsDownloading()
        {
            Install(false, ("a.txt", Text("old a")));
            // A path climbing out of the app folder must fail the whole update before any file is
            // requested and leave root untouched.
            byte[] escaping = Publish("2", ("a.txt", Text("new a")), ("../evil.txt", Text("evil")));
            Assert.False(Update(false, escaping, new List<string>(), new List<int>()));
            Assert.False(File.Exists(Path.Combine(root, "evil.txt")));
            Assert.Equal("old a", AppFile("a.txt"));
            Assert.DoesNotContain(requested, r => r.StartsWith("files/"));

            Install(true, ("a.txt", Text("old a")));
            byte[] data = Publish("3", ("a.txt", Text("new a")), ("b.txt", Text("new b")));
            var checker = new HU.UpdateChecker();
            // Cancel as soon as the first download is announced: nothing after it is fetched or replaced.
            Assert.False(HUpdate(checker, data, info => checker.CancelPreDownload(), null));
            // `requested` holds no "files/" entries from the first half, so a.txt is the only file
            // request across the whole test.
            Assert.Equal(new[] { "files/a.txt" }, requested.Where(r => r.StartsWith("files/")));
            Assert.Equal("old a", AppFile("a.txt"));
            Assert.False(File.Exists(Path.Combine(app, "b.txt")));
        }
    }
}
