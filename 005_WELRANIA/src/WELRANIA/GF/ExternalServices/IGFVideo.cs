using System;

namespace WELRANIA.GF.ExternalServices
{
    /// <summary>
    /// 视频接口，提供渲染引擎所需的视频信息
    /// </summary>
    public interface IGFVideo : IDisposable
    {
        /// <summary>
        /// 平台相关的数据
        /// </summary>
        object PlatformVideoData { get; }

        /// <summary>
        /// This interface raises no events. Poll IsPlaying and IsEnded after Play or Stop to follow
        /// playback.
        /// </summary>
        void Play();

        void Stop();

        /// <summary>
        /// 获取当前是否正在播放
        /// </summary>
        bool IsPlaying { get; }

        /// <summary>
        /// 获取当前是否播放结束
        /// </summary>
        bool IsEnded { get; }

        /// <summary>
        /// 获取当前帧的图像
        /// </summary>
        IGFImage GetCurrentFrame();
    }
}
