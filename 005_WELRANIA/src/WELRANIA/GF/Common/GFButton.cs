/*
 * A push button that keeps one integer state: 0 is idle, 1 means the pointer is over it, 2 means
 * pressed, and 3 means disabled. The pointer overrides move between these states and raise
 * ButtonDown, ButtonUp and Clicked. Disabled freezes the state at 3 and suppresses those events.
 * Draw passes the current state either to CustomDrawingCallback or to ImageGetter, which picks the
 * image for that state.
 */
namespace WELRANIA.GF.Common {
    using System;
    using System.Linq;
    using WELRANIA.GF.DataTypes;
    using WELRANIA.GF.InternalServices;
    using WELRANIA.GF.ExternalServices;
    using WELRANIA.Utils;

    public class GFButton : GFExtendedInteractiveView {

        public bool DrawCenter { get; set; }
        /// <summary>
        /// Setting this to false always resets to idle (0), even while the pointer is over the
        /// button.
        /// </summary>
        public bool Disabled { get { return state == 3; } set { state = value ? 3 : 0; } }
        public IImageGetter ImageGetter { get; set; }
        public Action<IGFDrawingContext, int> CustomDrawingCallback { get; set; }

        public event EventHandler ButtonDown;
        public event EventHandler ButtonUp;
        public event EventHandler Clicked;

        public void SetImages (IGFImage [] images, bool useFirstImageAsFallback = false) {
            ImageGetter = new DefaultImageGetter (images, useFirstImageAsFallback);
        }

        /// <summary>
        /// The state is shared by the pointer handlers and by Draw, which forwards it to the
        /// callback or the image getter.
        /// </summary>
        int state = 0;

        protected override void SPEnter (int id, GFPoint p, GFDirection direction) {
            if (state == 3) {
            } else state = 1;
        }

        protected override bool SPDown (int id, GFPoint p) {
            if (state == 3) {
                return true;
            }
            state = 2;
            if (ButtonDown != null) {
                ButtonDown (this, EventArgs.Empty);
            }
            return true;
        }

        protected override void SPUp (int id, GFPoint p, GFPoint pLast, GFPoint pStart) {
            if (state == 3) {
            } else {
                // A release counts as a click only if it happens inside the view's own rectangle.
                // Releasing outside returns the button to idle with no Clicked event, but ButtonUp
                // still fires.
                if (this.GetViewOriginalRect ().ContainsPointInside (p)) {
                    if (Clicked != null) {
                        Clicked (this, EventArgs.Empty);
                    }
                    // After a click the pointer is still over the button, so the state goes back
                    // to hover (1) rather than idle.
                    state = 1;
                } else {
                    state = 0;
                }
                if (ButtonUp != null) {
                    ButtonUp (this, EventArgs.Empty);
                }
            }
        }

        protected override void SPLeave (int id, GFPoint p, GFDirection direction) {
            if (state == 3) {
            } else state = 0;
        }

        public override void Draw (IGFDrawingContext dc) {
            base.Draw (dc);
            if (CustomDrawingCallback != null) {
                CustomDrawingCallback.Invoke (dc, state);
                // A custom callback replaces image drawing completely, so ImageGetter is ignored
                // while one is set.
                return;
            }
            var image = ImageGetter?.GetImage (state);
            if (image != null) {
                if (DrawCenter) {
                    dc.DrawImageCenter (this, image, this.GetViewOriginalRect (), GFColor.White);
                } else {
                    dc.DrawImage (this, image, this.GetViewOriginalRect (), GFColor.White);
                }
            }
        }

        public interface IImageGetter {
            IGFImage GetImage (int state);
        }

        /// <summary>
        /// Maps state 0–3 directly to images[state]. At most four images are copied; extra entries
        /// are ignored and missing ones stay null.
        /// </summary>
        public class DefaultImageGetter : IImageGetter {

            bool useFirstImageAsFallback = false;
            IGFImage [] images = new IGFImage [4];

            public DefaultImageGetter (IGFImage [] images, bool useFirstImageAsFallback = false) {
                for (int i = 0; i < Math.Min (this.images.Length, images.Length); i++) {
                    this.images [i] = images [i];
                }
                this.useFirstImageAsFallback = useFirstImageAsFallback;
            }

            public IGFImage GetImage (int state) {
                if (state < 0 || state > 3) {
                    return null;
                }
                // With the fallback enabled, a state that has no image of its own shows image 0
                // instead of nothing.
                if (useFirstImageAsFallback && images [state] == null) {
                    state = 0;
                }
                return images [state];
            }
        }

        public GFButton (GFRoot root) : base (root, true) {
        }
    }

}
