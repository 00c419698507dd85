/*
 * Property holder for a file or directory entry: its storage location, path, file name and
 * directory flag.
 */
using WELRANIA.GF.ExternalServices;

namespace WELRANIA.GF.Common
{
	public class GFFileInfoContainer : IGFFileInfo
	{
		public StorageLocation Location { get; set; }
		public string Path { get; set; }
		public string FileName { get; set; }
		public bool IsDirectory { get; set; }
	}
}
