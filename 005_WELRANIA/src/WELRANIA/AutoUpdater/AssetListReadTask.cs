/*
 * Defines the entries an updater handles. FileItem holds a relative path, a hash and a link.
 * DownloadedFileItem adds a temporary local path and builds a download URL from a base URL.
 */
using Newtonsoft.Json.Linq;
using WELRANIA.GF.ExternalServices;

namespace WELRANIA.AutoUpdater
{
	public class FileItem
	{
		public string RelativePath { get; set; }
		public string Hash { get; set; }
		public string Link { get; set; }
		public string InheritedFrom { get; internal set; }
	}

	internal class DownloadedFileItem : FileItem
	{
		public string TempFilePath { get; set; }

		/// <summary>
		/// Passes the base URL through UpdateChecker.FixUrl, then appends Link after a single
		/// slash.
		/// </summary>
		public string RemoteFileUrl(string url) => UpdateChecker.FixUrl(url) + "/" + Link;

		public DownloadedFileItem() { }
		/// <summary>
		/// Copies hash, link and relative path from the source entry; TempFilePath starts as null.
		/// </summary>
		public DownloadedFileItem(FileItem ori)
		{
			Hash = ori.Hash;
			Link = ori.Link;
			RelativePath = ori.RelativePath;
			TempFilePath = null;
		}
	}
}
