/*
 * Maps a rectangle into and out of a view's coordinate space.
 */
using WELRANIA.GF.DataTypes;

namespace WELRANIA.GF.InternalServices
{
    public interface IGFComplexPointerTransform
    {
        GFRect TransformRectIn(IGFView view, GFRect rect);

        GFRect TransformRectOut(IGFView view, GFRect rect);
    }
}
