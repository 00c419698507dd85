using System;

namespace WELRANIA.GF.ExternalServices
{
    /// <summary>
    /// 图像接口，提供渲染引擎所需的图像信息
    /// </summary>
    public interface IGFImage : IDisposable
    {
        /// <summary>
        /// 平台相关的数据
        /// </summary>
        object PlatformImageData { get; }


        /// <summary>
        /// 图片宽度
        /// </summary>
        int Width { get; }

        /// <summary>
        /// 图片高度
        /// </summary>
        int Height { get; }

        /// <summary>
        /// 是否可以保存在内存中
        /// </summary>
        bool CanKeepInApp { get; }
    }
}
