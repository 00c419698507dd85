/*
 * Holds an opened file's storage location, path and data stream; disposing it disposes the stream
 * when one is set.
 */
using System;
using System.IO;
using WELRANIA.GF.ExternalServices;

namespace WELRANIA.GF.Common
{
	public class GFFileContainer : IGFFile, IDisposable
	{
		public StorageLocation Location { get; set; }
		public string Path { get; set; }
		public Stream DataStream { get; set; }

		public void Dispose()
		{
			DataStream?.Dispose();
		}
	}
}
