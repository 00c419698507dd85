using System;
using System.Collections.Generic;

namespace WELRANIA.GF.ExternalServices
{
    /// <summary>
    /// 文件IO模块接口。
    /// 本接口内的传入路径参数，仅支持传入相对路径，不支持绝对路径或者操作父目录（上级目录）资源。
    /// </summary>
    public interface IGFIOHost
    {
        /// <summary>
        /// 请求用户选择一个文件。使用OpenFile(IGFFileInfo file, IOAccessMode accessMode)方法打开结果文件。
        /// 选择文件后请求执行指定回调方法（可能在其他线程）。如用户取消选择操作则传入null作为参数。
        /// 用户选择的文件对于GF后续权限是只读的，后续不能对其进行写/修改操作。
        /// </summary>
        /// <param name="ext">扩展名（带点号）如 .psd</param>
        void PickFile(string ext, Action<IGFFile> callback);

        /// <summary>
        /// 请求用户选择一个文件夹。
        /// 用户选择的文件夹所在目录对GF后续权限是读写的，后续可以对等级（包含其下任意等级）的所有文件或者目录进行新建/删除/修改等操作。
        /// 选择文件夹后请求执行指定回调方法（可能在其他线程）。如用户取消选择操作则传入null作为参数。
        /// </summary>
        void PickDirectory(Action<IGFFileInfo> callback);

        /// <summary>
        /// location - RW, Assets, Data, Cache,
        /// path - string.IsNullOrEmpty ? "" : path
        /// </summary>
        bool CheckFileExists(StorageLocation location, string path);

        /// <summary>
        /// directory - RW, Assets, Data, Cache,
        /// pathRelatedToDirectory - string.IsNullOrEmpty ? "" : path
        /// </summary>
        bool CheckFileExists(IGFFileInfo directory, string pathRelatedToDirectory);

        /// <summary>
        /// file - RR, RW, Assets, Data, Cache,
        /// </summary>
        bool CheckFileOrDirectoryExists(IGFFileInfo fileInfo);

        /// <summary>
        /// location - RW, Assets, Data, Cache,
        /// path - string.IsNullOrEmpty ? "" : path
        /// </summary>
        bool CheckDirectoryExists(StorageLocation location, string path);

        /// <summary>
        /// directory - RR, RW, Assets, Data, Cache,
        /// pathRelatedToDirectory - string.IsNullOrEmpty ? "" : path
        /// </summary>
        bool CheckDirectoryExists(IGFFileInfo directory, string pathRelatedToDirectory);

        /// <summary>
        /// location - RW, Assets, Data, Cache,
        /// path - string.IsNullOrEmpty ? "" : path
        /// </summary>
        IGFFile OpenFile(StorageLocation location, string path, IOAccessMode mode);

        /// <summary>
        /// file - RR, RW, Assets, Data, Cache,
        /// </summary>
        IGFFile OpenFile(IGFFileInfo file, IOAccessMode mode);

        /// <summary>
        /// directory - RR, RW, Assets, Data, Cache,
        /// pathRelatedToDirectory - string.IsNullOrEmpty ? "" : path
        /// </summary>
        IGFFile OpenFile(IGFFileInfo directory, string pathRelatedToDirectory, IOAccessMode mode);

        /// <summary>
        /// location - RW, Data, Cache
        /// path - string.IsNullOrEmpty ? "" : path
        /// </summary>
        IGFFileInfo GetDirectoryByPath(StorageLocation location, string path, bool createNewIfNotExists);

        /// <summary>
        /// Delete file or directory for specific location and path.
        /// location - RW, Data, Cache,
        /// path - string.IsNullOrEmpty ? "" : path
        /// </summary>
        bool DeleteFileOrDirectory(StorageLocation location, string path);

        /// <summary>
        /// Delete file or directory for specific directory and path.
        /// directory - RW, Data, Cache,
        /// pathRelatedToDirectory - string.IsNullOrEmpty ? "" : path
        /// </summary>
        bool DeleteFileOrDirectory(IGFFileInfo directory, string pathRelatedToDirectory);

        /// <summary>
        /// directory or file - RW, Data, Cache,
        /// </summary>
        bool DeleteFileOrDirectory(IGFFileInfo fileInfo);

        /// <summary>
        /// Move/Rename a file or directory.
        /// If dstLocation/dstPath is existing directory then rename srcDirectory/srcRelativePath,
        /// else if srcDirectory/srcRelativePath is a file then rename this file,
        /// else rename an existing directory srcDirectory/srcRelativePath. (May fail if this directory is not empty).
        /// location - RW, Data, Cache,
        /// srcPath - string.IsNullOrEmpty ? "" : path
        /// dstPath - string.IsNullOrEmpty ? "" : path
        /// </summary>
        bool MoveFileOrDirectory(StorageLocation location, string srcPath, string dstPath);

        /// <summary>
        /// Move/Rename a file or directory.
        /// If dstLocation/dstPath is existing directory then rename srcDirectory/srcRelativePath,
        /// else if srcDirectory/srcRelativePath is a file then rename this file,
        /// else rename an existing directory srcDirectory/srcRelativePath. (May fail if this directory is not empty).
        /// directory - RW, Data, Cache,
        /// srcRelativePath,dstRelativePath - string.IsNullOrEmpty ? "" : path
        /// </summary>
        bool MoveFileOrDirectory(IGFFileInfo directory, string srcRelativePath, string dstRelativePath);

        /// <summary>
        /// Move/Rename a file or directory.
        /// If dstLocation/dstPath is existing directory then rename srcDirectory/srcRelativePath,
        /// else if srcDirectory/srcRelativePath is a file then rename this file,
        /// else rename an existing directory srcDirectory/srcRelativePath. (May fail if this directory is not empty).
        /// srcLocation,dstLocation - RW, Data, Cache,
        /// srcPath - string.IsNullOrEmpty ? "" : path
        /// dstPath - string.IsNullOrEmpty ? "" : path
        /// </summary>
        bool MoveFileOrDirectory(StorageLocation srcLocation, string srcPath, StorageLocation dstLocation, string dstPath);

        /// <summary>
        /// Move/Rename a file or directory.
        /// If dstLocation/dstPath is existing directory then rename srcDirectory/srcRelativePath,
        /// else if srcDirectory/srcRelativePath is a file then rename this file,
        /// else rename an existing directory srcDirectory/srcRelativePath. (May fail if this directory is not empty).
        /// srcDirectory,dstDirectory - RW, Data, Cache,
        /// srcRelativePath,dstRelativePath - string.IsNullOrEmpty ? "" : path
        /// </summary>
        bool MoveFileOrDirectory(IGFFileInfo srcDirectory, string srcRelativePath, IGFFileInfo dstDirectory, string dstRelativePath);

        /// <summary>
        /// Get files in specific directory.
        /// location - RW, Data, Cache,
        /// path - string.IsNullOrEmpty ? "" : path
        /// </summary>
        IList<IGFFileInfo> GetFilesInDirectory(StorageLocation location, string path);

        /// <summary>
        /// Get files in specific directory.
        /// directory - RR, RW, Assets, Data, Cache,
        /// </summary>
        IList<IGFFileInfo> GetFilesInDirectory(IGFFileInfo directory);
    }
}
