/*
 * Exercises the GF view framework without a platform. TestHost supplies the service host,
 * RecordingDC records every drawing call with a copy of the transforms in force, and Probe views
 * write their input, update and message callbacks into one shared log. The constructor wires a
 * GFRoot to the host and a 400 by 300 main view. Each test then builds a view tree with Add,
 * injects pointer and key events or dispatches update and draw through the host, and compares the
 * log or the recorded calls. Value tests cover rect intersection and editing, colour packing and
 * ClipCalculator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WELRANIA.GF;
using WELRANIA.GF.Common;
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.ExternalServices;
using WELRANIA.GF.InternalServices;
using WELRANIA.GF.Utils;
using Xunit;

namespace WELRANIA.Tests
{
    public class GFTests
    {
        private const PointerInfo.PointerType Mouse = PointerInfo.PointerType.Mouse;
        /// <summary>
        /// Shared by every Probe made through Add, so the order of lines across views shows the
        /// order of callbacks.
        /// </summary>
        private readonly List<string> log = new List<string>();
        private readonly TestHost host = new TestHost();
        private readonly GFRoot root = new GFRoot();
        /// <summary>
        /// Starts with a 400 by 300 screen, the same size as the main view, so screen points map
        /// one to one until a test changes ScreenSize.
        /// </summary>
        private readonly RecordingDC dc = new RecordingDC(400, 300);
        private readonly GFBasicEntryView main;

        /// <summary>
        /// xUnit constructs the class for each test, so every test starts from a new root, host,
        /// view tree and log.
        /// </summary>
        public GFTests()
        {
            // The root gets its service host before the main view is built on it.
            root.ServiceHost = host;
            main = new GFBasicEntryView(root) { Size = new GFSize(400, 300) };
            host.MainView = main;
            host.DrawingContext = dc;
        }

        private Probe Add(IGFView container, string name, GFRect rect, Probe probe = null)
        {
            // A caller can pass a Probe subclass such as Gate; otherwise a plain Probe is made.
            probe = probe ?? new Probe(root);
            probe.Name = name;
            probe.Log = log;
            probe.Rect = rect;
            container.AddView(probe);
            return probe;
        }

        private static void AssertNear(GFPoint expected, GFPoint actual)
        {
            // Compares within 1e-6, since rotations and scales rule out exact equality.
            Assert.True(expected.EqualWithPrecision(actual, 1e-6), $"expected {expected}, got {actual}");
        }

        // ---- 1. Pointer input ----

        [Fact]
        public void ButtonClicksOnPointerDownAndUpButNotWhenThePointerLeavesBeforeRelease()
        {
            var button = new GFButton(root) { Rect = new GFRect(50, 40, 100, 30) };
            main.AddView(button);
            var clicks = 0;
            button.Clicked += (s, e) => clicks++;

            // InjectPointerDown returns the view that took the press, here the button.
            Assert.Same(button, host.InjectPointerDown(1, new GFPoint(60, 50), Mouse));
            // Moving by one pixel while pressed still counts as a click.
            host.InjectPointerUp(1, new GFPoint(61, 51), Mouse);
            Assert.Equal(1, clicks);

            host.InjectPointerDown(1, new GFPoint(60, 50), Mouse);
            // Leaving the button before release cancels the click, so the count stays at 1.
            host.InjectPointerMove(1, new GFPoint(300, 200), Mouse);
            host.InjectPointerUp(1, new GFPoint(300, 200), Mouse);
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void PointerUpGetsThePressOriginAsItsStart()
        {
            Add(main, "a", new GFRect(0, 0, 50, 50));

            host.InjectPointerDown(1, new GFPoint(10, 10), Mouse);
            host.InjectPointerMove(1, new GFPoint(30, 20), Mouse);
            host.InjectPointerUp(1, new GFPoint(30, 20), Mouse);
            // pStart is the press point 10,10 even though a move came between press and release.
            Assert.Equal("a.PointerUp 30,20 from 10,10", log.Last());
        }

        /// <summary>
        /// Every case lands on main-view point (100,55), inside the 2 by 2 button at (99,54).
        /// Origin maps one to one. Center on 600 by 500 removes a 100 margin per axis. Fit on 800
        /// by 800 scales by 2 and centres a 600-high picture 100 down, so (210-100)/2 = 55. Stretch
        /// on 800 by 150 scales x by 2 and y by 0.5, so 27.5/0.5 = 55.
        /// </summary>
        [Theory]
        [InlineData(GFServiceHostBase.ScreenFillType.Origin, 400.0, 300.0, 100.0, 55.0)]
        [InlineData(GFServiceHostBase.ScreenFillType.Center, 600.0, 500.0, 200.0, 155.0)]
        [InlineData(GFServiceHostBase.ScreenFillType.Fit, 800.0, 800.0, 200.0, 210.0)]
        [InlineData(GFServiceHostBase.ScreenFillType.Stretch, 800.0, 150.0, 200.0, 27.5)]
        public void ScreenPointIsMappedIntoTheMainViewForEachFillType(GFServiceHostBase.ScreenFillType fill, double w, double h, double x, double y)
        {
            var button = new GFButton(root) { Rect = new GFRect(99, 54, 2, 2) };
            main.AddView(button);
            host.FillType = fill;
            dc.ScreenSize = new GFSize(w, h);

            Assert.Same(button, host.InjectPointerDown(1, new GFPoint(x, y), Mouse));
        }

        [Fact]
        public void HitTestingHonoursAScaledAndRotatedContainer()
        {
            // Container local (10,10) is drawn at root (280,120): rotated 90 about (50,50), scaled 2, moved by 100.
            var container = Add(main, "container", new GFRect(100, 100, 100, 100, 90));
            container.Scale = new GFSize(2, 2);
            var button = new GFButton(root) { Rect = new GFRect(0, 0, 20, 20) };
            container.AddView(button);

            Assert.Same(button, host.InjectPointerDown(1, new GFPoint(280, 120), Mouse));
            // 120,120 lies on the container but not on the button, so the container itself takes
            // this press.
            Assert.Same(container, host.InjectPointerDown(2, new GFPoint(120, 120), Mouse));
        }

        // ---- 2. Keys ----

        [Fact]
        public void KeysReachTheFocusedViewAndEachGlobalListenerOnce()
        {
            var a = Add(main, "a", new GFRect(0, 0, 50, 50));
            var b = Add(main, "b", new GFRect(100, 0, 50, 50));
            // a holds keyboard focus, and a and b are both global listeners, b registered twice.
            host.SetKeyboardFocus(a);
            host.RegisterGlobalKeyListener(a);
            host.RegisterGlobalKeyListener(b);
            host.RegisterGlobalKeyListener(b);

            // Each key reaches a with hasFocus True and b once with False; b's second registration
            // adds no second delivery.
            host.InjectKeyDown((GFKey)65);
            host.InjectKeyUp((GFKey)65);
            // Pressing on b moves keyboard focus, logging FocusOut on a and then FocusIn on b.
            host.InjectPointerDown(1, new GFPoint(110, 10), Mouse);
            host.UnregisterGlobalKeyListener(a);
            // After a unregisters, only b, now focused, gets the key.
            host.InjectKeyDown((GFKey)66);

            Assert.Equal(new[]
            {
                "a.KeyDown 65 True", "b.KeyDown 65 False", "a.KeyUp 65 True", "b.KeyUp 65 False",
                "a.FocusOut", "b.FocusIn", "b.KeyDown 66 True"
            }, log.Where(l => !l.Contains("Pointer")));
        }

        // ---- 3. Update and draw ----

        [Fact]
        public void UpdateReachesEveryViewAndDrawAppliesEachViewsTransformAndClipInTreeOrder()
        {
            var c = Add(main, "c", new GFRect(100, 100, 100, 80, 90));
            c.Scale = new GFSize(2, 2);
            c.Origin = new GFPoint(5, 5);
            c.ViewOffset = new GFPoint(2, 3);
            c.ClipClientRegion = true;
            var d = Add(c, "d", new GFRect(10, 20, 30, 40));
            var hidden = Add(main, "hidden", new GFRect(0, 0, 10, 10));
            Add(hidden, "e", new GFRect(0, 0, 5, 5));
            hidden.Visible = false;

            // Update reaches every view, the hidden one and its child included; only drawing skips
            // hidden views.
            host.DispatchUpdate(16);
            host.DispatchDraw();

            Assert.Equal(new[] { "c.Update 16", "d.Update 16", "hidden.Update 16", "e.Update 16" }, log);
            Assert.Equal(new[] { "c", "d" }, dc.Calls.Select(call => ((Probe)call.View).Name));
            // c's stack, outermost first: its position, its scale, a 90-degree turn about the rect
            // centre less the origin ((50,40) - (5,5) = (45,35)), the origin shift, the
            // client-region clip and the view offset. d only appends its own position.
            const string cTransforms = "Translate 100 100 0 0 0|Scale 2 2 0 0 0|Rotate 45 35 90 0 0|Translate -5 -5 0 0 0|Clip 0 0 100 80|Translate -2 -3 0 0 0";
            Assert.Equal(cTransforms, RecordingDC.Format(dc.Calls[0].Transforms));
            Assert.Equal(cTransforms + "|Translate 10 20 0 0 0", RecordingDC.Format(dc.Calls[1].Transforms));
            // After drawing, the transform stack is empty again, so every push made for a view was
            // popped.
            Assert.Empty(dc.SaveTransformState() as List<GFTransform>);
        }

        [Fact]
        public void UpdateThatAsksForPointerFocusMovesHoverToTheViewNowUnderThePointer()
        {
            var mover = Add(main, "mover", new GFRect(0, 0, 50, 50));
            // The pointer rests at 300,200, outside mover's first position, before the update
            // moves mover.
            host.InjectPointerMove(1, new GFPoint(300, 200), Mouse);
            mover.OnUpdate = () =>
            {
                mover.Position = new GFPoint(280, 180);
                // UpdatePointerFocus tests the pointer again against the moved view: mover at
                // 280,180 with size 50 now covers 300,200.
                host.UpdatePointerFocus();
            };

            host.DispatchUpdate(16);

            Assert.Contains("mover.PointerEnter", log);
            Assert.Same(mover, host.GetPointerInfo(1).Value.Focus);
        }

        [Fact]
        public void OnOffSwitchTogglesOnClickAndDrawsItsOnStateOnceTheAnimationEnds()
        {
            var toggle = new GFOnOffSwitch(root) { Rect = new GFRect(20, 20, 100, 30) };
            main.AddView(toggle);
            var changes = new List<bool>();
            toggle.OnStateChanged += (s, e) => changes.Add(e.State);

            host.InjectPointerDown(1, new GFPoint(30, 30), Mouse);
            host.InjectPointerUp(1, new GFPoint(30, 30), Mouse);
            // 500 ms of update lets the switch animation finish before drawing.
            host.DispatchUpdate(500);
            host.DispatchDraw();

            Assert.True(toggle.State);
            Assert.Equal(new[] { true }, changes);
            // Colours print as ColorValueRGBA in hex, alpha in the top byte; the knob at x 73 of
            // the 100-wide switch sits at the on end.
            Assert.Equal(new[]
            {
                "FillRect 0,0,100,30 ff006400", "DrawRect 0,0,100,30 fff5f5f5 1",
                "FillRect 73,-2,29,34 ffa9a9a9", "DrawRect 73,-2,29,34 ff323232 1"
            }, dc.Calls.Select(call => call.Call));
        }

        [Fact]
        public void OptionSwitchStepsWithItsButtonsStopsAtTheEndsAndDrawsTheSelectedTextClipped()
        {
            var options = new[] { "A", "B", "C" }.Select(t => new Option { DisplayText = t }).ToArray();
            var option = new GFOptionSwitch(root, options) { Rect = new GFRect(20, 100, 200, 40) };
            main.AddView(option);
            var selected = new List<int>();
            option.OnSelectedOptionChanged += (s, e) => selected.Add(e.SelectedIndex);

            // x 210 is local 190, on the right-hand button, and x 30 is local 10, on the left. The
            // index steps 0 to 1 to 2, the third right click at the last option raises no event,
            // and the left click returns to 1.
            foreach (var x in new[] { 210, 210, 210, 30 })
            {
                host.InjectPointerDown(1, new GFPoint(x, 120), Mouse);
                host.InjectPointerUp(1, new GFPoint(x, 120), Mouse);
            }
            host.DispatchDraw();

            Assert.Equal(new[] { 1, 2, 1 }, selected);
            Assert.Same(options[1], option.SelectedOption);
            var text = dc.Calls.Single(call => call.Call.StartsWith("DrawTextCenter"));
            // The text sits between the two 40-wide button areas, from local x 40 to 160, and is
            // clipped to the same rect.
            Assert.Equal("DrawTextCenter 40,1,120,39 B", text.Call);
            Assert.Equal("Translate 20 100 0 0 0|Clip 40 1 120 39", RecordingDC.Format(text.Transforms));
        }

        [Fact]
        public void WrappedSpriteTextFillsRightToLeftRowsAndDrawsAnUndefinedCodeAsTheFirstSymbol()
        {
            // The 160 by 160 sheet divides into a 16 by 16 grid of 10 by 10 symbols.
            var font = GFSpriteFont.CreateMonospace16x16(new SpriteSheet());     // 256 codes of 10x10

            // three symbols fill a 30 wide row; '中' is past the font's codes
            var drawn = System.Threading.Tasks.Task.Run(() => dc.DrawSpriteText(main, new GFPoint(0, 0), 30, "ab中d", GFColor.Red, font, 0, true));
            // Runs on a task with a 10-second wait, so a wrapping loop that never ends fails the
            // test instead of hanging the run.
            Assert.True(drawn.Wait(TimeSpan.FromSeconds(10)));

            // Filling right to left puts the first three symbols at x 20, 10 and 0 of the first
            // row, and the fourth wraps to x 20 of the next row, 10 lower.
            Assert.Equal(new[] { "DrawImage 20,0,10,10", "DrawImage 10,0,10,10", "DrawImage 0,0,10,10", "DrawImage 20,10,10,10" }, dc.Calls.Select(c => c.Call));
        }

        // ---- 4. Coordinate mapping ----

        [Fact]
        public void PointToRootAndFromRootAreInversesAndAgreeWithDrawing()
        {
            var outer = Add(main, "outer", new GFRect(100, 50, 120, 80, 30));
            outer.Scale = new GFSize(2, 2);
            outer.Origin = new GFPoint(5, -3);
            outer.ViewOffset = new GFPoint(4, 7);
            var inner = Add(outer, "inner", new GFRect(10, 20, 40, 30, -60));
            inner.Scale = new GFSize(0.5, 1.5);
            inner.Origin = new GFPoint(2, 3);
            // Fit on an 800 by 800 screen adds a screen scale and offset, so PointToScreen is
            // checked against more than the view transforms alone.
            host.FillType = GFServiceHostBase.ScreenFillType.Fit;
            dc.ScreenSize = new GFSize(800, 800);
            host.DispatchDraw();
            // The transforms recorded when inner was drawn are the reference for where its points
            // land on screen.
            var drawn = dc.Calls.Single(call => call.View == inner).Transforms;

            foreach (var p in new[] { new GFPoint(0, 0), new GFPoint(10, 10), new GFPoint(-7, 25) })
            {
                // Each pair must undo the other within 1e-6, for the origin, a positive point and
                // a mixed-sign point.
                AssertNear(p, outer.PointFromContainer(outer.PointToContainer(p)));
                AssertNear(p, inner.PointFromRoot(inner.PointToRoot(p)));
                AssertNear(p, inner.PointToRoot(inner.PointFromRoot(p)));
                // Apply replays the recorded drawing transforms, so drawing and PointToScreen must
                // agree.
                AssertNear(RecordingDC.Apply(drawn, p), inner.PointToScreen(p));
            }
        }

        [Fact]
        public void ContainerPickingUpARefusedPressGetsThePointInItsOwnSpace()
        {
            var holder = Add(main, "holder", new GFRect(40, 30, 200, 150, 20));
            holder.Scale = new GFSize(1.5, 1.5);
            holder.Origin = new GFPoint(10, 5);
            holder.PickUp = true;
            var refuser = Add(holder, "refuser", new GFRect(30, 20, 60, 40, 45));
            refuser.Scale = new GFSize(2, 1);
            refuser.Origin = new GFPoint(3, 4);
            // refuser declines the press, so it is offered to holder through PointerPickUp.
            refuser.RefuseDown = true;
            host.DispatchDraw();
            // refuser's local point 15,10 is carried through its drawn transforms to a root point
            // that lies on refuser.
            var at = RecordingDC.Apply(dc.Calls.Single(call => call.View == refuser).Transforms, new GFPoint(15, 10));

            Assert.Same(holder, host.InjectPointerDown(1, at, Mouse));
            // The point handed to PointerPickUp must be that same root point expressed in holder's
            // own space.
            AssertNear(holder.PointFromRoot(at), holder.LastPoint);
        }

        // ---- 5. Messages ----

        [Fact]
        public void SendMessageGoesDownUntilADispatcherHandlesItAndRaiseMessageGoesUp()
        {
            var a = Add(main, "a", new GFRect(0, 0, 10, 10));
            var a1 = Add(a, "a1", new GFRect(0, 0, 10, 10));
            var a2 = Add(a1, "a2", new GFRect(0, 0, 10, 10));
            var gate = Add(main, "gate", new GFRect(0, 0, 10, 10), new Gate(root));
            Add(gate, "behindGate", new GFRect(0, 0, 10, 10));
            // Every Probe answers message 1 with its name and message 2 with null.
            var answer = new Message { Id = 1 };

            // Sending goes down the tree in order, a, a1, a2 and then gate, which answers itself
            // and stops, so behindGate never sees message 1.
            Assert.Equal(new[] { "a", "a1", "a2", "gate" }, main.SendMessage(answer).Select(r => r.Data));
            // Raising starts at a2's container and goes up, giving a1 then a; a2's own answer is
            // not included.
            Assert.Equal(new[] { "a1", "a" }, a2.RaiseMessage(answer).Select(r => r.Data));
            Assert.Same(a1, a2.RaiseMessage(answer)[0].Reciever);

            log.Clear();
            // With no answer anywhere the result is empty, yet every view was asked, behindGate
            // too, because Gate passes the message on when it has no answer of its own.
            Assert.Empty(main.SendMessage(new Message { Id = 2 }));
            Assert.Equal(new[] { "a.Message 2", "a1.Message 2", "a2.Message 2", "gate.Message 2", "behindGate.Message 2" }, log);
        }

        // ---- 6. Geometry and colour ----

        [Theory]
        [InlineData(0, 4, 20, 2, 0, 0, 4, 20, 2, 90, true)]   // a cross: no corner inside the other
        [InlineData(0, 0, 10, 10, 0, 11, 11, 10, 10, 45, false)] // boxes around them overlap, the shapes do not
        [InlineData(0, 0, 10, 10, 0, 8, 8, 10, 10, 45, true)]
        [InlineData(0, 0, 10, 10, 0, 10, 0, 10, 10, 0, false)]  // touching edges
        public void RectIntersectionHandlesRotation(double x1, double y1, double w1, double h1, double r1,
            double x2, double y2, double w2, double h2, double r2, bool expected)
        {
            // Each case is checked in both argument orders, since intersection must not depend on
            // which rect asks.
            var a = new GFRect(x1, y1, w1, h1, r1);
            var b = new GFRect(x2, y2, w2, h2, r2);
            Assert.Equal(expected, a.IntersectWith(b));
            Assert.Equal(expected, b.IntersectWith(a));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void DraggingACornerMovesItAndKeepsTheOppositeCornerOfARotatedRect(int corner)
        {
            var rect = new GFRect(10, 20, 40, 30, 30);
            // Corner index 0 to 3 stands for P1 to P4, and the index two places on is the opposite
            // corner.
            var opposite = rect[(corner + 2) % 4];
            // The dragged corner's target is 5 right and 3 up from where it was.
            var target = rect[corner].CalcOffset(5, -3);
            switch (corner)
            {
                case 0: rect.MoveP1To(target); break;
                case 1: rect.MoveP2To(target); break;
                case 2: rect.MoveP3To(target); break;
                default: rect.MoveP4To(target); break;
            }

            AssertNear(target, rect[corner]);
            AssertNear(opposite, rect[(corner + 2) % 4]);
            // Moving a corner resizes the rect but keeps its 30-degree rotation.
            Assert.Equal(30, rect.Rotation);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        public void DraggingAnEdgeMovesItAlongItsNormalOnly(int edge)
        {
            var rect = new GFRect(10, 20, 40, 30, 30);
            var before = Enumerable.Range(0, 4).Select(i => rect[i]).ToArray();
            // 30 degrees in radians, for the unit normals below.
            var r = Math.PI * 30 / 180;
            // Edges 1 and 3 (top, bottom) move along the rotated y axis, edges 2 and 4 along x.
            var normal = edge % 2 == 1 ? new GFPoint(-Math.Sin(r), Math.Cos(r)) : new GFPoint(Math.Cos(r), Math.Sin(r));
            // The drag (4,6) projected onto the edge's normal; any part along the edge is dropped,
            // so only this distance moves the edge.
            var along = 4 * normal.X + 6 * normal.Y;
            switch (edge)
            {
                case 1: rect.OffsetLine1(4, 6); break;
                case 2: rect.OffsetLine2(4, 6); break;
                case 3: rect.OffsetLine3(4, 6); break;
                default: rect.OffsetLine4(4, 6); break;
            }

            // Edge n runs from corner n-1 to corner n (P4 to P1 for edge 4); the other two stay.
            var moved = new[] { edge - 1, edge % 4 };
            // Each moved corner shifts by normal times along, and every other corner stays where
            // it was.
            for (var i = 0; i < 4; i++)
                AssertNear(moved.Contains(i) ? before[i] + normal * along : before[i], rect[i]);
        }

        [Fact]
        public void ColorPacksRedInTheLowByteAndReadsBackFromItsFourBytes()
        {
            var color = new GFColor(0x12, 0x34, 0x56, 0x78);
            // Red sits in the low byte and alpha in the high byte, so R 12, G 34, B 56, A 78 read
            // as 0x78563412.
            Assert.Equal(0x78563412u, color.ColorValueRGBA);
            Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78 }, new[] { color.R, color.G, color.B, color.A });
            Assert.Equal(new byte[] { 255, 0, 0, 255 }, new[] { GFColor.Red.R, GFColor.Red.G, GFColor.Red.B, GFColor.Red.A });

            var stream = new MemoryStream();
            color.WriteObjectData(new BinaryWriter(stream));
            // Written as four bytes in R, G, B, A order; reading them back gives the same packed
            // value.
            Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78 }, stream.ToArray());
            stream.Position = 0;
            var read = new GFColor();
            read.ReadObjectData(new BinaryReader(stream));
            Assert.Equal(color.ColorValueRGBA, read.ColorValueRGBA);

            Assert.True(GFColor.TransparentWhite.IsTransparent);
            // Multiplying by 0.5 scales alpha too, 255 × 0.5 read as 127. In the sum below, red
            // 200+100 clamps to 255, green 100+28 is 0x80, blue clamps to 255 and alpha keeps
            // 0x80, giving 0x80ff80ff.
            Assert.Equal(127, (GFColor.White * 0.5).A);
            // Adding clamps each channel at 255 and keeps the first colour's alpha.
            Assert.Equal(0x80ff80ffu, (new GFColor(200, 100, 250, 0x80) + new GFColor(100, 28, 100, 255)).ColorValueRGBA);
        }

        [Fact]
        public void ClipCalculatorMergesAxisAlignedRectsStacksRotatedOnesAndMarksEmptyAreasInvisible()
        {
            var clip = new ClipCalculator();
            clip.AddRect(new GFRect(0, 0, 100, 100));
            // Two axis-aligned rects reduce to their overlap, x 50 to 100 and y 20 to 100, that is
            // (50,20,50,80).
            clip.AddRect(new GFRect(50, 20, 100, 100));
            Assert.Equal(new[] { new GFRect(50, 20, 50, 80) }, clip.RectList);
            Assert.False(clip.Invisible);

            // A rotated rect is not merged and is kept as a second entry.
            clip.AddRect(new GFRect(0, 0, 10, 10, 45));
            Assert.Equal(2, clip.RectList.Count);

            clip.Reset();
            clip.AddRect(new GFRect(0, 0, 10, 10));
            // Rects spanning x 0 to 10 and 20 to 30 share no area, so the clip becomes invisible.
            clip.AddRect(new GFRect(20, 0, 10, 10));
            Assert.True(clip.Invisible);
            // Reset clears both the list and the invisible state.
            clip.Reset();
            Assert.False(clip.Invisible);
            Assert.Empty(clip.RectList);
        }

        // ---- The caller's part: host, drawing context and probe views ----

        private class TestHost : GFServiceHostBase
        {
            /// <summary>
            /// Only the members the tests need; no platform service is offered.
            /// </summary>
            public override IGFPlatformService PlatformService => null;
            public override void SetAppTitle(string title) { }
            public override void UpdateFrameTime() { }
            /// <summary>
            /// Returns the drawing context's size, so setting dc.ScreenSize is how a test changes
            /// the screen that fill types map from.
            /// </summary>
            public override GFSize GetNativeScreenSize() => DrawingContext.Size;
        }

        private class RecordingDC : GFCommonDC
        {
            /// <summary>
            /// Each entry keeps the view, a text form of the call and an array copy of the
            /// transform stack at that moment, so later pushes and pops leave recorded entries
            /// unchanged.
            /// </summary>
            public readonly List<(IGFView View, string Call, GFTransform[] Transforms)> Calls = new List<(IGFView, string, GFTransform[])>();
            public GFSize ScreenSize;
            public RecordingDC(double width, double height) { ScreenSize = new GFSize(width, height); }

            public override GFSize Size => ScreenSize;
            public override bool Visible => true;
            private void Record(IGFView view, string call) => Calls.Add((view, call, transformList.ToArray()));
            private static string Format(GFRect r) => $"{r.X},{r.Y},{r.Width},{r.Height}";

            /// <summary>
            /// Colours print as ColorValueRGBA in eight hex digits.
            /// </summary>
            public override void DrawRect(IGFView context, GFRect rect, GFColor color, double width) => Record(context, $"DrawRect {Format(rect)} {color.ColorValueRGBA:x8} {width}");
            public override void FillRect(IGFView context, GFRect rect, GFColor color) => Record(context, $"FillRect {Format(rect)} {color.ColorValueRGBA:x8}");
            public override void DrawLine(IGFView context, GFPoint p1, GFPoint p2, GFColor color, double width) => Record(context, "DrawLine");
            public override void DrawImage(IGFView context, IGFImage image, GFRect rect, GFColor color, GFRect? srcRect = null) => Record(context, $"DrawImage {Format(rect)}");
            public override void DrawText(IGFView context, GFPoint p, string text, GFColor color, float size, string font, int simpleStyle) => Record(context, $"DrawText {text}");
            public override void DrawTextCenter(IGFView context, GFRect rect, string text, GFColor color, float size, string font, int simpleStyle) => Record(context, $"DrawTextCenter {Format(rect)} {text}");
            public override IGFImage GetTextImage(string text, float size, string font, int simpleStyle) => null;
            public override IGFDrawableImage CreateDrawableImage(int width, int height, Action<IGFView, IGFDrawingContext> drawingCallback) => null;
            public override void CreateDrawingContext(IGFDrawableImage target, bool preserveImageContent, Action<IGFView, IGFDrawingContext> drawingCallback) { }
            public override string GetPerformanceInfo() => "";

            /// <summary>
            /// Clip entries print four values and every other kind prints five, matching the
            /// expected strings in the drawing tests.
            /// </summary>
            public static string Format(IEnumerable<GFTransform> transforms) =>
                string.Join("|", transforms.Select(t => t.Type == TransformType.Clip ? $"Clip {t.D1} {t.D2} {t.D3} {t.D4}" : $"{t.Type} {t.D1} {t.D2} {t.D3} {t.D4} {t.D5}"));

            /// <summary>Where a drawing surface puts a point drawn under these transforms (the last pushed acts first).</summary>
            public static GFPoint Apply(GFTransform[] transforms, GFPoint p)
            {
                // The last transform pushed acts first on a point, so the array is walked in
                // reverse; Clip and any other kind leave the point unchanged.
                foreach (var t in transforms.Reverse())
                {
                    if (t.Type == TransformType.Translate) p = p.CalcOffset(t.D1, t.D2);
                    else if (t.Type == TransformType.Scale) p = p.CalcScale(t.D1, t.D2);
                    else if (t.Type == TransformType.Rotate) p = p.CalcRotate(new GFPoint(t.D1, t.D2), t.D3);
                }
                return p;
            }
        }

        private class SpriteSheet : IGFImage
        {
            public object PlatformImageData => null;
            /// <summary>
            /// 160 square, which a 16 by 16 grid divides into 10 by 10 cells.
            /// </summary>
            public int Width => 160;
            public int Height => 160;
            public bool CanKeepInApp => true;
            public void Dispose() { }
        }

        private class Probe : GFInteractiveView, IGFDynamic, IGFMessageClient
        {
            public string Name;
            public List<string> Log;
            public Action OnUpdate;
            /// <summary>
            /// RefuseDown makes PointerDown decline the press, and PickUp is what PointerPickUp
            /// answers.
            /// </summary>
            public bool RefuseDown, PickUp;
            public GFPoint LastPoint;
            public Probe(GFRoot root) : base(root) { }

            public void Update(double deltaTimeMs) { Log.Add($"{Name}.Update {deltaTimeMs}"); OnUpdate?.Invoke(); }
            /// <summary>
            /// Exactly one FillRect per drawn probe, so the recorded calls show which views were
            /// drawn and under which transforms.
            /// </summary>
            public override void Draw(IGFDrawingContext dc) => dc.FillRect(this, this.GetViewOriginalRect(), GFColor.Red);
            public override void KeyDown(GFKey key, bool hasFocus) => Log.Add($"{Name}.KeyDown {(int)key} {hasFocus}");
            public override void KeyUp(GFKey key, bool hasFocus) => Log.Add($"{Name}.KeyUp {(int)key} {hasFocus}");
            public override void KeyboardFocusIn() => Log.Add($"{Name}.FocusIn");
            public override void KeyboardFocusOut() => Log.Add($"{Name}.FocusOut");
            public override void PointerEnter(int id, GFPoint p, GFDirection direction) => Log.Add($"{Name}.PointerEnter");
            public override bool PointerDown(int id, GFPoint p) => !RefuseDown;
            public override void PointerUp(int id, GFPoint p, GFPoint pLast, GFPoint pStart) => Log.Add($"{Name}.PointerUp {p.X},{p.Y} from {pStart.X},{pStart.Y}");
            /// <summary>
            /// Stores the point before answering so tests can check which space it was given in.
            /// </summary>
            public override bool PointerPickUp(int id, GFPoint p, GFDirection direction) { LastPoint = p; return PickUp; }

            public object OnMessage(IGFMessage msg)
            {
                Log.Add($"{Name}.Message {msg.Id}");
                // Only message 1 gets an answer; null means no answer for the dispatch to collect.
                return msg.Id == 1 ? Name : null;
            }
        }

        /// <summary>Handles a message itself when it can and then passes it no further.</summary>
        private class Gate : Probe, IGFCustomMessageDispatcher
        {
            public Gate(GFRoot root) : base(root) { }
            public IList<GFMessageReturnValue> DispatchMessageIn(IGFMessage msg)
            {
                // Asks itself first; a non-null answer is returned as the only result, and
                // subviews never see the message.
                var data = OnMessage(msg);
                // With no answer of its own, it sends the message down each subview in order and
                // joins their results.
                return data == null ? SubViewList.SelectMany(view => view.SendMessage(msg)).ToList() : new List<GFMessageReturnValue> { new GFMessageReturnValue { Reciever = this, Data = data } };
            }
            public IList<GFMessageReturnValue> DispatchMessageOut(IGFMessage msg) => null;
        }

        private class Message : IGFMessage { public int Id { get; set; } }
        private class Option : GFOptionSwitch.IOption { public string DisplayText { get; set; } }
    }
}
