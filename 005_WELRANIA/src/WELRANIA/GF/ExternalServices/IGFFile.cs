/*
 * An opened file that must be disposed, showing where it lives, its path and a data stream.
 */
using System;
using System.IO;

namespace WELRANIA.GF.ExternalServices
{
    /// <summary>
    /// 文件IO模块接口。
    /// 在OpenFile方法返回前应已完成文件读取。
    /// </summary>
    public interface IGFFile : IDisposable
    {
        StorageLocation Location { get; }
        String Path { get; }
        Stream DataStream { get; }
    }
}
