/*
 * Parses an update manifest in XML into an app name, version, description, hidden message and a
 * list of file entries, and compares two manifests to decide whether an update is needed. LoadData
 * wraps the bytes in a stream for LoadStream, and LoadFile repeats the same parsing steps from a
 * path; all three return null on any failure instead of throwing. Each loaded reader keeps its
 * entries both as an array and as a map keyed by relative path. IsUpdated walks the remote array
 * and looks each path up in the local map.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Security.Cryptography;

namespace net.draleto.HUpdate
{
	public class UpdateFileListReader
	{
		public string AppName { get; private set; }
		public string Version { get; private set; }
		public string Description { get; private set; }
		public string HiddenMessage { get; private set; }
		public FileItem[] FileItems { get; private set; }
		/// <summary>
		/// Keyed by RelativePath and built from FileItems after filtering, so it holds only entries
		/// with a non-empty hash.
		/// </summary>
		public Dictionary<string, FileItem> FileMap { get; private set; }

		/// <summary>
		/// 加载数据
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static UpdateFileListReader LoadData(byte[] data)
		{
			// Null or empty input returns null without attempting to parse.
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
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// 加载流
		/// </summary>
		/// <param name="stream"></param>
		/// <returns></returns>
		public static UpdateFileListReader LoadStream(Stream stream)
		{
			try
			{
				XmlDocument xml = new XmlDocument();
				// With no resolver, external DTDs and entities referenced by the manifest are not
				// fetched.
				xml.XmlResolver = null;
				xml.Load(stream);
				UpdateFileListReader reader = new UpdateFileListReader();
				// Only the first element of each name is read; a missing element or attribute
				// causes a NullReferenceException, which the catch below turns into null.
				reader.AppName = xml.GetElementsByTagName("UpdateInfo").Item(0).Attributes["AppName"].Value;
				reader.Version = xml.GetElementsByTagName("Version").Item(0).InnerText;
				reader.Description = xml.GetElementsByTagName("Description").Item(0).InnerText;
				reader.HiddenMessage = xml.GetElementsByTagName("HiddenMessage").Item(0).InnerText;
				XmlNode itemList = xml.GetElementsByTagName("ItemList").Item(0);
				// ChildNodes returns every child node, so each one needs hash, url and path
				// attributes; a non-element child such as a comment has no attributes and also
				// makes the load fail.
				XmlNodeList items = itemList.ChildNodes;
				List<FileItem> listItems = new List<FileItem>();
				foreach (XmlNode item in items)
				{
					FileItem fi = new FileItem();
					fi.Hash = item.Attributes["hash"].Value;
					fi.Link = item.Attributes["url"].Value;
					fi.RelativePath = item.Attributes["path"].Value;
					if (item.Attributes["inherited"]!=null){
						fi.InheritedFrom = item.Attributes["inherited"].Value;
					} else {
						fi.InheritedFrom = null;
					}
					// Entries with an empty hash are dropped, e.g. hash="" path="a.dll" never
					// reaches FileItems or FileMap.
					if (!string.IsNullOrEmpty(fi.Hash))
					{
						listItems.Add(fi);
					}
				}
				reader.FileItems = listItems.ToArray();
				// A repeated path makes Add throw, so the whole manifest then loads as null.
				reader.FileMap = new Dictionary<string, FileItem>(reader.FileItems.Length + 1);
				foreach (var fi in reader.FileItems)
				{
					reader.FileMap.Add(fi.RelativePath, fi);
				}
				return reader;
			}
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// 加载文件
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		public static UpdateFileListReader LoadFile(string filePath)
		{
			// A missing file returns null before any XML is parsed.
			if (!File.Exists(filePath))
			{
				return null;
			}
			try
			{
				XmlDocument xml = new XmlDocument();
				xml.XmlResolver = null;
				xml.Load(filePath);
				UpdateFileListReader reader = new UpdateFileListReader();

				reader.AppName = xml.GetElementsByTagName("UpdateInfo").Item(0).Attributes["AppName"].Value;
				// 版本信息
				reader.Version = xml.GetElementsByTagName("Version").Item(0).InnerText;
				reader.Description = xml.GetElementsByTagName("Description").Item(0).InnerText;
				reader.HiddenMessage = xml.GetElementsByTagName("HiddenMessage").Item(0).InnerText;
				XmlNode itemList = xml.GetElementsByTagName("ItemList").Item(0);
				XmlNodeList items = itemList.ChildNodes;
				List<FileItem> listItems = new List<FileItem>();
				foreach (XmlNode item in items)
				{
					FileItem fi = new FileItem();
					fi.Hash = item.Attributes["hash"].Value;
					fi.Link = item.Attributes["url"].Value;
					fi.RelativePath = item.Attributes["path"].Value;
					if (item.Attributes["inherited"]!=null){
						fi.InheritedFrom = item.Attributes["inherited"].Value;
					} else {
						fi.InheritedFrom = null;
					}
					if (!string.IsNullOrEmpty(fi.Hash))
					{
						listItems.Add(fi);
					}
				}
				reader.FileItems = listItems.ToArray();
				reader.FileMap = new Dictionary<string, FileItem>(reader.FileItems.Length + 1);
				foreach (var fi in reader.FileItems)
				{
					reader.FileMap.Add(fi.RelativePath, fi);
				}
				return reader;
			}
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// 是否需要更新
		/// </summary>
		/// <param name="local"></param>
		/// <param name="remote"></param>
		/// <returns></returns>
		public static bool IsUpdated(UpdateFileListReader local, UpdateFileListReader remote)
		{
			// Without a remote manifest there is nothing to update to; without a local one, any
			// remote manifest counts as an update.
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
		/// <summary>
		/// 是否需要更新
		/// </summary>
		/// <param name="remote"></param>
		/// <returns></returns>
		public bool IsUpdated(UpdateFileListReader remote)
		{
			if (remote == null)
			{
				return false;
			}
			// Only remote entries are checked, so a file listed locally but absent remotely does
			// not trigger an update. Example: remote a.dll with hash X against local a.dll with
			// hash Y returns true at the first mismatch.
			foreach (var itm in remote.FileItems)
			{
				if (string.IsNullOrEmpty(itm.Hash))
				{
					return true;
				}
				FileItem lf = null;
				// TryGetValue leaves lf null when the path is not in the local map, so a file new
				// in the remote list counts as an update.
				FileMap.TryGetValue(itm.RelativePath, out lf);
				if (lf == null || lf.Hash != itm.Hash)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Private, so instances come only from the Load methods.
		/// </summary>
		private UpdateFileListReader()
		{
		}
	}
}
