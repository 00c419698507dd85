/*
 * Central host services for the GF view system. It reports whether drawing or updating is in
 * progress and gives access to platform services and the main view. It also tracks active
 * pointers, keyboard focus and global key listeners. Pointer lookups return PointerInfo values,
 * which are structs. So a caller gets a copy of the pointer's state and cannot change the host's
 * record through it.
 */
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.ExternalServices;
using System.Collections.Generic;

namespace WELRANIA.GF.InternalServices
{
    public interface IGFServiceHost
    {
        bool IsDrawing { get; }

        bool IsUpdating { get; }

        IGFPlatformService PlatformService { get; }

        IGFEntryView MainView { get; set; }

        /// <summary>
        /// The nullable return lets a missing pointer come back as null rather than a default
        /// struct.
        /// </summary>
        PointerInfo? GetPointerInfo(int id);

        IList<PointerInfo> GetAllActivePointers();

        /// <summary>
        /// Narrows the active pointers to those belonging to the given view.
        /// </summary>
        IList<PointerInfo> GetAllActivePointersForView(IGFInteractiveView view);

        void UpdatePointerFocus();

        /// <summary>
        /// Adjusts a pointer position; UnfixPointerPosition maps in the opposite direction.
        /// </summary>
        GFPoint FixPointerPosition(GFPoint p);

        GFPoint UnfixPointerPosition(GFPoint p);

        /// <summary>
        /// 注册一个全局按键监听器
        /// </summary>
        void RegisterGlobalKeyListener(IGFInteractiveView view);

        /// <summary>
        /// 删除一个全局按键监听器
        /// </summary>
        void UnregisterGlobalKeyListener(IGFInteractiveView view);

        /// <summary>
        /// 获取现在焦点视图
        /// </summary>
        /// <returns>无焦点视图返回null</returns>
        IGFInteractiveView GetCurrentKeyboardFocus();

        /// <summary>
        /// 设置程序标题。
        /// </summary>
        void SetAppTitle(string title);

        /// <summary>
        /// 更新帧时间
        /// 窗体Paint过程中记录
        /// </summary>
        void UpdateFrameTime();

        /// <summary>
        /// 获取屏幕大小。
        /// </summary>
        GFSize GetNativeScreenSize();

        /// <summary>
        /// 根据手机端的强制设置，可能没有焦点
        /// </summary>
        void SetKeyboardFocus(IGFInteractiveView focus);
    }
}
