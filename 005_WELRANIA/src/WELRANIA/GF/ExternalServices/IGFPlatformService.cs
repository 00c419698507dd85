using WELRANIA.GF.InternalServices;
using System;
using System.IO;

namespace WELRANIA.GF.ExternalServices
{
    /// <summary>
    /// InvokeOnMainThread runs the action on the main thread, while BeginInvokeOnMainThread does so
    /// asynchronously. Only the first lets the caller assume the action has finished when the call
    /// returns. PickFile and PickDirectory on IOHost may call back on another thread, so they can
    /// use these to get back to the main thread.
    /// </summary>
    public interface IGFPlatformService
    {
        IGFResourceLoader ResourceLoader { get; }

        IGFIOHost IOHost { get; }

        /// <summary>
        /// 全屏模式
        /// </summary>
        bool FullScreenMode { get; set; }

        /// <summary>
        /// 用户输入文本信息
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="description">描述</param>
        /// <param name="defaultValue">默认值</param>
        /// <param name="isPassword">是否以密码格式显示</param>
        /// <param name="callback">回调</param>
        void InputStringAsync(IGFObject focus, string title, string description, string defaultValue, bool isPassword, Action<bool, string> callback);

        /// <summary>
        /// 退出
        /// </summary>
        void Exit();

        /// <summary>
        /// 在主线程上执行传入的方法。
        /// </summary>
        void InvokeOnMainThread(Action act);

        /// <summary>
        /// 异步地在主线程上执行传入的方法。
        /// </summary>
        void BeginInvokeOnMainThread(Action act);

        bool LoadCustomFont(string fontNameToUse, Stream fontDataStream);
    }
}
