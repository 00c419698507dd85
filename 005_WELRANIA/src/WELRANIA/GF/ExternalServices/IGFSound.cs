using System;

namespace WELRANIA.GF.ExternalServices
{
    /// <summary>
    /// 音效接口，提供渲染引擎所需的音效信息
    /// </summary>
    public interface IGFSound : IDisposable
    {
        /// <summary>
        /// 平台相关的数据
        /// </summary>
        object PlatformSoundData { get; }
    }
}
