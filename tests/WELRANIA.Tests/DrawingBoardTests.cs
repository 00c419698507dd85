/*
 * Runs a DrawingServer on a free loopback port over a fresh temporary data folder and drives it
 * with DrawingClient peers, whose every event becomes one text line in a Log that tests wait on.
 * Peers come from StartServer and then Join, one at a time. After that, the host's and students'
 * calls are checked against what the other side logs: room state for late joiners, page edits, the
 * per-page drawing lock, strokes, pointer, payloads and recording. Recorded files are inflated and
 * replayed through LazyReplayPlayer into a Replay that logs canvas and controller calls. Raw
 * sockets send hand-built frames to check permission rules and that bad packets drop the
 * connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BlossomDrawingBoard;
using Xunit;

namespace WELRANIA.Tests
{
    // The drawing server as DrawingServer/Program.cs starts it, on 127.0.0.1, with DrawingClient peers.
    public class DrawingBoardTests : IDisposable
    {
        /// <summary>
        /// Bounds each WaitFor and the raw sockets' receive timeout, so a missing event fails the
        /// test instead of hanging it.
        /// </summary>
        private const int TimeoutMs = 5000;

        /// <summary>
        /// The assertions read this pen back with R 3 and Width 4, which is how its echo is
        /// recognised in the pen and draw lines.
        /// </summary>
        private static readonly DrawingPen Pen = new DrawingPen(1, 2, 3, 255, 4);

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder and
        /// recordings from different tests never mix.
        /// </summary>
        private readonly string dataPath = Directory.CreateTempSubdirectory("drawing").FullName;

        public void Dispose()
        {
            // Deleted recursively; an IOException, such as one from a file still held open, is
            // swallowed so cleanup cannot fail a test that passed.
            try { Directory.Delete(this.dataPath, true); } catch (IOException) { }
        }

        // What a client (or a replay's canvas and controller) saw, one line each.
        private sealed class Log
        {
            /// <summary>
            /// The list is also the monitor that Add pulses and WaitFor waits on, so every access
            /// takes this lock.
            /// </summary>
            private readonly List<string> lines = new List<string>();

            public void Add(string line)
            {
                // Events arrive on client or timer threads; PulseAll wakes every waiter so each
                // can rescan for its own prefix.
                lock (lines) { lines.Add(line); Monitor.PulseAll(lines); }
            }

            // The nth line starting with prefix, waiting for it.
            public string WaitFor(string prefix, int nth = 1)
            {
                // The deadline is fixed once, so wake-ups for other lines never stretch the total
                // wait past TimeoutMs.
                DateTime deadline = DateTime.UtcNow.AddMilliseconds(TimeoutMs);
                lock (lines)
                {
                    while (true)
                    {
                        // Lines are never consumed: the whole list is rescanned and nth counts
                        // from 1 over all matches, so WaitFor("move ", 2) returns the second move
                        // line even if it arrived before the call.
                        var hits = lines.Where(l => l.StartsWith(prefix)).ToList();
                        if (hits.Count >= nth) return hits[nth - 1];
                        TimeSpan left = deadline - DateTime.UtcNow;
                        // On timeout the message lists every line seen so far, showing which event
                        // never came.
                        if (left <= TimeSpan.Zero)
                            throw new Xunit.Sdk.XunitException($"no '{prefix}' #{nth}; saw: {string.Join(" | ", lines)}");
                        // Wait releases the lock while blocked and returns on a pulse or when the
                        // remaining time runs out; the loop then checks again.
                        Monitor.Wait(lines, left);
                    }
                }
            }

            public int Count(string prefix)
            {
                // Counts without waiting, so callers first wait for the last line they expect and
                // only then count.
                lock (lines) return lines.Count(l => l.StartsWith(prefix));
            }
        }

        private sealed class Peer
        {
            /// <summary>
            /// Handlers are attached in the constructor, before Connect, so no early packet goes
            /// unlogged.
            /// </summary>
            public readonly DrawingClient Client = new DrawingClient();
            public readonly Log Log = new Log();
            /// <summary>
            /// Kept so a test can read the page data that came with the join, not just its log
            /// line.
            /// </summary>
            public DrawingClient.JoinRoomEventArgs Joined;

            public Peer()
            {
                DrawingClient c = Client;
                c.OnLogin += (s, e) => Log.Add("login " + e.LoginSucceed);
                c.OnUserRelogin += (s, e) => Log.Add("relogin");
                c.OnDisconnected += (s, e) => Log.Add("disconnected");
                // A room with a single untagged page 1 logs "join 7 pages 1:", with the empty tag
                // after the colon.
                c.OnJoinRoom += (s, e) => { Joined = e; Log.Add("join " + e.RoomNumber + " pages " + string.Join(",", e.PageDataReaderList.Select(p => p.PageId + ":" + p.Tag))); };
                // Names come from ClientUserList at the moment of the event, in the order the
                // client holds them.
                c.OnRoomUserList += (s, e) => Log.Add("users " + string.Join(",", c.ClientUserList.Select(u => u.Username)));
                c.OnUserJoinRoom += (s, e) => Log.Add("joined " + e.String);
                c.OnNotifyRoomHost += (s, e) => Log.Add("host " + c.IsRoomHost);
                c.OnNotifyActivePage += (s, e) => Log.Add("active " + e.PageId);
                c.OnNewPage += (s, e) => Log.Add("page+ " + e.PageId);
                c.OnDeletePage += (s, e) => Log.Add("page- " + e.PageId);
                // The tag is read back from the client's page copy, so the line shows the client's
                // state after the edit.
                c.OnEditPageTag += (s, e) => Log.Add("tag " + e.PageId + " " + c.GetClientPageById(e.PageId).Tag);
                c.OnBecomeDrawingUser += (s, e) => Log.Add("drawing");
                c.OnDrawingRevoked += (s, e) => Log.Add("revoked");
                c.OtherStartDrawing += (s, e) => Log.Add($"start {e.PageId} {e.X},{e.Y},{e.Pressure}");
                c.OtherSetPen += (s, e) => Log.Add($"pen {e.PageId} {e.Pen.R},{e.Pen.Width}");
                // A move sent without pressure prints its Pressure as nothing, which is why the
                // expected line "move 1 3,-2," ends in a comma.
                c.OtherUpdateDrawing += (s, e) => Log.Add($"move {e.PageId} {e.OffsetX},{e.OffsetY},{e.Pressure}");
                c.OtherRestartDrawing += (s, e) => Log.Add($"restart {e.PageId} {e.X},{e.Y},{e.Pressure}");
                c.OtherFinishDrawing += (s, e) => Log.Add($"finish {e.PageId}");
                c.OnClearPage += (s, e) => Log.Add($"clear {e.PageId}");
                c.OnCustomDrawing += (s, e) => Log.Add($"custom {e.PageId} {e.X},{e.Y},{e.Pressure} {e.Data}");
                c.OnPointerSet += (s, e) => Log.Add($"pointer {e.X},{e.Y}");
                c.OnPointerUpdate += (s, e) => Log.Add($"pointer+ {e.OffsetX},{e.OffsetY}");
                c.OnCustomPayload += (s, e) => Log.Add("payload " + e.CustomData);
                c.OnRoomStartRecording += (s, e) => Log.Add("recording");
                c.OnRoomEndRecording += (s, e) => Log.Add("recorded");
                c.OnRecordFilename += (s, e) => Log.Add("file " + e.String);
            }
        }

        /// <summary>
        /// Acts as both the canvas and the controller that a LazyReplayPlayer drives, turning each
        /// call into a line so playback on the player's own thread can be awaited like a peer's
        /// events.
        /// </summary>
        private sealed class Replay : LazyReplayPlayer.ICanvas, LazyReplayPlayer.IController
        {
            public readonly Log Log = new Log();
            public void Reset() => Log.Add("reset");
            /// <summary>
            /// Logs both ends of each segment with its pressure and pen width, so consecutive draws
            /// show how a stroke is rebuilt from its moves.
            /// </summary>
            public void Draw(ushort pageId, DrawingPen pen, byte p, short x1, short y1, short x2, short y2) => Log.Add($"draw {pageId} {x1},{y1}->{x2},{y2} p{p} w{pen.Width}");
            public void DrawShape(ushort pageId, DrawingPen pen, byte p, short x1, short y1, short x2, short y2) => Log.Add($"shape {pageId} {x1},{y1}->{x2},{y2}");
            public void DrawCustom(ushort pageId, DrawingPen pen, byte p, short x, short y, object data) => Log.Add($"custom {pageId} {x},{y},{p} {data}");
            public void Clear(ushort pageId) => Log.Add("clear " + pageId);
            public void AddPage(ushort pageId) => Log.Add("add " + pageId);
            public void DeletePage(ushort pageId) => Log.Add("delete " + pageId);
            public void NotifyActivePage(ushort pageId) => Log.Add("active " + pageId);
            public void SetPointer(short x, short y) => Log.Add($"pointer {x},{y}");
            public void CustomPayload(object data) => Log.Add("payload " + data);
        }

        // Starts the server as the console program does, on a free port of 127.0.0.1.
        private int StartServer()
        {
            // Binding port 0 lets the system pick a free port; the probe is stopped at once so the
            // server can bind the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Start returning false fails the test here rather than at the first Connect.
            Assert.True(new DrawingServer(this.dataPath).Start(IPAddress.Loopback, port));
            return port;
        }

        // Logs in and joins; waits for the last packet of the join (host notice for the first teacher, else the active page).
        // The server takes one connection per address until it has logged in, so peers join one after the other.
        private static Peer Join(int port, string name, int room)
        {
            var peer = new Peer();
            // Every peer uses "key" as its second credential; Connect returning true is followed
            // by a separate wait for the login result.
            Assert.True(peer.Client.Connect(IPAddress.Loopback, port, name, "key"));
            peer.Log.WaitFor("login True");
            Assert.True(peer.Client.JoinRoom(room));
            // A teacher that becomes host gets the host notice last, and any other peer gets the
            // active-page notice last; waiting for that packet lets the next peer join without
            // racing this one.
            peer.Log.WaitFor(name.StartsWith("teacher") ? "host True" : "active ");
            return peer;
        }

        /// <summary>
        /// Prefixes 0xFE and the body length as two little-endian bytes, so Frame(0xF7) is FE 01 00
        /// F7.
        /// </summary>
        private static byte[] Frame(params byte[] body) =>
            new byte[] { 0xFE, (byte)body.Length, (byte)(body.Length >> 8) }.Concat(body).ToArray();

        private static byte[] LoginFrame(string name)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write((byte)0x81);
            // BinaryWriter writes each string as a 7-bit encoded length followed by its UTF-8
            // bytes, after the single header byte.
            w.Write(name);
            w.Write("key");
            return Frame(ms.ToArray());
        }

        // Raw F1 (x, y, pressure, pen) then F3, as DrawingClient sends a stroke.
        private static byte[] Stroke(byte x, byte y) =>
            new byte[] { 0xF1, x, 0, y, 0, 0, 1, 2, 3, 255, 4, 0, 0, 0, 0xF3 };

        private static byte[] Inflate(string file)
        {
            // DeflateStream reads raw deflate data with no zlib or gzip header; the whole
            // decompressed record is returned in memory.
            using var d = new DeflateStream(File.OpenRead(file), CompressionMode.Decompress);
            var ms = new MemoryStream();
            d.CopyTo(ms);
            return ms.ToArray();
        }

        [Fact]
        public void LoginUnderTheSameNameKicksTheFirst()
        {
            int port = StartServer();
            Peer first = Join(port, "student1", 1);

            var second = new Peer();
            Assert.True(second.Client.Connect(IPAddress.Loopback, port, "student1", "key"));
            second.Log.WaitFor("login True");
            // The first connection is told about the relogin and is then dropped.
            first.Log.WaitFor("relogin");
            first.Log.WaitFor("disconnected");

            // the kicked connection has left the room
            Assert.True(second.Client.JoinRoom(1));
            // After the second login joins, only one student1 is listed, so the kicked connection
            // no longer counts in room 1.
            Assert.Equal("users student1", second.Log.WaitFor("users "));
        }

        [Fact]
        public void JoiningARoomGivesItsStateUsersHostAndActivePage()
        {
            int port = StartServer();
            Peer student = Join(port, "student1", 7);
            // A fresh room starts with one untagged page 1 and active page 0.
            Assert.Equal("join 7 pages 1:", student.Log.WaitFor("join "));
            Assert.Equal("active 0", student.Log.WaitFor("active "));
            Assert.False(student.Client.IsRoomHost);

            // the first "teacher..." user hosts, even when not the first in the room
            Peer host = Join(port, "teacher1", 7);
            // The student sees the teacher join; the host then activates page 1 and leaves one
            // stroke on it.
            student.Log.WaitFor("joined teacher1");
            Assert.True(host.Client.NotifyActivePage(1));
            student.Log.WaitFor("active 1");
            Assert.True(host.Client.RequestDrawing(1));
            host.Log.WaitFor("drawing");
            host.Client.StartDrawing(10, 20, 5, Pen);
            host.Client.FinishDrawing();
            // RevokeDrawing hands the lock back, so the late joiner sees stored content and not a
            // drawing in progress.
            host.Client.RevokeDrawing();
            host.Log.WaitFor("revoked");

            Peer late = Join(port, "student2", 7);
            // Users are listed in join order.
            Assert.Equal("users student1,teacher1,student2", late.Log.WaitFor("users "));
            Assert.Equal("active 1", late.Log.WaitFor("active "));
            // The late joiner's single page comes with a reader over the stored stroke, starting
            // with the F1 byte and then x 10 and y 20 as little-endian 16-bit values, as the host
            // drew them.
            BinaryReader page1 = Assert.Single(late.Joined.PageDataReaderList).Reader;
            Assert.Equal(0xF1, page1.ReadByte());
            Assert.Equal(10, page1.ReadInt16());
            Assert.Equal(20, page1.ReadInt16());
        }

        [Fact]
        public void HostAddsDeletesActivatesAndTagsPages()
        {
            int port = StartServer();
            Peer host = Join(port, "teacher1", 3);
            Peer student = Join(port, "student1", 3);

            Assert.True(host.Client.AddPage());
            // Page ids count up from the existing page 1, so the added page is 2, and both host
            // and student get the notice.
            student.Log.WaitFor("page+ 2");
            host.Log.WaitFor("page+ 2");
            Assert.True(host.Client.NotifyActivePage(2));
            student.Log.WaitFor("active 2");
            Assert.True(host.Client.EditPageTag(2, "slide two"));
            Assert.Equal("tag 2 slide two", student.Log.WaitFor("tag "));
            Assert.True(host.Client.DeletePage(1));
            student.Log.WaitFor("page- 1");

            Peer late = Join(port, "student2", 3);
            // After page 1 is deleted, a late joiner sees only page 2 with its tag, and sees it
            // active.
            Assert.Equal("join 3 pages 2:slide two", late.Log.WaitFor("join "));
            Assert.Equal("active 2", late.Log.WaitFor("active "));
        }

        [Fact]
        public void DrawingLockStrokesPointerAndPayloadReachTheRoom()
        {
            int port = StartServer();
            Peer host = Join(port, "teacher1", 4);
            Peer student = Join(port, "student1", 4);

            // one drawing user per page: a new request takes the lock over
            Assert.True(student.Client.RequestDrawing(1));
            // The student takes the lock first so that the host's request then shows the takeover.
            student.Log.WaitFor("drawing");
            Assert.True(host.Client.RequestDrawing(1));
            host.Log.WaitFor("drawing");
            student.Log.WaitFor("revoked");

            // Start, two moves, a restart and finish form one stroke, and the student must receive
            // them in this order.
            host.Client.StartDrawing(10, 20, 5, Pen);
            host.Client.UpdateDrawing(3, -2);
            host.Client.UpdateDrawingWithPressure(1, 1, 7);
            host.Client.RestartDrawing(30, 40, 9);
            host.Client.FinishDrawing();
            Assert.Equal("start 1 10,20,5", student.Log.WaitFor("start "));
            // The pen arrives as its own line after the start, carrying the pen given to
            // StartDrawing.
            Assert.Equal("pen 1 3,4", student.Log.WaitFor("pen "));
            Assert.Equal("move 1 3,-2,", student.Log.WaitFor("move "));
            Assert.Equal("move 1 1,1,7", student.Log.WaitFor("move ", 2));
            Assert.Equal("restart 1 30,40,9", student.Log.WaitFor("restart "));
            student.Log.WaitFor("finish 1");

            Assert.True(host.Client.CustomDrawing(50, 60, 2, Pen, "star"));
            Assert.Equal("custom 1 50,60,2 star", student.Log.WaitFor("custom "));
            Assert.True(host.Client.ClearPage());
            student.Log.WaitFor("clear 1");

            Assert.True(host.Client.UpdateHostPointer(100, 100));
            Assert.True(host.Client.UpdateHostPointer(110, 95));
            Assert.Equal("pointer 100,100", student.Log.WaitFor("pointer "));
            // The first pointer update arrives as an absolute point and the second only as its
            // offset: 110-100 = 10 and 95-100 = -5.
            Assert.Equal("pointer+ 10,-5", student.Log.WaitFor("pointer+ "));
            Assert.True(host.Client.SendCustomPayload("next slide"));
            Assert.Equal("payload next slide", student.Log.WaitFor("payload "));

            Assert.True(host.Client.RevokeDrawing());
            host.Log.WaitFor("revoked");
        }

        // Starts a recording, draws, moves the pointer (ending in a relative move), sends a payload,
        // ends the recording and returns the latest record's name as the server gives it.
        private static string RecordRoom(Peer host, Peer student)
        {
            // Clearing and recording sends the recording notice to both peers; the calls that
            // follow mirror the drawing test so the replay can be compared with it.
            Assert.True(host.Client.ClearAndStartRecording());
            host.Log.WaitFor("recording");
            student.Log.WaitFor("recording");
            Assert.True(host.Client.NotifyActivePage(1));
            host.Log.WaitFor("active 1");
            Assert.True(host.Client.RequestDrawing(1));
            host.Log.WaitFor("drawing");
            host.Client.StartDrawing(10, 20, 5, Pen);
            host.Client.UpdateDrawing(3, -2);
            host.Client.UpdateDrawingWithPressure(1, 1, 7);
            host.Client.FinishDrawing();
            host.Client.CustomDrawing(50, 60, 2, Pen, "star");
            host.Client.UpdateHostPointer(100, 100);
            host.Client.UpdateHostPointer(110, 95);
            host.Client.SendCustomPayload("ppt_goto_slide 2");
            Assert.True(host.Client.EndRecording());
            host.Log.WaitFor("recorded");
            Assert.True(host.Client.RequestLatestRecordFilename());
            // Substring(5) strips the "file " prefix, leaving the file name inside the room's
            // folder.
            return host.Log.WaitFor("file ").Substring(5);
        }

        [Fact]
        public void HostRecordsTheRoomToAFileAndGetsTheLatestName()
        {
            int port = StartServer();
            // Records live in a folder named after the room; an empty 1.record placed there first
            // shows that the latest name is the new file and not just any file.
            Directory.CreateDirectory(Path.Combine(this.dataPath, "5"));
            File.WriteAllBytes(Path.Combine(this.dataPath, "5", "1.record"), new byte[0]);
            Peer host = Join(port, "teacher1", 5);
            Peer student = Join(port, "student1", 5);

            string name = RecordRoom(host, student);
            student.Log.WaitFor("recorded");
            Assert.NotEqual("1.record", name);
            byte[] record = Inflate(Path.Combine(this.dataPath, "5", name));
            // Only the first two bytes of the inflated record are checked.
            Assert.Equal(new byte[] { 0xFF, 2 }, record.Take(2));
            // the recording starts the room over from one new page
            student.Log.WaitFor("page- 1");
            student.Log.WaitFor("page+ 1");
        }

        [Fact]
        public void RecordDecodesAndReplaysThroughCanvasAndController()
        {
            int port = StartServer();
            Peer host = Join(port, "teacher1", 6);
            Peer student = Join(port, "student1", 6);
            string name = RecordRoom(host, student);

            // A new, unconnected client is enough here; decoding works from the inflated bytes
            // alone.
            DrawingClient.ReplayDataContainer data = new DrawingClient().DecodeReplayData(Inflate(Path.Combine(this.dataPath, "6", name)));
            var replay = new Replay();
            // The same Replay is passed as canvas and controller so every call lands in one
            // ordered log.
            var player = new LazyReplayPlayer(data, replay, replay);
            var pagesLoaded = new List<Tuple<uint, ushort>>();
            player.OnPageLoaded += (s, e) => pagesLoaded.Add(e);
            player.OnEndSeeking += (s, e) => replay.Log.Add("seeked");

            player.Start();
            // Start loads exactly one page, page 1.
            Assert.Equal(1, Assert.Single(pagesLoaded).Item2);
            replay.Log.WaitFor("add 1");
            replay.Log.WaitFor("active 1");
            // Moves are relative, so segments chain: 10,20 plus 3,-2 gives 13,18 at pressure 5,
            // and then plus 1,1 gives 14,19 at pressure 7.
            Assert.Equal("draw 1 10,20->13,18 p5 w4", replay.Log.WaitFor("draw "));
            Assert.Equal("draw 1 13,18->14,19 p7 w4", replay.Log.WaitFor("draw ", 2));
            // A shape call follows, spanning the stroke's first point 10,20 and last point 14,19.
            Assert.Equal("shape 1 10,20->14,19", replay.Log.WaitFor("shape "));
            Assert.Equal("custom 1 50,60,2 star", replay.Log.WaitFor("custom "));
            Assert.Equal("pointer 100,100", replay.Log.WaitFor("pointer "));
            // The recorded relative pointer move comes out as an absolute point: 100,100 plus
            // 10,-5.
            Assert.Equal("pointer 110,95", replay.Log.WaitFor("pointer ", 2));
            replay.Log.WaitFor("payload ppt_goto_slide 2");
            player.Stop();
            // Stop may leave a timer tick running; the pause lets it end so the counts below
            // reflect only the seeking.
            Thread.Sleep(100); // let a timer tick already under way finish

            // seeking back redraws the page on a reset canvas without showing the pointer
            player.Seek(data.TotalReplayTime);
            // Seeking to the full length redraws the page: draw goes from 2 to 4 and custom from 1
            // to 2, while pointer stays at 2.
            replay.Log.WaitFor("seeked");
            Assert.Equal(4, replay.Log.Count("draw "));
            Assert.Equal(2, replay.Log.Count("custom "));
            Assert.Equal(2, replay.Log.Count("pointer "));

            // seeking forward runs no control command a second time
            player.Seek(uint.MaxValue);
            // uint.MaxValue lies past any recorded time.
            replay.Log.WaitFor("seeked", 2);
            Assert.Equal(2, replay.Log.Count("payload "));

            // a player can seek before it has ever started
            var seekFirst = new Replay();
            // A fresh player that never started draws the page once when it seeks, giving 2 draw
            // lines.
            player = new LazyReplayPlayer(data, seekFirst, seekFirst);
            player.OnEndSeeking += (s, e) => seekFirst.Log.Add("seeked");
            player.Seek(data.TotalReplayTime);
            seekFirst.Log.WaitFor("seeked");
            Assert.Equal(2, seekFirst.Log.Count("draw "));
        }

        [Fact]
        public void StudentsCannotEditPagesOrDrawWithoutTheLock()
        {
            int port = StartServer();
            Peer host = Join(port, "teacher1", 2);

            // A raw socket can send frames that a DrawingClient would not; the login and every
            // frame go out in one Send.
            using var s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            s.Connect(IPAddress.Loopback, port);
            s.Send(LoginFrame("student1")
                .Concat(Frame(0xF0, 2, 0, 0, 0))
                .Concat(Frame(0xF7)).Concat(Frame(0xF8, 1, 0))  // page edits are the host's
                .Concat(Stroke(1, 1))                            // no lock yet
                .Concat(Frame(0xF5, 1, 0)).Concat(Stroke(2, 2))
                .ToArray());

            // Of the two strokes only the second, sent after the further frame, reaches the host,
            // with pressure 0 as written in the raw bytes.
            Assert.Equal("start 1 2,2,0", host.Log.WaitFor("start "));
            host.Log.WaitFor("finish 1");
            // Exactly one start line shows the first stroke was dropped, not delayed.
            Assert.Equal(1, host.Log.Count("start "));
            // "page" matches both page+ and page- lines, so neither the add frame nor the delete
            // frame had any effect.
            Assert.Equal(0, host.Log.Count("page"));
        }

        [Theory]
        [InlineData(false, new byte[] { 0xFE, 5, 0, 0xF0, 1, 0, 0, 0 })] // a data packet before login
        [InlineData(false, new byte[] { 0xF3 })]                         // a raw packet before login
        [InlineData(true, new byte[] { 0x42 })]                          // a raw header nobody registered
        [InlineData(true, new byte[] { 0xFE, 0, 0 })]                    // an empty packet, read as soon as it arrives
        public void BadPacketsDisconnect(bool loggedIn, byte[] packet)
        {
            // A case passes only when the server ends the connection: the drain loop stops on an
            // orderly close and a reset is caught, but a receive timeout throws a SocketException
            // the filter does not catch, failing the test.
            int port = StartServer();
            using var s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            s.Connect(IPAddress.Loopback, port);
            s.ReceiveTimeout = TimeoutMs;
            var buffer = new byte[256];
            if (loggedIn)
            {
                s.Send(LoginFrame("student1"));
                // Receive may return fewer bytes than asked for, so it loops until the five-byte
                // login reply frame is in.
                int got = 0;
                while (got < 5) got += s.Receive(buffer, got, 5 - got, SocketFlags.None);
                Assert.Equal(new byte[] { 0xFE, 2, 0, 0x81, 1 }, buffer.Take(5));
            }

            s.Send(packet);
            try
            {
                // Reads until Receive returns 0, throwing away anything sent before the close.
                while (s.Receive(buffer) > 0) { }
            }
            catch (SocketException e) when (e.SocketErrorCode == SocketError.ConnectionReset)
            {
            }
        }
    }
}
