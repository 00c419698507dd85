using WELRANIA.GF.DataTypes;
using WELRANIA.GF.ExternalServices;

namespace WELRANIA.GF.InternalServices
{
    /// <summary>
    /// 应用程序的主视图。
    /// 这个视图是唯一受到平台主循环驱动的视图，其他视图都会受到属性驱动。
    /// </summary>
    public interface IGFEntryView : IGFInteractiveView, IGFView, IGFObject
    {
        /// <summary>
        /// 运行视图
        /// </summary>
        /// <param name="args">主程序参数</param>
        void Run(string[] args);

        /// <summary>
        /// These are platform lifecycle hooks. Because only the entry view is driven by the main
        /// loop, other views learn of a pause only through it.
        /// </summary>
        void Pause();

        void Resume();

        /// <summary>
        /// 获取初次启动应用程序时使用的窗体大小
        /// </summary>
        GFSize PreferredStartupWindowSize { get; }

        GFColor FrameBackgroundColor { get; }

        /// <summary>
        /// 屏幕大小已经发生改变。
        /// 一定要调用自己”充满屏幕“的容器的ScreenSizeChanged方法，否则还是原来的渲染大小。
        /// 如果有需要，不保留原有宽高比例以适应屏幕宽高也可以。
        /// 最后要调用这个接口的ScreenSizeChanged方法。
        /// </summary>
        void ScreenSizeChanged(GFSize newSize);
    }
}
