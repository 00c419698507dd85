using System;

namespace WELRANIA.GF.ExternalServices
{
    /// <summary>
    /// 音频接口，提供渲染引擎所需的音频信息
    /// </summary>
    public interface IGFMusic : IDisposable
    {
        /// <summary>
        /// 平台相关的数据
        /// </summary>
        object PlatformMusicData { get; }
    }
}
