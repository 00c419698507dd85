/*
 * A view that draws into its own render target. It maps the incoming rectangle into that target,
 * then renders.
 */
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.ExternalServices;

namespace WELRANIA.GF.InternalServices
{
    /// <summary>
    /// 自定义渲染目标接口。
    /// 实现该接口的视图不会被画到原始的上下文中，而是画在自己指定的上下文中，最后再于原始上下文上绘制自己的渲染目标。
    /// 可以在该接口的所有的实现类中增加状态，每一帧会有变化的状态需要URGENT。
    /// 每一帧chrild  undo会只被调用一次（如果有），经过RectToRenderTarget时的Rect和Draw方法的Rect是一样的。
    /// </summary>
    public interface IGFRenderTarget
    {
        /// <summary>
        /// Maps a rectangle given in the caller's space into the render target's space.
        /// </summary>
        GFRect RectToRenderTarget(GFRect rect);
        void Render(IGFDrawingContext dc);
    }
}
