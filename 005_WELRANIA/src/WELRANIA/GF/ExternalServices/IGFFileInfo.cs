/*
 * A file or directory entry, given as a storage location plus a path, with a flag saying which
 * kind it is.
 */
namespace WELRANIA.GF.ExternalServices
{
    public interface IGFFileInfo
    {
        StorageLocation Location { get; }
        string Path { get; }

        /// <summary>
        /// 文件名。根目录或无文件名时为null
        /// </summary>
        string FileName { get; }

        bool IsDirectory { get; }
    }
}
