/*
 * Replays a recorded drawing session from a ReplayDataContainer onto an ICanvas and an
 * IController, driven by a Timer that ticks every 30 ms. Each tick, under a lock on the replay
 * data, first runs every control command whose timestamp has been reached (pages, pointer, custom
 * payloads). It then runs every reached drawing command of the active page and advances the clock.
 * Control commands share one index across all pages, while drawing commands use a per-page index
 * that restarts from zero whenever the active page changes. Seek moves the clock and indices using
 * a lazily built table of page activations, then runs one catch-up tick on a task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using static BlossomDrawingBoard.DrawingClient;

namespace BlossomDrawingBoard
{
    // Trigger event when page loaded
    // Note this is not thread safe
    public class LazyReplayPlayer
    {
        /// <summary>
        /// Local aliases for the DrawingClient opcodes; the switch statements below match on them,
        /// so each alias must keep a distinct value or the switches will not compile.
        /// </summary>
        private const byte OP_CUS_POS = OpCodes.CUSTOM_DRAWING;
        private const byte OP_MOVEX = OpCodes.DRAWING_DATA_EX_WITH_PRESSURE;
        private const byte OP_MOVEY = OpCodes.DRAWING_DATA_WITH_PRESSURE;
        private const byte OP_MOVEPTRX1 = OpCodes.HOST_POINTER_UPDATE_ABSOLUTE_TIME;
        private const byte OP_MOVEPTRY1 = OpCodes.HOST_POINTER_UPDATE_EX;
        private const byte OP_MOVEPTRXY1 = OpCodes.HOST_POINTER_UPDATE;
        private const byte OP_MOVEPTR = OpCodes.HOST_POINTER_SET;
        private const byte OP_SET_PEN = OpCodes.SET_PEN;
        private const byte OP_CUST = OpCodes.CUSTOM_PAYLOAD;
        private const byte OP_MOVE = OpCodes.DRAWING_DATA_EX;
        private const byte OP_DOWN = OpCodes.DRAWING_START;
        private const byte OP_MOVE_XY = OpCodes.DRAWING_DATA;
        private const byte OP_UP = OpCodes.DRAWING_FINISH;
        private const byte OP_MOVE_TO = OpCodes.DRAWING_RESTART;
        private const byte OP_ADD_PAGE = OpCodes.ADD_PAGE;
        private const byte OP_DELETE_PAGE = OpCodes.DELETE_PAGE;
        private const byte OP_ACTIVE_PAGE = OpCodes.NOTIFY_ACTIVE_PAGE;
        private const byte OP_CLEAR = OpCodes.CLEAR_PAGE;

        /// <summary>
        /// Raised on the seek task's thread, after the catch-up pass has finished.
        /// </summary>
        public event EventHandler OnEndSeeking;
        /// <summary>
        /// Raised synchronously from BuildTimeTable, once per NOTIFY_ACTIVE_PAGE control command,
        /// carrying that command's timestamp and page id.
        /// </summary>
        public event EventHandler<Tuple<uint, ushort>> OnPageLoaded;

        /// <summary>
        /// Receives the control-list commands: page add, delete and activation, pointer moves and
        /// custom payloads.
        /// </summary>
        public interface IController
        {
            void AddPage(ushort pageId);
            void DeletePage(ushort pageId);
            void NotifyActivePage(ushort pageId);
            void SetPointer(short x, short y);
            void CustomPayload(object data);
        }

        /// <summary>
        /// Receives drawing for a given page; Reset is called whenever the page command index is
        /// rewound to zero, so the canvas can be redrawn from the start.
        /// </summary>
        public interface ICanvas
        {
            void Reset();
            void Draw(ushort pageId, DrawingPen pen, byte p, short x1, short y1, short x2, short y2);
            void DrawShape(ushort pageId, DrawingPen pen, byte p, short x1, short y1, short x2, short y2);
            void DrawCustom(ushort pageId, DrawingPen pen, byte p, short x, short y, object data);
            void Clear(ushort pageId);
        }

        private ReplayDataContainer replay;
        private ICanvas canvas;
        private IController controller;
        /// <summary>
        /// Created disabled (due time -1). Start and Stop only change its due time, and its
        /// callback is TimerCallback.
        /// </summary>
        private Timer timer;

        // x and y value used for moving ponter
        private short hostX;
        private short hostY;

        // Last time the methods are updated forcefully
        private long _lastUpdateTime = 0;
        /// <summary>
        /// Playback clock compared against each command's TimeStamp; it is advanced by
        /// TimerCallback and set directly by Seek.
        /// </summary>
        private uint _currentTime = 0;
        /// <summary>
        /// Page whose PageCommandList is replayed by UpdateActivePage.
        /// </summary>
        private ushort _currentPageId = 0;
        /// <summary>
        /// Position in the active page's command list. It is reset to 0 on each page change so the
        /// page is redrawn from its first command.
        /// </summary>
        private int _currentCommandIndex = 0;

        /// <summary>
        /// Position in the global ControlCommandList; it only moves back through ResetCommands.
        /// </summary>
        private int _currentControlIndex = 0;

        /// <summary>
        /// Control commands run before drawing, so a NOTIFY_ACTIVE_PAGE reached on this tick
        /// switches pages before that tick's strokes are drawn. While seeking, the page is drawn
        /// only inside SetActivePage.
        /// </summary>
        private void TimerCallback(object state)
        {
            lock(replay)
            {
                // Control
                while (_currentControlIndex < replay.ControlCommandList.Count)
                {
                    var c = replay.ControlCommandList[_currentControlIndex];
                    // Commands are assumed to be in timestamp order: the loop stops at the first
                    // future one and leaves the index on it, so the next tick resumes there.
                    if(c.TimeStamp > _currentTime)
                    {
                        break;
                    }

                    switch(c.OpCode)
                    {
                        case OP_ADD_PAGE:
                            {
                                this.controller.AddPage(c.UInt16Data1);
                                break;
                            }
                        case OP_ACTIVE_PAGE:
                            {
                                // Set the page active
                                SetActivePage(c.UInt16Data1);
                                // SetActivePage rewinds and resets the canvas before the
                                // controller is told, so the controller sees the page already
                                // restarted.
                                this.controller.NotifyActivePage(c.UInt16Data1);
                                break;
                            }
                        case OP_DELETE_PAGE:
                            {
                                this.controller.DeletePage(c.UInt16Data1);
                                break;
                            }
                        case OP_MOVEPTR:
                            {
                                this.hostX = c.Int16Data1;
                                this.hostY = c.Int16Data2;
                                // During a seek, the pointer position still accumulates but the
                                // controller is not notified, which avoids replaying every
                                // intermediate pointer move.
                                if(!_isUserSeeking)
                                    this.controller.SetPointer(hostX, hostY);
                                break;
                            }
                        case OP_MOVEPTRX1:
                        case OP_MOVEPTRY1:
                        case OP_MOVEPTRXY1:
                            {
                                // Relative pointer update with signed byte deltas: for example,
                                // hostX 100 with SByteData1 -5 becomes 95. It depends on a prior
                                // HOST_POINTER_SET for its base.
                                this.hostX += (short)c.SByteData1;
                                this.hostY += (short)c.SByteData2;
                                if (!_isUserSeeking)
                                    this.controller.SetPointer(hostX, hostY);
                                break;
                            }
                        case OP_CUST:
                            {
                                this.controller.CustomPayload(c.CustomData);
                                break;
                            }
                        // Pen changes in the control list are ignored; the pen is taken from
                        // SET_PEN commands in the page list instead.
                        case OP_SET_PEN:
                            {
                                break;
                            }
                    }

                    // Reached for every command, including opcodes no case handles, so unknown
                    // commands are skipped rather than stalling playback.
                    _currentControlIndex++;
                }

                // Canvas
                if(!_isUserSeeking)
                    UpdateActivePage();

                // With 3 units per 30 ms tick, one unit is 10 ms, which matches recorded timestamps
                // in hundredths of a second. For example, timestamp 300 is 3 s.
                _currentTime += 3u;
            }
        }

        // This should stop the playback
        public void Seek(uint targetTime)
        {
            // The timer is left stopped afterwards; a caller must call Start to resume playback
            // after seeking.
            Stop();
            // Built lazily, so BuildTimeTable's canvas reset and OnPageLoaded events happen on the
            // first Seek or Start.
            if (_timeTable == null)
                BuildTimeTable();
            // Always reset if the target time is smaller
            if (targetTime >= _currentTime)
            {
                // Seeking forward keeps the current indices; the catch-up pass continues from
                // them.
                _currentTime = targetTime;
            } else
            {
                // Seeking backward rewinds both indices and clears the canvas, because commands
                // cannot be undone.
                ResetCommands();
                _currentTime = targetTime;
            }

            // Advance to target time
            foreach (var item in this._timeTable)
            {
                // For example, with entries (100,5,1) and (400,12,2) and a target of 300, only the
                // first entry applies: page 1 becomes active and the control index becomes at
                // least 5. The 400 entry stops the loop.
                if(item.Item1 < targetTime)
                {
                    if(_currentPageId != item.Item3)
                    {
                        _currentPageId = item.Item3;
                        // The canvas is not reset here; this only rewinds the page index for the
                        // new page.
                        _currentCommandIndex = 0;
                    }
                    // Max keeps a forward seek from moving the control index backwards past
                    // commands it already ran.
                    _currentControlIndex = Math.Max(_currentControlIndex, item.Item2);
                } else
                {
                    break;
                }
            }

            // The catch-up tick runs on a thread-pool task, so Seek returns before drawing is
            // done. OnEndSeeking tells the caller when it has finished.
            var task = new Task(() => {
                // Canvas
                _isUserSeeking = true;
                TimerCallback(null);
                // Set from the clock after the catch-up pass; it is not read anywhere in this
                // class.
                this._lastUpdateTime = this._currentTime;
                _isUserSeeking = false;
                // Notify that seeking ended
                OnEndSeeking?.Invoke(this, null);
            });
            task.Start();
        }

        /// <summary>
        /// Rewinds both command indices and clears the canvas, but leaves _currentTime and the
        /// per-page pen and stroke state in drawingStateTable untouched.
        /// </summary>
        private void ResetCommands()
        {
            _currentCommandIndex = 0;
            _currentControlIndex = 0;
            canvas.Reset();
        }
        /// <summary>
        /// Starts the player.
        /// </summary>
        public void Start()
        {
            if(_timeTable == null)
                BuildTimeTable();
            // Due time 0 fires the first tick immediately, then every 30 ms after that.
            timer.Change(0, 30);
        }

        /// <summary>
        /// Stops the player.
        /// </summary>
        public void Stop()
        {
            // Due time -1 disables further ticks; a callback already running still completes.
            timer.Change(-1, 30);
        }

        /// <summary>
        /// Called both from outside and from TimerCallback while it holds the lock. The lock on
        /// replay is re-entrant on the same thread, so the nested lock does not deadlock.
        /// </summary>
        public void SetActivePage(ushort pageId)
        {
            lock(replay)
            {
                _currentPageId = pageId;
                // Restart from the begining of the page
                _currentCommandIndex = 0;
                // Clears the drawing so the page's commands can be replayed onto a blank canvas
                // from index 0.
                canvas.Reset();

                // Outside a seek, the next timer tick redraws the page; during a seek this is the
                // only place the page is drawn, up to _currentTime.
                if (_isUserSeeking)
                    UpdateActivePage();
            }
        }

        /// <summary>
        /// Per-page stroke state: the pen, the stroke's start point, the last point reached and the
        /// current pressure.
        /// </summary>
        private class DrawingStateContainer
        {
            public short StartX, StartY;
            public short LastX, LastY;
            public byte Pressure;
            public bool Drawing;

            public DrawingPen Pen;
        }
        /// <summary>
        /// Entries are created on demand and never removed, so pens and last positions survive page
        /// rewinds and switches.
        /// </summary>
        private Dictionary<ushort, DrawingStateContainer> drawingStateTable = new Dictionary<ushort, DrawingStateContainer>();

        /// <summary>
        /// Update Draw commands that should have been executed up to now.
        /// </summary>
        private void UpdateActivePage()
        {
            // Sequential scan of drawing commands
            var pageData = (from p in this.replay.PageList
                                    where p.PageId == _currentPageId
                                    select p).FirstOrDefault();
            // If no page has the active id, nothing is drawn and the command index is left as it
            // is.
            if (pageData == null)
                return;

            while (_currentCommandIndex < pageData.PageCommandList.Count)
            {
                var cmd = pageData.PageCommandList[_currentCommandIndex];
                // If the command's time stamp is greater than the one we need, stop it at once
                if (cmd.TimeStamp > _currentTime)
                {
                    // Doesn't increment the command index
                    break;
                }

                switch (cmd.OpCode)
                {
                    case OP_SET_PEN:
                        {
                            var s = GetOrCreatePageDrawingState(_currentPageId);
                            s.Pen = cmd.PenData;

                            break;
                        }
                    case OP_DOWN:
                        {
                            // Pen-down only records the start point and pressure; nothing is drawn
                            // until a move or pen-up command arrives.
                            var s = GetOrCreatePageDrawingState(_currentPageId);
                            s.LastX = cmd.Int16Data1;
                            s.LastY = cmd.Int16Data2;
                            s.StartX = s.LastX;
                            s.StartY = s.LastY;
                            s.Pressure = cmd.ByteData1;
                            s.Drawing = true;

                            break;
                        }
                    case OP_UP:
                        {
                            var s = GetOrCreatePageDrawingState(_currentPageId);
                            s.Drawing = false;

                            // Pen-up hands the whole stroke, from its start point to its last
                            // point, to DrawShape together with the current pen.
                            canvas.DrawShape(_currentPageId, s.Pen, s.Pressure, s.StartX, s.StartY, s.LastX, s.LastY);

                            break;
                        }
                    case OP_MOVE:
                    case OP_MOVE_XY:
                        {
                            var s = GetOrCreatePageDrawingState(_currentPageId);
                            // Relative move: the segment runs from the last point to the last
                            // point plus the signed deltas. For example, (10,20) with deltas
                            // (3,-2) draws to (13,18), which becomes the new last point.
                            canvas.Draw(_currentPageId, s.Pen, s.Pressure, s.LastX, s.LastY, (short)(s.LastX + cmd.SByteData1), (short)(s.LastY + cmd.SByteData2));
                            s.LastX += cmd.SByteData1;
                            s.LastY += cmd.SByteData2;

                            break;
                        }
                    case OP_MOVEX:
                    case OP_MOVEY:
                        {
                            var s = GetOrCreatePageDrawingState(_currentPageId);
                            // Same as the plain relative move, but the pressure is updated from
                            // the command before the segment is drawn.
                            s.Pressure = cmd.ByteData1;
                            canvas.Draw(_currentPageId, s.Pen, s.Pressure, s.LastX, s.LastY, (short)(s.LastX + cmd.SByteData1), (short)(s.LastY + cmd.SByteData2));
                            s.LastX += cmd.SByteData1;
                            s.LastY += cmd.SByteData2;

                            break;
                        }
                    case OP_MOVE_TO:
                        {
                            var s = GetOrCreatePageDrawingState(_currentPageId);
                            s.Pressure = cmd.ByteData1;
                            // Absolute move: draws from the last point to the command's
                            // coordinates and then makes those coordinates the last point.
                            canvas.Draw(_currentPageId, s.Pen, s.Pressure, s.LastX, s.LastY, cmd.Int16Data1, cmd.Int16Data2);
                            s.LastX = cmd.Int16Data1;
                            s.LastY = cmd.Int16Data2;

                            break;
                        }
                    case OP_CLEAR:
                        {
                            canvas.Clear(_currentPageId);
                            break;
                        }
                    case OP_CUS_POS:
                        {
                            var x = cmd.Int16Data1;
                            var y = cmd.Int16Data2;
                            var p = cmd.ByteData1;
                            var pen = cmd.PenData;
                            var data = cmd.CustomData;

                            // Custom drawing uses the command's own pen and pressure, not the
                            // page's stroke state, and leaves that state unchanged.
                            this.canvas.DrawCustom(_currentPageId, pen, p, x, y, data);

                            break;
                        }
                }
                // Other cases are not needed when playing forward

                // Increment command index
                _currentCommandIndex++;
            }

            return;
        }

        /// <summary>
        /// Lazily creates the state for a page, so the first command seen on any page has a default
        /// pen and a start point of (0,0).
        /// </summary>
        private DrawingStateContainer GetOrCreatePageDrawingState(ushort pageId)
        {
            if (!drawingStateTable.ContainsKey(pageId))
            {
                drawingStateTable.Add(pageId, new DrawingStateContainer());
            }

            return drawingStateTable[pageId];
        }

        // Test if user is seeking, if so, do not update states
        private static bool _isUserSeeking = false;

        /// <summary>
        /// Throws ArgumentNullException if any argument is null. The timer is created disabled and
        /// the time table is built later, on Start or Seek.
        /// </summary>
        public LazyReplayPlayer(ReplayDataContainer replay, ICanvas canvas, IController controller)
        {
            if (replay == null || canvas == null || controller == null)
                throw new ArgumentNullException();

            this.replay = replay;
            this.canvas = canvas;
            this.controller = controller;
            this.timer = new Timer(TimerCallback, this, -1, 30);
            this._timeTable = null;
        }

        /// <summary>
        /// Tuple containing 1) Running page time, 2. ControlCommandList Index, 3. PageId
        /// </summary>
        private List<Tuple<uint, int, ushort>> _timeTable = null;

        /// <summary>
        /// Each NOTIFY_ACTIVE_PAGE in the control list adds an entry holding its timestamp, its
        /// page id and the index of the most recent custom payload containing "ppt_goto_slide" (0
        /// if there is none yet).
        /// </summary>
        private void BuildTimeTable()
        {
            this.ResetCommands();
            if (this._timeTable == null)
            {
                this._timeTable = new List<Tuple<uint, int, ushort>>();
            } else
            {
                this._timeTable.Clear();
            }


            int currentControlCommandIndex = 0;
            int lastSlideCommandIndex = 0;
            // Scan commands
            foreach(var item in this.replay.ControlCommandList)
            {
                // Fire a event if it's page loaded

                if (item.OpCode == OP_ACTIVE_PAGE)
                {
                    // The recorded index points at the goto-slide command itself, so a seek
                    // replays that command before reaching the page activation.
                    this._timeTable.Add(new Tuple<uint, int, ushort>(item.TimeStamp, lastSlideCommandIndex, item.UInt16Data1));

                    // Raise an event
                    this.OnPageLoaded?.Invoke(this, 
                        new Tuple<uint,ushort>(item.TimeStamp, item.UInt16Data1));
                } else if (item.OpCode == OP_CUST)
                {
                    // Every CUSTOM_PAYLOAD's CustomData must be a string. Any other type throws
                    // InvalidCastException, and a null value fails on Contains.
                    var s = (string)item.CustomData;
                    if(s.Contains("ppt_goto_slide"))
                        lastSlideCommandIndex = currentControlCommandIndex;
                }
                // Counts every control command, so currentControlCommandIndex always equals the
                // position of the item being scanned.
                currentControlCommandIndex++;
            }
        }
    }
}
