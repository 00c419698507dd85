namespace WELRANIA.GF.ExternalServices
{
    /// <summary>
    /// 文件IO模块访问模式。
    /// 如果目录未获得写入权限，使用写入模式打开文件则返回null。
    /// </summary>
    public enum IOAccessMode
    {
        /// <summary>
        /// 指定对文件的只读访问。 如果 FileMode 设置为 Truncate 或者 Append，则不能指定此属性
        /// </summary>
        Read = 0,

        /// <summary>
        /// 指定对文件的只写访问 如果指定附加文件模式，那么这表示 Append，否则表示 ReadWrite
        /// </summary>
        Write = 1,

        /// <summary>
        /// 指定对文件的读访问和写访问
        /// </summary>
        ReadWrite = 2,

        /// <summary>
        /// 指定以只写方式对文件的访问。 此访问模式等效于 Write，并同时应用附加文件模式
        /// </summary>
        Append = 0 + 1 + 2
    }
}
