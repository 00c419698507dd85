/*
 * Base class for views that take pointer, scroll and keyboard input, where each handler is a
 * virtual default that derived views override. By default a view is hit when the point lies in its
 * visible rect. The down and move handlers return true, while pick-up and scroll return false.
 * Keyboard focus is allowed, and the focus, key and text callbacks do nothing.
 */
using WELRANIA.GF.InternalServices;
using WELRANIA.GF.DataTypes;
using WELRANIA.Utils.Serialization;
using WELRANIA.GF.ExternalServices;

namespace WELRANIA.GF
{
    [WELRANIASerializable]
    public class GFInteractiveView : GFView, IGFInteractiveView
    {
        public virtual bool PointerHitTest(GFPoint p)
        {
            // Only the visible rect from GetViewVisibleRect is tested, so overriding that method
            // also changes hit testing.
            return this.GetViewVisibleRect().ContainsPointInside(p);
        }

        public virtual bool PointerDownInside(int id, GFPoint pClient, IGFInteractiveView client)
        {
            return true;
        }

        public virtual bool PointerDown(int id, GFPoint p)
        {
            return true;
        }

        public virtual bool PointerMove(int id, GFPoint p, GFPoint pLast, GFPoint pStart, GFDirection direction)
        {
            return true;
        }

        public virtual void PointerUp(int id, GFPoint p, GFPoint pLast, GFPoint pStart)
        {
        }

        public virtual void PointerHoverMove(int id, GFPoint p, GFPoint pLast, GFPoint pStart, GFDirection direction)
        {
        }

        public virtual void PointerEnter(int id, GFPoint p, GFDirection direction)
        {
        }

        public virtual void PointerLeave(int id, GFPoint p, GFDirection direction)
        {
        }

        /// <summary>
        /// Unlike PointerDown and PointerMove, this defaults to false, so a plain view reports no
        /// pick-up until a subclass overrides it.
        /// </summary>
        public virtual bool PointerPickUp(int id, GFPoint p, GFDirection direction)
        {
            return false;
        }

        /// <summary>
        /// Defaults to false, so scrolling is not reported as handled unless a subclass overrides
        /// this.
        /// </summary>
        public virtual bool Scroll(double distance, GFDirection direction)
        {
            return false;
        }

        /// <summary>
        /// Every interactive view accepts keyboard focus unless a subclass overrides this to return
        /// false.
        /// </summary>
        public virtual bool CanKeyboardFocus { get { return true; } }

        public virtual void KeyboardFocusIn()
        {
        }

        public virtual void KeyDown(GFKey key, bool hasFocus)
        {
        }

        public virtual void KeyUp(GFKey key, bool hasFocus)
        {
        }

        public virtual void KeyboardFocusOut()
        {
        }

        public virtual void TextInput(string text)
        {

        }

        public GFInteractiveView(GFRoot root) : base(root)
        {
        }

        protected GFInteractiveView() : base()
        {
        }
    }
}
