/*
 * A drawing context that adds three shader effects. Listing IGFTransformable and IGFImageCreator
 * again adds nothing, because IGFDrawingContext already inherits both.
 */
using WELRANIA.GF.InternalServices;

namespace WELRANIA.GF.ExternalServices
{
    public interface IGFShaderSupportedDrawingContext : IGFDrawingContext, IGFTransformable, IGFImageCreator
    {
        void SEApplyCircularProgressbar(double progress, double startAngle, double direction);

        void SEApplyRangeMask(double range);

        void SEClear();
    }
}
