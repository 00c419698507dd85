/*
 * Defines a manifest file entry, plus a download variant that adds a temporary file path and
 * builds the remote address from a base URL and Link.
 */
namespace net.draleto.HUpdate
{
	public class FileItem
	{
		/// <summary>
		/// Hash比较的精度尚不确定. 使用前一定要比较Hash是否为空.
		/// </summary>
		public string RelativePath { get; set; }

		public string Hash { get; set; }

		public string Link { get; set; }

		public string InheritedFrom { get; internal set; }
	}
	internal class DownloadedFileItem : FileItem
	{
		public string TempFilePath { get; set; }
		public string RemoteFileUrl(string url)
		{
			return WELRANIA.AutoUpdater.UpdateChecker.FixUrl(url) + "/" + Link;
		}
		public DownloadedFileItem()
		{

		}
		public DownloadedFileItem(FileItem ori)
		{
			Hash = ori.Hash;
			Link = ori.Link;
			RelativePath = ori.RelativePath;
			// InheritedFrom is not copied and stays null.
			TempFilePath = null;
		}
	}
}
