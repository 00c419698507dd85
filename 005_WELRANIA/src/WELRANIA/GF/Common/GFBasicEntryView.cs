/*
 * A base entry view whose lifecycle hooks do nothing, so a subclass overrides only the ones it
 * needs. The constructor sizes the view from PreferredStartupWindowSize, which is 1280×720 unless
 * overridden.
 */
namespace WELRANIA.GF.Common {
    using WELRANIA.GF.DataTypes;
    using WELRANIA.GF.InternalServices;
    using WELRANIA.GF.ExternalServices;
    using WELRANIA.Utils;

    public class GFBasicEntryView : GFInteractiveView, IGFEntryView {

        public virtual void Run (string[] args) {
        }

        public virtual void Pause () {
        }

        public virtual void Resume () {
        }

        public virtual GFSize PreferredStartupWindowSize { get { return new GFSize (1280, 720); } }

        public virtual GFColor FrameBackgroundColor { get { return GFColor.White; } }

        public virtual void ScreenSizeChanged (GFSize newSize) {
        }

        public GFBasicEntryView (GFRoot root) : base (root) {
            // This is a virtual call made from the base constructor, so an override runs before
            // the subclass constructor body and cannot rely on fields that body sets.
            Size = PreferredStartupWindowSize;
        }

    }

}
