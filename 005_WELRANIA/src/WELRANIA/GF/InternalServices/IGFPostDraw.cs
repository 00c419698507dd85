/*
 * A view hook that receives the drawing context in an extra drawing pass.
 */
using WELRANIA.GF.ExternalServices;

namespace WELRANIA.GF.InternalServices
{
    public interface IGFPostDraw : IGFView, IGFObject
    {
        void PostDraw(IGFDrawingContext dc);
    }
}
