/*
 * Routes platform pointer and key input into a tree of interactive views, converts between screen
 * coordinates and main-view coordinates according to a fill mode, and runs the draw and update
 * passes. Every pointer injection first maps the raw position with FixPointerPosition, then
 * records it through UpdateOrCreatePointer, then sends enter, leave, down, move, pick-up or up
 * events up the container chain of the view that owns the pointer. Pointer records are kept both
 * in an id table and in an ordered list that share the same wrapper objects. Pointer-down and
 * SetKeyboardFocus change the keyboard focus, and key injection reads it. When UpdatePointerFocus
 * is called during DispatchUpdate, every pointer is re-injected as a move once the update
 * finishes, so hover focus follows views that changed under a still pointer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRANIA.Utils;
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.InternalServices;
using WELRANIA.GF.ExternalServices;

namespace WELRANIA.GF
{
    /// <summary>
    /// This class holds the common control logic for all platforms.
    /// When the key/pointer events received in a platform-specific way,
    /// they will use the methods defined in this class to dispatch
    /// these events.
    /// </summary>
    public abstract class GFServiceHostBase : IGFServiceHost
    {
        #region pointer event dispatch
        #region pointer management
        /// <summary>
        /// The internal info table
        /// </summary>
        protected Dictionary<int, PointerInfoWrapper> pointerTable = new Dictionary<int, PointerInfoWrapper>();

        /// <summary>
        /// The pointer list for enumeration. The order must remain the same for every InjectMove.
        /// </summary>
        protected List<PointerInfoWrapper> pointerList = new List<PointerInfoWrapper>();

        /// <summary>
        /// PointerInfo is a value type, since GetPointerInfo returns it as nullable. Wrapping it in
        /// a class lets the table and the list hold one shared record whose fields can be changed
        /// in place, so an update made through either collection is seen by both.
        /// </summary>
        protected class PointerInfoWrapper
        {
            public PointerInfo PointerInfo;
        }

        /// <summary>
        /// For a known id, the type must match the stored one or ArgumentException is thrown;
        /// CurrentPos then moves into LastPos and p becomes CurrentPos. For example, a pointer at
        /// (10, 10) moved to (15, 12) ends with LastPos (10, 10) and CurrentPos (15, 12). For a new
        /// id, LastPos, CurrentPos and StartPos all start at p, and the wrapper is added to both
        /// the table and the list.
        /// </summary>
        protected PointerInfoWrapper UpdateOrCreatePointer(int id, GFPoint p, PointerInfo.PointerType type)
        {
            if (pointerTable.ContainsKey(id))
            {
                var w = pointerTable[id];
                if (w.PointerInfo.Type != type)
                {
                    throw new ArgumentException();
                }
                w.PointerInfo.LastPos = w.PointerInfo.CurrentPos;
                w.PointerInfo.CurrentPos = p;
                return w;
            }
            else
            {
                var w = new PointerInfoWrapper
                {
                    PointerInfo =
                    {
                        Id = id,
                        LastPos = p,
                        CurrentPos = p,
                        StartPos = p,
                        Type = type
                    }
                };
                pointerTable.Add(id, w);
                pointerList.Add(w);
                return w;
            }
        }

        /// <summary>
        /// Create a pointer, without calling any events.
        /// </summary>
        /// <param name="id">id of the pointer</param>
        /// <param name="initPos">Position of the pointer</param>
        public virtual void CreatePointer(int id, GFPoint initPos, PointerInfo.PointerType type)
        {
            // Positions are stored in main-view coordinates, so the raw point is mapped before it
            // is recorded.
            initPos = FixPointerPosition(initPos);
            // An id that already exists is left untouched, so its position is not updated and no
            // events are sent.
            if (!pointerTable.ContainsKey(id))
            {
                UpdateOrCreatePointer(id, initPos, type);
            }
        }

        /// <summary>
        /// Inject a pointer down event
        /// </summary>
        /// <param name="id">id of the pointer</param>
        /// <param name="p">position of the pointer</param>
        /// <param name="type">type of the pointer</param>
        public virtual IGFInteractiveView InjectPointerDown(int id, GFPoint p, PointerInfo.PointerType type)
        {
            // HitView below receives this already-mapped point, and it is also the point that gets
            // stored.
            p = FixPointerPosition(p);

            // this covers a weird case that the pointerdown event arrives first before pointermove.
            var w = UpdateOrCreatePointer(id, p, type);

            // Only a pointer in the Normal state can be pressed; a pointer that is already Down
            // reaches the else branch and throws.
            if (w.PointerInfo.State == PointerInfo.PointerState.Normal)
            {
                // StartPos is reset to the press point, so later drag moves and the final
                // PointerUp measure from here.
                w.PointerInfo.StartPos = w.PointerInfo.CurrentPos;
                w.PointerInfo.State = PointerInfo.PointerState.Down;

                var newFocus = ServiceImplementations.HitView(MainView, p);
                // When nothing is hit, both positions stay in root coordinates; otherwise they are
                // converted into the hit view's own space.
                var currentTransformedPos = newFocus == null ? w.PointerInfo.CurrentPos : newFocus.PointFromRoot(w.PointerInfo.CurrentPos);
                var lastTransformedPos = newFocus == null ? w.PointerInfo.LastPos : newFocus.PointFromRoot(w.PointerInfo.LastPos);

                // On a focus change, PointerLeave goes to the old focus and each container above
                // it, and PointerEnter goes to the new focus and each container above it. Both
                // walks stop at the first container the two views share, so that container and
                // anything above it get neither event.
                if (w.PointerInfo.Focus != newFocus)
                {
                    var fcc = newFocus.GetFirstCommonContainer(w.PointerInfo.Focus);
                    if (w.PointerInfo.Focus != null)
                    {
                        var ct = w.PointerInfo.Focus.PointFromRoot(w.PointerInfo.CurrentPos);
                        var lt = w.PointerInfo.Focus.PointFromRoot(w.PointerInfo.LastPos);
                        // After each view is notified, ct and lt are converted into its
                        // container's space. This way every view receives positions in its own
                        // coordinates, along with the main direction from the last position to the
                        // current one.
                        for (var i = w.PointerInfo.Focus; i != fcc && i != null; i = i.Container as IGFInteractiveView)
                        {
                            i.PointerLeave(w.PointerInfo.Id, ct, ct.Primary2DDirectionFrom(lt));
                            ct = ct.PointToContainer(i);
                            lt = lt.PointToContainer(i);
                        }
                    }
                    if (newFocus != null)
                    {
                        var ct = currentTransformedPos;
                        var lt = lastTransformedPos;
                        for (var i = newFocus; i != fcc && i != null; i = i.Container as IGFInteractiveView)
                        {
                            i.PointerEnter(w.PointerInfo.Id, ct, ct.Primary2DDirectionFrom(lt));
                            ct = ct.PointToContainer(i);
                            lt = lt.PointToContainer(i);
                        }
                    }
                }

                w.PointerInfo.Focus = newFocus;

                // Every view in GetContainerChain is asked through PointerDownInside whether the
                // press may go through. The walk stops at the first view that is not interactive,
                // or right after the first refusal.
                IGFInteractiveView curInteractiveView = w.PointerInfo.Focus;
                if (curInteractiveView != null)
                {
                    // If one of the containers doesn't want us to push in, we don't do this.
                    var cancelDown = false;
                    foreach (var container in curInteractiveView.GetContainerChain())
                    {
                        if (cancelDown || !(container is IGFInteractiveView))
                            break;
                        var interactiveContainer = container as IGFInteractiveView;
                        cancelDown = !interactiveContainer.PointerDownInside(w.PointerInfo.Id, currentTransformedPos, curInteractiveView);
                    }
                    // If the press was refused, the pointer loses its focus, no PointerDown is
                    // sent, keyboard focus is left as it was, and the method returns null at its
                    // end.
                    if (cancelDown)
                    {
                        w.PointerInfo.Focus = null;
                    }
                    else
                    {
                        // If the hit view declines PointerDown, the press bubbles upward.
                        // Positions are converted into each container's space, and the first
                        // container that accepts PointerPickUp becomes the owner. Each container
                        // that declines receives PointerLeave. If none accepts, the focus ends up
                        // null.
                        if (!curInteractiveView.PointerDown(w.PointerInfo.Id, currentTransformedPos))
                        {
                            while (curInteractiveView != null)
                            {
                                currentTransformedPos = currentTransformedPos.PointToContainer(curInteractiveView);
                                lastTransformedPos = lastTransformedPos.PointToContainer(curInteractiveView);
                                curInteractiveView = curInteractiveView.Container as IGFInteractiveView;
                                if (curInteractiveView != null)
                                {
                                    if (curInteractiveView.PointerPickUp(w.PointerInfo.Id, currentTransformedPos, currentTransformedPos.Primary2DDirectionFrom(lastTransformedPos)))
                                        break;
                                    curInteractiveView.PointerLeave(w.PointerInfo.Id, currentTransformedPos, currentTransformedPos.Primary2DDirectionFrom(lastTransformedPos));
                                }
                            }
                            w.PointerInfo.Focus = curInteractiveView;
                        }

                        // The view returned is the one that ended up owning the pointer. Keyboard
                        // focus then goes to the nearest view at or above it whose
                        // CanKeyboardFocus is true, or to null if there is none.
                        var returnView = curInteractiveView;
                        for (; curInteractiveView != null && !curInteractiveView.CanKeyboardFocus; curInteractiveView = curInteractiveView.Container as IGFInteractiveView) ;

                        // The previous keyboard focus receives KeyboardFocusOut before the new one
                        // receives KeyboardFocusIn. A press on a view with no focusable ancestor
                        // clears keyboard focus.
                        if (keyboardFocus != curInteractiveView)
                        {
                            if (keyboardFocus != null)
                            {
                                keyboardFocus.KeyboardFocusOut();
                            }
                            keyboardFocus = curInteractiveView;
                            if (keyboardFocus != null)
                            {
                                keyboardFocus.KeyboardFocusIn();
                            }
                        }

                        return returnView;
                    }
                }
            }
            else
            {
                // A pointer that is pressed again while already Down ends up here, and the message
                // names its current state.
                throw new InvalidCastException("Cannot push down a pointer which is in \"" + w.PointerInfo.State + "\" state.");
            }
            // This is reached when the hit test found no view or a container refused the press.
            return null;
        }

        /// <summary>
        /// Inject a pointer up event
        /// </summary>
		/// <param name="id">id of the pointer</param>
		/// <param name="p">position of the pointer</param>
		/// <param name="type">type of the pointer</param>
        public virtual void InjectPointerUp(int id, GFPoint p, PointerInfo.PointerType type)
        {
            p = FixPointerPosition(p);

            // this covers a weird case that the pointerup event arrives first before pointermove.
            var w = UpdateOrCreatePointer(id, p, type);

            // An up event for a pointer that is not Down only updates its positions, and may
            // create the pointer, without sending any event.
            if (w.PointerInfo.State == PointerInfo.PointerState.Down)
            {
                // StartPos becomes the release point; the press origin is kept for PointerUp.
                var startPos = w.PointerInfo.StartPos;
                w.PointerInfo.StartPos = w.PointerInfo.CurrentPos;
                // The focus is kept after release, so later moves continue as hover on the same
                // view and no leave events are sent here.
                w.PointerInfo.State = PointerInfo.PointerState.Normal;
                
                var curInteractiveView = w.PointerInfo.Focus;
                if (curInteractiveView != null)
                {
                    var ct = curInteractiveView.PointFromRoot(w.PointerInfo.CurrentPos);
                    var lt = curInteractiveView.PointFromRoot(w.PointerInfo.LastPos);
                    var st = curInteractiveView.PointFromRoot(startPos);
                    // The owner receives the current, last and press positions, all converted into
                    // its own space; its return value is ignored.
                    curInteractiveView.PointerUp(w.PointerInfo.Id, ct, lt, st);
                }
            }
        }

        /// <summary>
        /// Inject a pointer move event
        /// </summary>
		/// <param name="id">id of the pointer</param>
		/// <param name="p">position of the pointer</param>
		/// <param name="type">type of the pointer</param>
        public virtual void InjectPointerMove(int id, GFPoint p, PointerInfo.PointerType type)
        {
            p = FixPointerPosition(p);
            var w = UpdateOrCreatePointer(id, p, type); 
            // Normal means hovering, with focus chosen by hit testing on every move. Down means
            // dragging, with focus fixed to the view that owns the press. Any other state only
            // records the position.
            switch (w.PointerInfo.State)
            {
                case PointerInfo.PointerState.Normal:
                    {
                        var newFocus = ServiceImplementations.HitView(MainView, p);

                        // When nothing is hit, the previous focus is kept and no leave, enter or
                        // hover event is sent.
                        if (newFocus != null)
                        {
                            var currentTransformedPos = newFocus.PointFromRoot(w.PointerInfo.CurrentPos);
                            var lastTransformedPos = newFocus.PointFromRoot(w.PointerInfo.LastPos);

                            if (w.PointerInfo.Focus != newFocus)
                            {
                                var fcc = newFocus.GetFirstCommonContainer(w.PointerInfo.Focus);
                                if (w.PointerInfo.Focus != null)
                                {
                                    var ct = w.PointerInfo.Focus.PointFromRoot(w.PointerInfo.CurrentPos);
                                    var lt = w.PointerInfo.Focus.PointFromRoot(w.PointerInfo.LastPos);
                                    for (var i = w.PointerInfo.Focus; i != fcc && i != null; i = i.Container as IGFInteractiveView)
                                    {
                                        i.PointerLeave(w.PointerInfo.Id, ct, ct.Primary2DDirectionFrom(lt));
                                        ct = ct.PointToContainer(i);
                                        lt = lt.PointToContainer(i);
                                    }
                                }
                                if (newFocus != null)
                                {
                                    var ct = currentTransformedPos;
                                    var lt = lastTransformedPos;
                                    for (var i = newFocus; i != fcc && i != null; i = i.Container as IGFInteractiveView)
                                    {
                                        i.PointerEnter(w.PointerInfo.Id, ct, ct.Primary2DDirectionFrom(lt));
                                        ct = ct.PointToContainer(i);
                                        lt = lt.PointToContainer(i);
                                    }
                                    // If anyone on the new focus chain needs the hover event, let the hover animation to start over again.
                                    w.PointerInfo.StartPos = w.PointerInfo.CurrentPos;
                                }
                            }

                            w.PointerInfo.Focus = newFocus;

                            var curInteractiveView = w.PointerInfo.Focus;
                            if (curInteractiveView != null)
                            {
                                // StartPos marks where hovering over the current focus began,
                                // since it is reset whenever the focus changes. This lets the view
                                // measure movement since the pointer entered it.
                                var st = newFocus.PointFromRoot(w.PointerInfo.StartPos);
                                curInteractiveView.PointerHoverMove(w.PointerInfo.Id, currentTransformedPos, lastTransformedPos, st, currentTransformedPos.Primary2DDirectionFrom(lastTransformedPos));
                            }
                        }
                    }
                    break;
                case PointerInfo.PointerState.Down:
                    {
                        // No hit test happens while Down, so the owning view keeps receiving moves
                        // even when the pointer is outside its bounds.
                        var curInteractiveView = w.PointerInfo.Focus;

                        if (curInteractiveView != null)
                        {
                            var currentTransformedPos = curInteractiveView.PointFromRoot(w.PointerInfo.CurrentPos);
                            var lastTransformedPos = curInteractiveView.PointFromRoot(w.PointerInfo.LastPos);
                            var st = curInteractiveView.PointFromRoot(w.PointerInfo.StartPos);

                            // Returning false hands the drag upward, in the same way as a declined
                            // press. The first container that accepts PointerPickUp takes over,
                            // and each container that declines gets PointerLeave.
                            if (!curInteractiveView.PointerMove(w.PointerInfo.Id, currentTransformedPos, lastTransformedPos, st, currentTransformedPos.Primary2DDirectionFrom(lastTransformedPos)))
                            {
                                // The callee thinks its our responsibility to drag it.
                                w.PointerInfo.StartPos = w.PointerInfo.CurrentPos;

                                while (curInteractiveView != null)
                                {
                                    currentTransformedPos = currentTransformedPos.PointToContainer(curInteractiveView);
                                    lastTransformedPos = lastTransformedPos.PointToContainer(curInteractiveView);
                                    curInteractiveView = curInteractiveView.Container as IGFInteractiveView;
                                    if (curInteractiveView != null)
                                    {
                                        if (curInteractiveView.PointerPickUp(w.PointerInfo.Id, currentTransformedPos, currentTransformedPos.Primary2DDirectionFrom(lastTransformedPos)))
                                            break;
                                        curInteractiveView.PointerLeave(w.PointerInfo.Id, currentTransformedPos, currentTransformedPos.Primary2DDirectionFrom(lastTransformedPos));
                                    }
                                }
                                // This can be null if no container accepted, and the remaining
                                // moves of this drag are then ignored until release.
                                w.PointerInfo.Focus = curInteractiveView;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// An unknown id is ignored. For a pointer that is still pressed, the owner first gets
        /// PointerUp, then the owner and its interactive containers get PointerLeave. Finally the
        /// record is removed from both collections; keyboard focus is not changed.
        /// </summary>
        public virtual void DestoryPointer(int id)
        {
            if (pointerTable.ContainsKey(id))
            {
                var w = pointerTable[id];
                var curInteractiveView = w.PointerInfo.Focus;
                if (curInteractiveView != null)
                {
                    var ct = curInteractiveView.PointFromRoot(w.PointerInfo.CurrentPos);
                    var lt = curInteractiveView.PointFromRoot(w.PointerInfo.LastPos);
                    var st = curInteractiveView.PointFromRoot(w.PointerInfo.StartPos);
                    if (w.PointerInfo.State == PointerInfo.PointerState.Down)
                    {
                        curInteractiveView.PointerUp(w.PointerInfo.Id, ct, lt, st);
                    }
                    // The walk follows the chain returned by GetContainerChain(null, true) and
                    // stops at the first view that is not interactive, converting positions into
                    // each next container's space.
                    foreach (var view in curInteractiveView.GetContainerChain(null, true))
                    {
                        var interactiveView = view as IGFInteractiveView;
                        if (interactiveView == null)
                        {
                            break;
                        }
                        interactiveView.PointerLeave(w.PointerInfo.Id, ct, ct.Primary2DDirectionFrom(lt));
                        ct = ct.PointToContainer(interactiveView);
                        lt = lt.PointToContainer(interactiveView);
                        st = st.PointToContainer(interactiveView);
                    }
                    w.PointerInfo.Focus = null;
                }

                pointerTable.Remove(id);
                pointerList.Remove(w);
            }
        }

        #endregion

        /// <summary>
        /// The result is a copy of the record, so later pointer changes do not show up in it; an
        /// unknown id gives null.
        /// </summary>
        public virtual PointerInfo? GetPointerInfo(int id)
        {
            if (pointerTable.ContainsKey(id))
            {
                return pointerTable[id].PointerInfo;
            }
            return null;
        }

        /// <summary>
        /// This returns a read-only snapshot in the order the pointers were created, because
        /// entries are only ever appended to pointerList.
        /// </summary>
        public virtual IList<PointerInfo> GetAllActivePointers()
        {
            var result = new WELRANIAList<PointerInfo>();
            foreach (var ptr in pointerList)
            {
                result.Add(ptr.PointerInfo);
            }
            return result.ReadOnlyWrapper;
        }

        /// <summary>
        /// UpdatePointerFocus sets this flag and DispatchUpdate consumes it.
        /// </summary>
        protected bool needUpdatePointer = false;

        /// <summary>
        /// This only marks a request. DispatchUpdate clears the flag before updating the views, so
        /// only calls made during that update pass lead to the pointers being re-injected.
        /// </summary>
        public virtual void UpdatePointerFocus()
        {
            needUpdatePointer = true;
        }

        /// <summary>
        /// The comparison checks for the same view instance, so pointers owned by a container of
        /// view are not included.
        /// </summary>
        public virtual IList<PointerInfo> GetAllActivePointersForView(IGFInteractiveView view)
        {
            var result = new WELRANIAList<PointerInfo>();
            foreach (var ptr in pointerList)
            {
                if (ptr.PointerInfo.Focus == view)
                {
                    result.Add(ptr.PointerInfo);
                }
            }
            return result.ReadOnlyWrapper;
        }
        #endregion

        #region key event dispatch

        /// <summary>
        /// Views here receive every key event, not only the focused one. Registration order decides
        /// the order in which they are called.
        /// </summary>
        protected List<IGFInteractiveView> globalKeyListenerList = new List<IGFInteractiveView>();
        /// <summary>
        /// The focused view is called first with true. Each listener is then called with false,
        /// except the focused view, so it never gets the same key twice. Listeners must not
        /// register or unregister during this loop, because enumerating a List throws if the list
        /// is modified.
        /// </summary>
        public virtual void InjectKeyDown(GFKey key)
        {
            if (keyboardFocus != null)
            {
                keyboardFocus.KeyDown(key, true);
            }
            foreach (var view in globalKeyListenerList)
            {
                if (view == keyboardFocus)
                    continue;
                view.KeyDown(key, false);
            }
        }

        public virtual void InjectKeyUp(GFKey key)
        {
            if (keyboardFocus != null)
            {
                keyboardFocus.KeyUp(key, true);
            }
            foreach (var view in globalKeyListenerList)
            {
                if (view == keyboardFocus)
                    continue;
                view.KeyUp(key, false);
            }
        }
        /// <summary>
        /// A view that is already registered is not added again, so it receives each key only once.
        /// </summary>
        public virtual void RegisterGlobalKeyListener(IGFInteractiveView view)
        {
            if (!globalKeyListenerList.Contains(view))
            {
                globalKeyListenerList.Add(view);
            }
        }
        /// <summary>
        /// Removing a view that is not registered does nothing.
        /// </summary>
        public virtual void UnregisterGlobalKeyListener(IGFInteractiveView view)
        {
            globalKeyListenerList.Remove(view);
        }
        public virtual IGFInteractiveView GetCurrentKeyboardFocus()
        {
            return keyboardFocus;
        }
        #endregion

        #region text input event dispatch
        /// <summary>
        /// The body is empty, so text input is dropped unless a subclass overrides this.
        /// </summary>
        public virtual void InjectTextInput(string text)
        {

        }
        #endregion

        #region scroll wheel event dispatch
        /// <summary>
        /// The body is empty, so scroll input is dropped unless a subclass overrides this.
        /// </summary>
        public virtual void InjectScroll(double distance, GFDirection direction)
        {

        }
        #endregion

        #region UI Interface
        /// <summary>
        /// The main view container
        /// </summary>
        private IGFEntryView mainView = null;
        /// <summary>
        /// The setter moves the new view to GFPoint.Empty with rotation 0 and keeps its size. The
        /// Origin fill mode and the mapping methods read this rectangle.
        /// </summary>
        public virtual IGFEntryView MainView
        {
            get
            {
                return mainView;
            }
            set
            {
                mainView = value;
                if (mainView != null)
                {
                    mainView.Rect = new GFRect(GFPoint.Empty, mainView.Rect.Size, 0);
                }
            }
        }

        /// <summary>
        /// The drawing context
        /// </summary>
        private IGFDrawingContext drawingContext = null;
        public virtual IGFDrawingContext DrawingContext
        {
            get
            {
                return drawingContext;
            }
            set
            {
                drawingContext = value;
            }
        }

        public abstract IGFPlatformService PlatformService { get; }

        /// <summary>
        /// IsDrawing is true only while BeginDraw runs inside DispatchDraw, and IsUpdating only
        /// while BeginUpdate runs inside DispatchUpdate.
        /// </summary>
        public bool IsDrawing { get; private set; }
        public bool IsUpdating { get; private set; }

        /// <summary>
        /// Origin subtracts the main view's position with no scaling. Center places the view in the
        /// middle without scaling. Fit scales both axes equally so the whole view fits, leaving
        /// bars. Fill scales both axes equally so the screen is covered and the view is cropped.
        /// Stretch scales each axis separately.
        /// </summary>
        public enum ScreenFillType
        {
            Origin,
            Center,
            Fit,
            Fill,
            Stretch
        }

        /// <summary>
        /// Left unset, this defaults to Origin, the first enum member.
        /// </summary>
        public virtual ScreenFillType FillType { get; set; }
        #endregion

        #region life cycle
        public abstract void SetAppTitle(string title);

        /// <summary>
        /// Update the current time. Update() will be called later.
        /// </summary>
        public abstract void UpdateFrameTime();

        public abstract GFSize GetNativeScreenSize();


        /// <summary>
        /// Pointer-down and SetKeyboardFocus change this field, and key injection reads it.
        /// </summary>
        protected IGFInteractiveView keyboardFocus = null;

        /// <summary>
        /// Screen coordinates are mapped into main-view coordinates. The point is returned
        /// unchanged when there is no main view, no drawing context, or a context with zero width
        /// or height; that check also keeps the divisions below from dividing by zero. This must
        /// stay the inverse of UnfixPointerPosition and match the transforms in DispatchDraw.
        /// </summary>
        public GFPoint FixPointerPosition(GFPoint p)
        {
            var mainView = MainView;
            var dc = DrawingContext;
            if (mainView != null && dc != null && dc.Size.Width != 0 && dc.Size.Height != 0)
            {                
                switch (FillType)
                {
                    case ScreenFillType.Center:
                        // For example, an 800x600 view on a 1000x700 screen gives offsets (100,
                        // 50), which are removed from the point.
                        var offsetX = (dc.Size.Width - mainView.Rect.Width) / 2;
                        var offsetY = (dc.Size.Height - mainView.Rect.Height) / 2;
                        return p.CalcOffset(-offsetX, -offsetY);
                    case ScreenFillType.Fit:
                    case ScreenFillType.Fill:
                        var xFactor = mainView.Rect.Width / dc.Size.Width;
                        var yFactor = mainView.Rect.Height / dc.Size.Height;
                        // A factor is the number of view units per screen pixel. For example, with
                        // an 800x600 view on a 1600x900 screen, xFactor is 0.5 and yFactor about
                        // 0.667. Fit takes 0.667, which gives a 1200x900 area with 200-pixel bars,
                        // so screen (200, 0) maps to (0, 0) and (1400, 900) maps to (800, 600).
                        // Fill takes 0.5, which gives 1600x1200 with 150 pixels cropped at top and
                        // bottom, so screen (0, 0) maps to (0, 75).
                        var factor = FillType == ScreenFillType.Fit ? Math.Max(xFactor, yFactor) : Math.Min(xFactor, yFactor);
                        var trueWidth = mainView.Rect.Width / factor;
                        var trueHeight = mainView.Rect.Height / factor;
                        return new GFPoint((p.X - (dc.Size.Width - trueWidth) / 2) * factor
                            , (p.Y - (dc.Size.Height - trueHeight) / 2) * factor);
                    case ScreenFillType.Stretch:
                        var xrate = mainView.Rect.Width / dc.Size.Width;
                        var yrate = mainView.Rect.Height / dc.Size.Height;
                        // Each axis is scaled by its own ratio; for example, an 800x600 view on
                        // 1600x900 multiplies x by 0.5 and y by about 0.667.
                        return new GFPoint(p.X * xrate, p.Y * yrate);
                    case ScreenFillType.Origin:
                        return new GFPoint(p.X - mainView.Rect.X, p.Y - mainView.Rect.Y);
                    default:
                        break;
                }
            }
            return p;
        }

        /// <summary>
        /// This undoes FixPointerPosition case by case, turning main-view coordinates back into
        /// screen coordinates. DispatchUpdate needs it because InjectPointerMove maps its input
        /// again. In the Fit example, view (0, 0) returns to screen (200, 0).
        /// </summary>
        public GFPoint UnfixPointerPosition(GFPoint p)
        {
            var mainView = MainView;
            var dc = DrawingContext;
            if (mainView != null && dc != null && dc.Size.Width != 0 && dc.Size.Height != 0)
            {                
                switch (FillType)
                {
                    case ScreenFillType.Center:
                        var offsetX = (dc.Size.Width - mainView.Rect.Width) / 2;
                        var offsetY = (dc.Size.Height - mainView.Rect.Height) / 2;
                        return p.CalcOffset(offsetX, offsetY);
                    case ScreenFillType.Fit:
                    case ScreenFillType.Fill:
                        var xFactor = mainView.Rect.Width / dc.Size.Width;
                        var yFactor = mainView.Rect.Height / dc.Size.Height;
                        var factor = FillType == ScreenFillType.Fit ? Math.Max(xFactor, yFactor) : Math.Min(xFactor, yFactor);
                        var trueWidth = mainView.Rect.Width / factor;
                        var trueHeight = mainView.Rect.Height / factor;
                        return new GFPoint(p.X / factor + (dc.Size.Width - trueWidth) / 2
                            , p.Y / factor + (dc.Size.Height - trueHeight) / 2);
                    case ScreenFillType.Stretch:
                        var xrate = mainView.Rect.Width / dc.Size.Width;
                        var yrate = mainView.Rect.Height / dc.Size.Height;
                        return new GFPoint(p.X / xrate, p.Y / yrate);
                    case ScreenFillType.Origin:
                        return new GFPoint(p.X + mainView.Rect.X, p.Y + mainView.Rect.Y);
                    default:
                        break;
                }
            }
            return p;
        }

        /// <summary>
        /// Sets the keyboard focus. If focus is not null and focus.CanKeyboardFocus is false then does nothing.
        /// </summary>
        /// <param name="focus"></param>
        public virtual void SetKeyboardFocus(IGFInteractiveView focus)
        {
            // A null or non-focusable target leaves the focus unchanged, so this method cannot
            // clear the focus. Only KeyboardFocusOut on the previous view is called here.
            if (keyboardFocus != focus
                && focus != null
                && focus.CanKeyboardFocus)
            {
                if (keyboardFocus != null)
                {
                    keyboardFocus.KeyboardFocusOut();
                }
                keyboardFocus = focus;
            }
        }

        public virtual void DispatchDraw()
        {
            var mainView = MainView;
            var dc = DrawingContext;
            // The alpha blend mode is set whenever a context exists, even if nothing is drawn
            // afterwards.
            if (dc != null)
                dc.BlendMode = DCBlendMode.Alpha;

            // This counts the transforms pushed, so PopTransform removes exactly those and leaves
            // the context's stack as it found it.
            var pushCount = 0;
            
            if (mainView != null && dc != null && dc.Size.Width != 0 && dc.Size.Height != 0)
            {
                switch(FillType)
                {
                    case ScreenFillType.Center:
                        var offsetX = (dc.Size.Width - mainView.Rect.Width) / 2;
                        var offsetY = (dc.Size.Height - mainView.Rect.Height) / 2;
                        dc.PushTransform(GFTransform.CreateTranslate(offsetX, offsetY));
                        pushCount++;
                        break;
                    case ScreenFillType.Fit:
                    case ScreenFillType.Fill:
                        var xFactor = mainView.Rect.Width / dc.Size.Width;
                        var yFactor = mainView.Rect.Height / dc.Size.Height;
                        var factor = FillType == ScreenFillType.Fit ? Math.Max(xFactor, yFactor) : Math.Min(xFactor, yFactor);
                        var trueWidth = mainView.Rect.Width / factor;
                        var trueHeight = mainView.Rect.Height / factor;
                        var trueRect = new GFRect((dc.Size.Width - trueWidth) / 2, (dc.Size.Height - trueHeight) / 2, trueWidth, trueHeight);
                        // This is the drawing counterpart of the Fit and Fill mapping: a uniform
                        // 1/factor scale plus a translation, given in main-view units as the bar
                        // offset times factor.
                        dc.PushTransform(GFTransform.CreateScale(1/factor, 1/factor));
                        pushCount++;
                        dc.PushTransform(GFTransform.CreateTranslate(trueRect.X * factor, trueRect.Y * factor));
                        pushCount++;
                        break;
                    case ScreenFillType.Stretch:
                        var xrate = mainView.Rect.Width / dc.Size.Width;
                        var yrate = mainView.Rect.Height / dc.Size.Height;
                        dc.PushTransform(GFTransform.CreateScale(1/xrate, 1/yrate));
                        pushCount++;
                        break;
                    default:
                        break;
                }
                IsDrawing = true;
                ServiceImplementations.BeginDraw(mainView, dc, true);
                IsDrawing = false;
                // In Origin mode, and for any other unhandled mode, nothing was pushed, so zero
                // transforms are popped.
                dc.PopTransform(pushCount);
            }
        }

        /// <summary>
        /// Dispatch an Update event to the main view.
        /// </summary>
        /// <param name="deltaTimeMs">elapsed time in milliseconds</param>
        public virtual void DispatchUpdate(double deltaTimeMs)
        {
            // The flag is cleared first so that only UpdatePointerFocus calls made during this
            // update pass trigger the refresh below.
            needUpdatePointer = false;
            IsUpdating = true;
            ServiceImplementations.BeginUpdate(MainView, deltaTimeMs);
            IsUpdating = false;
            // Every pointer is re-injected as a move at its stored position, so hover focus, enter
            // and leave follow views that moved or changed under a still pointer. Each id already
            // exists, so UpdateOrCreatePointer only updates it and pointerList is not modified
            // during the loop. The move also makes LastPos equal to CurrentPos.
            if (needUpdatePointer)
            {
                needUpdatePointer = false;
                foreach (var pinfo in pointerList)
                {
                    InjectPointerMove(pinfo.PointerInfo.Id, UnfixPointerPosition(pinfo.PointerInfo.CurrentPos), pinfo.PointerInfo.Type);
                }
            }
        }
        #endregion
    }
}
