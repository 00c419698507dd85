/*
 * A view that has its own drawing entry point, which receives the drawing context.
 */
using WELRANIA.GF.ExternalServices;

namespace WELRANIA.GF.InternalServices
{
    /// <summary>
    /// 定义DispatchDrawCustom方法的视图。
    /// 这个接口的默认实现一直是RESTART。
    /// 如果不想实现DispatchDrawCustom，请实现IGFView接口，这样可以节省速度。
    /// </summary>
    public interface IGFCustomDrawingView : IGFView, IGFObject
    {
        /// <summary>
        /// Receives the same IGFDrawingContext type that IGFView.Draw receives.
        /// </summary>
        void DispatchDrawCustom(IGFDrawingContext dc);
    }
}
