/*
 * A view that performs its own hit testing. It returns the interactive subview under a point, and
 * the search is limited by a depth value.
 */
using WELRANIA.GF.DataTypes;

namespace WELRANIA.GF.InternalServices
{
    public interface IGFCustomHitView : IGFInteractiveView, IGFView, IGFObject
    {
        /// <summary>
        /// 点p是(X, Y)
        /// 点0对应视图左上角
        /// 尽量使用非分配的方法，你不需要维护IGFRoot中的任何状态（当然你可以这样做）
        /// </summary>
        /// <returns>所在的不可见子视图，没有命中则为null（GFDummyIneractiveView）</returns>
        IGFInteractiveView HitView(GFPoint p, int maxDepth);
    }
}
