/*
 * Checks a remote file list against the local copy and, when they differ, downloads, verifies and
 * installs the changed files. CheckUpdate fetches the remote list and returns its raw bytes in
 * RawData; a caller passes those bytes to DoUpdate as updateData. DoUpdate then downloads each
 * changed file into a cache folder and checks its SHA-1 hash. DoUpdateFile backs up the targets as
 * .hbak, moves the new files in, and rolls back on error. On success the raw bytes become the new
 * HUpdate.LocalList.xml. Two volatile flags let another thread cancel the work.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace net.draleto.HUpdate
{
	public class UpdateChecker
	{
		/// <summary>
		/// Text appended to every downloaded file named style.css just before it is moved into
		/// place; set it before calling DoUpdate.
		/// </summary>
		public static string androidStatusBarHeight { get; set; }



		/// <summary>
		/// Checked only by DoUpdateFile, so it stops the install stage; DoUpdate clears it at the
		/// start of each run.
		/// </summary>
		volatile bool cancelUpdate = false;
		/// <summary>
		/// Checked between and during downloads in DoUpdate; CancelUpdate also sets it, so
		/// cancelling the update stops downloads too.
		/// </summary>
		volatile bool cancelPreDownload = false;

		public delegate void UpdateDetailInfoDelegate(string info);
		public delegate void UpdateDownloadProgressDelegate(int virtualPercentage);

		/// <summary>
		/// Check for update from server and return infomation.
		/// </summary>
		/// <param name="server">update file server</param>
		/// <param name="remoteFileListPath">remote xml file name</param>
		/// <param name="localFolder">local xml folder</param>
		public UpdateInformation CheckUpdate(string server, string remoteFileListPath, string localFolder)
		{
			// A null name falls back to the default, but an empty string is used as given.
			if (remoteFileListPath == null)
			{
				remoteFileListPath = "remote.xml";
			}
			UpdateInformation ret = new UpdateInformation();
			var localList = UpdateFileListReader.LoadFile(Path.Combine(localFolder, "HUpdate.LocalList.xml"));

			// Returns before any network access when the local list cannot be loaded; other fields
			// keep their defaults.
			if (localList == null)
			{
				ret.Status = CheckUpdateStatus.LocalListError;
				return ret;
			}

			string url = string.Format("{0}/{1}", FixUrl(server), remoteFileListPath);
			try
			{
				System.Net.WebRequest request = System.Net.WebRequest.Create(url);
				request.Timeout = 5000;
				request.Method = "GET";
				var response = request.GetResponse();
				var responseStream = response.GetResponseStream();

				using (MemoryStream fileData = new MemoryStream())
				{
					responseStream.CopyTo(fileData);
					// The stream is rewound so the parser reads from the start and ToArray below
					// still returns every byte.
					fileData.Seek(0, SeekOrigin.Begin);

					var remoteList = UpdateFileListReader.LoadStream(fileData);
					// When the remote list fails to parse, or is not newer, ret keeps its default
					// status and no RawData is set.
					if (remoteList != null)
					{
						if (localList.IsUpdated(remoteList))
						{
							ret.Status = CheckUpdateStatus.HasUpdate;
							ret.NewestVersion = remoteList.Version;
							ret.Description = remoteList.Description;
							ret.HiddenMessage = remoteList.HiddenMessage;
							ret.RawData = fileData.ToArray();
						}
					}
				}
			}
			catch (System.Exception e)
			{
				// On failure NewestVersion carries the exception type name instead of a version,
				// and Description carries its message.
				ret.Status = CheckUpdateStatus.Error;
				ret.NewestVersion = e.GetType().FullName;
				ret.Description = e.Message;
			}
			return ret;
		}

		/// <summary>
		/// Cancel update
		/// </summary>
		public void CancelUpdate()
		{
			cancelUpdate = true;
			cancelPreDownload = true;
		}
		/// <summary>
		/// Cancel pre downloading
		/// </summary>
		public void CancelPreDownload()
		{
			cancelPreDownload = true;
		}
		/// <summary>
		/// 下载、校验更新文件
		/// </summary>
		/// <param name="server"></param>
		/// <param name="updateData"></param>
		/// <param name="localFolder"></param>
		/// <param name="downloadBasePath"></param>
		/// <param name="deleDetail"></param>
		/// <param name="deleProgress"></param>
		/// <returns></returns>
		public bool DoUpdate(string server, byte[] updateData, string localFolder, string downloadBasePath, UpdateDetailInfoDelegate deleDetail, UpdateDownloadProgressDelegate deleProgress)
		{
			bool errorInUpdate = false;
			// Both flags are cleared here, so a cancel requested before this call has no effect on
			// this run.
			cancelPreDownload = false;
			cancelUpdate = false;

			if (string.IsNullOrEmpty(localFolder))
			{
				return false;
			}
			//加载远程
			UpdateFileListReader remoteList = UpdateFileListReader.LoadData(updateData);
			if (remoteList == null)
			{
				if (deleDetail != null) deleDetail("更新数据有错。");
				return false;
			}

			//加载本地
			UpdateFileListReader localList = UpdateFileListReader.LoadFile(Path.Combine(localFolder, "HUpdate.LocalList.xml"));
			// Rechecks that the remote list is newer, so stale or replayed update data installs
			// nothing.
			if (!localList.IsUpdated(remoteList))
			{
				return false;
			}

			List<DownloadedFileItem> files = new List<DownloadedFileItem>();
			foreach (var file in remoteList.FileItems)
			{
				// Any entry whose path resolves outside localFolder aborts the whole update before
				// anything is downloaded.
				if (!IsInsideFolder(localFolder, file.RelativePath))
				{
					if (deleDetail != null) deleDetail("更新数据有错。");
					return false;
				}
				FileItem lf = null;
				localList.FileMap.TryGetValue(file.RelativePath, out lf);
				// Remote entries with no hash mark deletions. They are skipped here unless a local
				// copy with a hash exists. In that case the entry is queued, the download loop
				// skips it, and DoUpdateFile deletes it.
				if (lf != null && string.IsNullOrEmpty(lf.Hash) && string.IsNullOrEmpty(file.Hash))
				{
					continue;
				}
				if (lf == null && string.IsNullOrEmpty(file.Hash))
				{
					continue;
				}
				if (lf == null || lf.Hash != file.Hash)
				{
					DownloadedFileItem item = new DownloadedFileItem(file);
					files.Add(item);
				}
			}

			if (cancelPreDownload)
			{
				if (deleDetail != null) deleDetail("取消下载。");
				return false;
			}

			if (!errorInUpdate)
			{
				int currentFileIndex = 1;
				// Each queued file gets an equal share of 100; with 4 files each share is 25.
				double filePercentage = 100.0 / files.Count;
				foreach (var file in files)
				{
					if (string.IsNullOrEmpty(file.Hash))
					{
						continue;
					}
					bool needDownload = false;

					bool failed = false;
					Exception failException = null;

					bool isValid = false;
					int oldPercentage = -1;

					// The cache path depends only on the file URL, so a file left from an earlier
					// failed run is found again and reused if its hash still matches.
					string downloadedFilePath = GetLocalFileForLink(downloadBasePath, file.RemoteFileUrl(server));
					file.TempFilePath = downloadedFilePath;
					if (!File.Exists(downloadedFilePath))
					{
						needDownload = true;
					}
					//校验下载了的hash
					if (!needDownload)
					{
						if (deleDetail != null) deleDetail(string.Format("[{0}/{1}]正在校验：{2}", currentFileIndex, files.Count, file.RelativePath));
						try
						{
							using (FileStream fs = new FileStream(downloadedFilePath, FileMode.Open, FileAccess.Read))
							{
								using (SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider())
								{
									byte[] bHash = sha.ComputeHash(fs);
									// BitConverter gives uppercase hex pairs joined by dashes;
									// with the dashes removed, the list's hash must be 40
									// uppercase hex characters to match.
									string downloadedFileHash = BitConverter.ToString(bHash).Replace("-", string.Empty);
									if (downloadedFileHash != file.Hash)
									{
										needDownload = true;
									}
								}
							}
						}
						catch (Exception)
						{
							needDownload = true;
						}
						// A cached file with the wrong hash, or one that cannot be read, is
						// deleted and then downloaded again.
						if (needDownload)
						{
							//删除
							try
							{
								File.Delete(downloadedFilePath);
							}
							catch (Exception)
							{
							}
						}
						else
						{
							isValid = true;
							file.TempFilePath = downloadedFilePath;
						}
					}
					if (needDownload)
					{
						// From here on needDownload is reused as the completion signal. The
						// completed handler sets it to true and the wait loop below polls it.
						needDownload = false;
						try
						{
							if (!Directory.Exists(Path.GetDirectoryName(file.TempFilePath)))
							{
								Directory.CreateDirectory(Path.GetDirectoryName(file.TempFilePath));
							}
						}
						catch (Exception)
						{
							errorInUpdate = true;
							if (deleDetail != null) deleDetail(string.Format("创建目录{0}失败。", Path.GetDirectoryName(file.TempFilePath)));
							break;
						}

						using (System.Net.WebClient wc = new System.Net.WebClient())
						{
							wc.DownloadFileCompleted += (o, result) =>
							{
								// On cancel, Error may be null, so the throw below substitutes a
								// generic exception.
								if (result.Cancelled || result.Error != null)
								{
									failed = true;
									failException = result.Error;
								}
								needDownload = true;
							};
							wc.DownloadProgressChanged += (o, e) =>
							{
								// Cancelling while bytes arrive stops the WebClient; the completed
								// event then reports Cancelled, which ends this file as failed.
								if (cancelPreDownload)
								{
									errorInUpdate = true;
									if (deleDetail != null)
									{
										deleDetail("取消更新。");
									}
									wc.CancelAsync();
								}
								if (e.ProgressPercentage != oldPercentage)
								{
									// Overall percent is the finished files' shares plus part of
									// the current share. With 4 files, file 2 at 40% gives 25*1 +
									// 0.4*25 = 35.
									if (deleProgress != null) deleProgress((int)(filePercentage * (currentFileIndex - 1) + 1.0 * e.ProgressPercentage / 100.0 * filePercentage));
								}
								oldPercentage = e.ProgressPercentage;
							};
							try
							{
								if (deleDetail != null) deleDetail(string.Format("[{0}/{1}]正在下载：{2}", currentFileIndex, files.Count, file.RelativePath));
								// The download runs asynchronously, and this thread sleeps in 10
								// ms steps until the completed handler fires.
								wc.DownloadFileAsync(new Uri(file.RemoteFileUrl(server)), file.TempFilePath);
								while (!needDownload) System.Threading.Thread.Sleep(10);
								if (failed)
								{
									throw failException == null ? new Exception("No error message.") : failException;
								}
								if (!File.Exists(file.TempFilePath))
								{
									throw new Exception("下载的文件不存在。");
								}
							}
							catch (Exception exception)
							{
								if (deleDetail != null)
								{
									deleDetail(string.Format("下载文件{0}时出现了{1}错误，错误信息：{2}", file.RelativePath, exception.GetType().FullName, exception.Message));
								}
								errorInUpdate = true;
								break;
							}
						}
					}
					// Checked after every file, including cached ones, so a cancel takes effect
					// even when no download ran.
					if (cancelPreDownload)
					{
						errorInUpdate = true;
						if (deleDetail != null) deleDetail("取消更新。");
						break;
					}
					//校验下载了的hash
					if (!isValid)
					{
						try
						{
							using (FileStream fs = new FileStream(file.TempFilePath, FileMode.Open, FileAccess.Read))
							{
								using (SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider())
								{
									byte[] bHash = sha.ComputeHash(fs);
									string downloadedFileHash = BitConverter.ToString(bHash).Replace("-", string.Empty);
									if (downloadedFileHash != file.Hash)
									{
										if (deleDetail != null) deleDetail(string.Format("校验文件{0}失败，给出的hash值为{1}，实际下载的hash值为{2}", file.RelativePath, file.Hash, downloadedFileHash));
										errorInUpdate = true;
										break;
									}
								}
							}
						}
						catch (Exception e)
						{
							if (deleDetail != null) deleDetail(string.Format("校验文件{0}时出现了{1}错误，错误信息：{2}", file.RelativePath, e.GetType().FullName, e.Message));
							errorInUpdate = true;
							break;
						}
					}
					// Reports the end of the current file's share; after file 2 of 4 this is 50.
					if (deleProgress != null) deleProgress((int)(filePercentage * currentFileIndex));
					currentFileIndex++;
				}
			}

			if (!errorInUpdate)
			{
				if (deleDetail != null) deleDetail("下载完成，开始更新。");
			}
			if (errorInUpdate)
			{
				return false;
			}

			// Installation starts only after every changed file is present and verified in the
			// cache.
			return this.DoUpdateFile(server, updateData, localFolder, localList, remoteList, downloadBasePath, deleDetail, deleProgress);
		}

		bool DoUpdateFile(string url, byte[] updateData, string localFolder, UpdateFileListReader localList, UpdateFileListReader remoteList, string downloadBasePath, UpdateDetailInfoDelegate deleDetail, UpdateDownloadProgressDelegate deleProgress)
		{
			// Rebuilds the change list with the same path check but no hash-skip rules, so
			// deletion entries are included here; each temp path is recomputed from the URL.
			List<DownloadedFileItem> files = new List<DownloadedFileItem>();
			foreach (var file in remoteList.FileItems)
			{
				if (!IsInsideFolder(localFolder, file.RelativePath))
				{
					if (deleDetail != null) deleDetail("更新数据有错。");
					return false;
				}
				FileItem lf = null;
				localList.FileMap.TryGetValue(file.RelativePath, out lf);
				if (lf == null || lf.Hash != file.Hash)
				{
					DownloadedFileItem item = new DownloadedFileItem(file);
					item.TempFilePath = GetLocalFileForLink(downloadBasePath, item.RemoteFileUrl(url));
					files.Add(item);
				}
			}

			if (cancelUpdate)
			{
				if (deleDetail != null) deleDetail("取消更新。");
				return false;
			}

			bool errorInUpdate = false;
			//重命名 备份 本地文件
			foreach (var file in files)
			{
				string localTargetFilePath = Path.Combine(localFolder, file.RelativePath);
				string localTargetFileBackupPath = localTargetFilePath + ".hbak";
				if (File.Exists(localTargetFilePath))
				{
					try
					{
						if (File.Exists(localTargetFileBackupPath))
						{
							File.Delete(localTargetFileBackupPath);
						}
						File.Move(localTargetFilePath, localTargetFileBackupPath);
					}
					catch (Exception e)
					{
						if (deleDetail != null) deleDetail(string.Format("备份文件{0}时出现了{1}错误，错误信息：{2}", localTargetFilePath, e.GetType().FullName, e.Message));
						errorInUpdate = true;
						break;
					}
				}
			}

			if (cancelUpdate)
			{
				errorInUpdate = true;
				if (deleDetail != null) deleDetail("取消更新。");
			}

			if (!errorInUpdate)
			{
				foreach (var file in files)
				{
					string localTargetFilePath = Path.Combine(localFolder, file.RelativePath);

					// An empty hash means the file was removed from the remote list, so the local
					// copy is deleted instead of replaced.
					if (string.IsNullOrEmpty(file.Hash))
					{
						//删除
						try
						{
							File.Delete(localTargetFilePath);
						}
						catch (Exception e)
						{
							if (deleDetail != null) deleDetail(string.Format("删除文件{0}时出现了{1}错误，错误信息：{2}", localTargetFilePath, e.GetType().FullName, e.Message));
							errorInUpdate = true;
							break;
						}
					}
					else
					{
						try
						{
							if (!Directory.Exists(Path.GetDirectoryName(localTargetFilePath)))
							{
								Directory.CreateDirectory(Path.GetDirectoryName(localTargetFilePath));
							}
							string localTargetFileName = Path.GetFileName(localTargetFilePath);
							// Only the file name is compared, so any style.css in any folder gets
							// the text appended to its temp copy before the move.
							if(localTargetFileName == "style.css")
							{
								System.IO.File.AppendAllText(file.TempFilePath, androidStatusBarHeight);
							}
							// The target was already moved to .hbak, so this move does not meet an
							// existing file at the destination.
							File.Move(file.TempFilePath, localTargetFilePath);
						}
						catch (Exception e)
						{
							if (deleDetail != null) deleDetail(string.Format("移动文件{0}（临时位置{1}）时出现了{2}错误，错误信息：{3}", localTargetFilePath, file.TempFilePath, e.GetType().FullName, e.Message));
							errorInUpdate = true;
							break;
						}
					}
				}
			}

			//是否备份完成 
			if (!errorInUpdate)
			{
				if (deleDetail != null) deleDetail("更新完成，删除旧文件...");

				//删除旧文件
				foreach (var file in files)
				{
					string localTargetFilePath = Path.Combine(localFolder, file.RelativePath);
					string localTargetFileBackupPath = localTargetFilePath + ".hbak";
					// Backups are removed only after every move succeeded; a failed delete here is
					// reported but does not fail the update.
					if (File.Exists(localTargetFileBackupPath))
					{
						try
						{
							File.Delete(localTargetFileBackupPath);
						}
						catch (Exception e)
						{
							if (deleDetail != null) deleDetail(string.Format("删除旧文件{0}时出现了{1}错误，错误信息：{2}", localTargetFileBackupPath, e.GetType().FullName, e.Message));
						}
					}
				}
			}

			//如果出错 回滚
			if (errorInUpdate)
			{
				if (deleDetail != null) deleDetail("更新过程出错，还原旧文件...");



				//还原
				foreach (var file in files)
				{
					string localTargetFilePath = Path.Combine(localFolder, file.RelativePath);
					string localTargetFileBackupPath = localTargetFilePath + ".hbak";
					if (File.Exists(localTargetFileBackupPath))
					{
						try
						{
							//确保覆盖
							try
							{
								File.Delete(localTargetFilePath);
							}
							catch { }
							File.Move(localTargetFileBackupPath, localTargetFilePath);
						}
						catch (Exception e)
						{
							if (deleDetail != null) deleDetail(string.Format("还原文件{0}时出现了{1}错误，错误信息：{2}", localTargetFileBackupPath, e.GetType().FullName, e.Message));
						}
					}
				}
			}

			//写入列表文件
			if (!errorInUpdate)
			try
			{
				// The raw remote list becomes the new local list, so the next IsUpdated check
				// compares against it. A write failure is only reported and the method can still
				// return true.
				using (FileStream fs = new FileStream(Path.Combine(localFolder, "HUpdate.LocalList.xml"), FileMode.Create, FileAccess.Write))
				{
					fs.Write(updateData, 0, updateData.Length);
				}
			}
			catch (Exception)
			{
				if (deleDetail != null) deleDetail("Error saving xml file.");
			}
			if (deleDetail != null) deleDetail("删除临时文件...");
			//清理临时文件
			foreach (var file in files)
			{
				if (file.TempFilePath == null)
				{
				}
				else if (File.Exists(file.TempFilePath))
				{
					try
					{
						// On success every remaining temp file is deleted. On error, files at
						// their URL-derived cache path are kept so a later run can reuse them.
						// Here every TempFilePath comes from GetLocalFileForLink.
						if (!errorInUpdate || file.TempFilePath != GetLocalFileForLink(downloadBasePath, file.RemoteFileUrl(url)))
						{
							File.Delete(file.TempFilePath);
						}
					}
					catch (Exception e)
					{
						if (deleDetail != null) deleDetail(string.Format("删除临时文件{0}时出现了{1}错误，错误信息：{2}", file.TempFilePath, e.GetType().FullName, e.Message));
					}
				}
			}
			if (deleDetail != null) deleDetail("更新过程结束。");

			return !errorInUpdate;
		}

		public static string FixUrl(string url)
		{
			if (string.IsNullOrEmpty(url))
			{
				return url;
			}

			string ret = url;
			while (ret[ret.Length - 1] == '/')
			{
				ret = ret.Substring(0, ret.Length - 1);
				if (string.IsNullOrEmpty(ret))
				{
					break;
				}
			}
			return ret;
		}

		private static bool IsInsideFolder(string folder, string relativePath)
		{
			if (string.IsNullOrEmpty(relativePath))
			{
				return false;
			}
			try
			{
				string baseFull = Path.GetFullPath(folder);
				// The trailing separator keeps a sibling such as "C:\app2" from passing as inside
				// "C:\app".
				if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					baseFull += Path.DirectorySeparatorChar;
				}
				// GetFullPath resolves ".." segments, so "../x" lands outside the base and fails
				// the ordinal prefix test; paths that throw also count as outside.
				string full = Path.GetFullPath(Path.Combine(folder, relativePath));
				return full.StartsWith(baseFull, StringComparison.Ordinal);
			}
			catch (Exception)
			{
				return false;
			}
		}

		internal string GetLocalFileForLink(string downloadBasePath, string url)
		{
			using (SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider())
			{
				// The hash is taken over the UTF-16 bytes of the URL. The same URL always maps to
				// the same 40-character name under HUpdate/TEMP.
				byte[] bHash = sha.ComputeHash(System.Text.Encoding.Unicode.GetBytes(url));
				string hash = BitConverter.ToString(bHash).Replace("-", string.Empty);
				return Path.Combine(downloadBasePath, "HUpdate", "TEMP", hash);
			}
		}
	}
}
