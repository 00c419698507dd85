/*
 * Parses an XML update manifest from bytes, a stream or a file into a snapshot of the app name,
 * version, description, hidden message and file entries, with the entries also indexed by relative
 * path. Every loader reports a failure, a missing node or a malformed entry as a null result
 * instead of an exception. LoadEmpty gives a baseline with no files, and IsUpdated compares a
 * local snapshot with a remote one by path and hash.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using net.draleto.HUpdate;

namespace WELRANIA.AutoUpdater
{
	public class UpdateFileListReader
	{
		public string AppName { get; private set; }
		public string Version { get; private set; }
		public string Description { get; private set; }
		public string HiddenMessage { get; private set; }

		/// <summary>
		/// Holds only entries whose hash is non-empty, and FileMap indexes these same objects by
		/// RelativePath.
		/// </summary>
		public FileItem[] FileItems { get; private set; }
		public Dictionary<string, FileItem> FileMap { get; private set; }

		private UpdateFileListReader()
		{
		}

		public static UpdateFileListReader LoadData(byte[] data)
		{
			// Null or empty input returns null without attempting a parse.
			if (data == null || data.Length < 1)
			{
				return null;
			}
			try
			{
				using (MemoryStream ms = new MemoryStream(data))
				{
					return LoadStream(ms);
				}
			}
			catch (Exception ex1)
			{
				return null;
			}
		}

		public static UpdateFileListReader LoadStream(Stream stream)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, external resources such as a referenced DTD are not fetched
				// during loading.
				doc.XmlResolver = null;
				doc.Load(stream);

				UpdateFileListReader result = new UpdateFileListReader();
				// A missing element or attribute makes Item(0) or the indexer return null, so the
				// dereference throws and the catch turns the whole load into null.
				result.AppName = doc.GetElementsByTagName("UpdateInfo").Item(0).Attributes["AppName"].Value;
				result.Version = doc.GetElementsByTagName("Version").Item(0).InnerText;
				result.Description = doc.GetElementsByTagName("Description").Item(0).InnerText;
				result.HiddenMessage = doc.GetElementsByTagName("HiddenMessage").Item(0).InnerText;

				XmlNode itemsnode = doc.GetElementsByTagName("ItemList").Item(0);
				XmlNodeList itemsnodes = itemsnode.ChildNodes;
				List<FileItem> files = new List<FileItem>();
				foreach (XmlNode item in itemsnodes)
				{
					FileItem f = new FileItem();
					// Each child of ItemList must have hash, url and path attributes, and a single
					// missing one fails the entire manifest.
					f.Hash = item.Attributes["hash"].Value;
					f.Link = item.Attributes["url"].Value;
					f.RelativePath = item.Attributes["path"].Value;
					if (item.Attributes["inherited"] != null)
					{
						f.InheritedFrom = item.Attributes["inherited"].Value;
					}
					else
					{
						f.InheritedFrom = null;
					}
					if (!string.IsNullOrEmpty(f.Hash))//讓RDNTAuto更新器 能夠略過 暫時不需要的檔案
					{
						files.Add(f);
					}
				}
				result.FileItems = files.ToArray();

				result.FileMap = new Dictionary<string, FileItem>(result.FileItems.Length + 1);
				foreach (var item in result.FileItems)
				{
					// Add throws on a duplicate path, so two entries with the same path make the
					// load return null.
					result.FileMap.Add(item.RelativePath, item);
				}

				return result;
			}
			catch (Exception ex1)
			{
				return null;
			}
		}

		public static UpdateFileListReader LoadFile(string filePath)
		{
			// Parses the same way as LoadStream but reads from a path, and a nonexistent file
			// returns null before any parse.
			if (!File.Exists(filePath))
			{
				return null;
			}

			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(filePath);

				UpdateFileListReader result = new UpdateFileListReader();
				result.AppName = doc.GetElementsByTagName("UpdateInfo").Item(0).Attributes["AppName"].Value;
				result.Version = doc.GetElementsByTagName("Version").Item(0).InnerText;
				result.Description = doc.GetElementsByTagName("Description").Item(0).InnerText;
				result.HiddenMessage = doc.GetElementsByTagName("HiddenMessage").Item(0).InnerText;

				XmlNode itemsnode = doc.GetElementsByTagName("ItemList").Item(0);
				XmlNodeList itemsnodes = itemsnode.ChildNodes;
				List<FileItem> files = new List<FileItem>();
				foreach (XmlNode item in itemsnodes)
				{
					FileItem f = new FileItem();
					f.Hash = item.Attributes["hash"].Value;
					f.Link = item.Attributes["url"].Value;
					f.RelativePath = item.Attributes["path"].Value;
					if (item.Attributes["inherited"] != null)
					{
						f.InheritedFrom = item.Attributes["inherited"].Value;
					}
					else
					{
						f.InheritedFrom = null;
					}
					if (!string.IsNullOrEmpty(f.Hash))//讓RDNTAuto更新器 能夠略過 暫時不需要的檔案
					{
						files.Add(f);
					}
				}
				result.FileItems = files.ToArray();

				result.FileMap = new Dictionary<string, FileItem>(result.FileItems.Length + 1);
				foreach (var item in result.FileItems)
				{
					result.FileMap.Add(item.RelativePath, item);
				}

				return result;
			}
			catch (Exception ex1)
			{
				return null;
			}
		}

		/// <summary>
		/// Baseline for when there is no local manifest: because it has no files, any remote that
		/// lists at least one hashed file counts as an update.
		/// </summary>
		public static UpdateFileListReader LoadEmpty()
		{
			UpdateFileListReader result = new UpdateFileListReader();
			result.AppName = "empty";
			result.Version = "0";
			result.Description = "";
			result.HiddenMessage = "auto-generated";
			result.FileItems = new FileItem[0];
			result.FileMap = new Dictionary<string, FileItem>();

			return result;
		}

		public static bool IsUpdated(UpdateFileListReader local, UpdateFileListReader remote)
		{
			// A missing remote never triggers an update, and a missing local with a remote present
			// always does.
			if (remote == null)
			{
				return false;
			}
			if (local == null)
			{
				return true;
			}
			return local.IsUpdated(remote);
		}
		public bool IsUpdated(UpdateFileListReader remote)
		{
			if (remote == null)
			{
				return false;
			}

			// Only remote entries are checked, so files that exist locally but are dropped
			// remotely do not count. Example: local {a.dll: X} against remote {a.dll: X, b.dll: Y}
			// returns true at b.dll, and against remote {a.dll: X} returns false.
			foreach (var item in remote.FileItems)
			{
				if (string.IsNullOrEmpty(item.Hash))// hash not present
				{
					return true;
				}
				FileItem localitem = null;
				this.FileMap.TryGetValue(item.RelativePath, out localitem);
				// Hashes are compared as exact strings, so a difference in letter case alone
				// counts as a change.
				if (localitem == null || localitem.Hash != item.Hash)// check if we need to overwrite file
				{
					return true;
				}
			}

			return false;
		}
	}
}
