/*
 * Checks for and applies updates by comparing a local XML file list with one fetched over HTTP.
 * CheckUpdate returns an UpdateInformation whose RawData holds the remote list bytes, and the
 * caller passes those bytes to DoUpdate. DoUpdate downloads each changed file into a cache path
 * named by the hash of its URL and verifies it with SHA1. It then calls DoUpdateFile, which backs
 * up the current files as .rbak, moves the downloads into place, restores the backups if a step
 * fails, and writes the remote list as the new local list. Two volatile cancel flags let another
 * thread stop the download phase or the install phase.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using net.draleto.HUpdate;
using System.Threading.Tasks;

namespace WELRANIA.AutoUpdater
{
	public class UpdateChecker
	{
		/// <summary>
		/// Check for update and returns the result
		/// More complicated usage is not validated
		/// </summary>
		/// <param name="server">Root URL of server/web page</param>
		/// <param name="remoteFileListPath">The remote xml list file, relative to the server</param>
		/// <param name="localFolder">Project path</param>
		/// <returns></returns>
		public UpdateInformation CheckUpdate(string server, string remoteFileListPath, string localFolder)
		{
			// default paths
			if (remoteFileListPath == null)
				remoteFileListPath = "remote.xml";

			// The constructor starts the result at NoUpdate with empty strings, so it stays that
			// way when the remote list parses to null or IsUpdated is false.
			UpdateInformation result = new UpdateInformation();

			// get the local file list
			UpdateFileListReader local = UpdateFileListReader.LoadFile(Path.Combine(localFolder, "WELRANIAAutoUpdater.LocalList.xml"));
			// A missing or unreadable local list falls back to an empty list, so the comparison
			// still runs instead of failing.
			if (local == null)
			{
				local = UpdateFileListReader.LoadEmpty();
			}

			// get remote file list
			string remoteListUrl = $"{FixUrl(server)}/{remoteFileListPath}";

			// Network and parse exceptions are caught here and become Error status: the exception
			// type name goes into NewestVersion and its message into Description.
			try
			{
				Stream str = GetData(remoteListUrl);
				using (MemoryStream ms = new MemoryStream())
				{
					// The body is copied into memory so the same bytes can be parsed and also kept
					// as RawData; Seek rewinds because CopyTo leaves the position at the end.
					str.CopyTo(ms);
					ms.Seek(0, SeekOrigin.Begin);
					UpdateFileListReader remote = UpdateFileListReader.LoadStream(ms);
					if (remote != null)
					{
						if (local.IsUpdated(remote))
						{
							result.Status = CheckUpdateStatus.HasUpdate;
							result.NewestVersion = remote.Version;
							result.Description = remote.Description;
							result.HiddenMessage = remote.HiddenMessage;
							// These are the exact bytes received. DoUpdate parses them again, and
							// DoUpdateFile writes them out as the new local list.
							result.RawData = ms.ToArray();
						}
					}
				}
			}
			catch (Exception ex)
			{
				result.Status = CheckUpdateStatus.Error;
				result.NewestVersion = ex.GetType().FullName;
				result.Description = ex.Message;
			}

			return result;
		}

		/// <summary>
		/// Synchronous GET with a 10000 ms (10 s) timeout that returns the response body stream;
		/// exceptions from GetResponse go to the caller.
		/// </summary>
		private Stream GetData(string url)
		{
			// request http data
			WebRequest request = WebRequest.Create(url);
			request.Timeout = 10000;
			request.Method = "GET";
			WebResponse response = request.GetResponse();
			
			return response.GetResponseStream();
		}
		/// <summary>
		/// Same request as GetData, but awaits GetResponseAsync instead of blocking.
		/// </summary>
		private async Task<Stream> GetDataAsync(string url)
		{
			// request http data
			WebRequest request = WebRequest.Create(url);
			request.Timeout = 10000;
			request.Method = "GET";
			var response = await request.GetResponseAsync();
			return response.GetResponseStream();
		}

		/// <summary>
		/// DoUpdateFile checks cancelUpdate before and after the backup step; DoUpdate checks
		/// cancelPreDownload before and during downloads. volatile lets the loops see writes made
		/// from another thread.
		/// </summary>
		private volatile bool cancelUpdate = false;
		private volatile bool cancelPreDownload = false;

		/// <summary>
		/// Sets both flags, so the call also stops a download that is still running.
		/// </summary>
		public void CancelUpdate()
		{
			cancelUpdate = true;
			cancelPreDownload = true;
		}
		/// <summary>
		/// Stops only the download phase; once DoUpdateFile has started, this flag is not read.
		/// </summary>
		public void CancelPreDownload()
		{
			cancelPreDownload = true;
		}
		
		/// <summary>
		/// Returns true only if DoUpdateFile succeeds. It returns false on bad update data, when no
		/// update is needed, on a path that escapes localFolder, on cancel, or on a download or
		/// hash failure. Both flags are reset first, so a cancel issued before the call has no
		/// effect.
		/// </summary>
		public bool DoUpdate(string server, byte[] updateData,
			string localFolder, string downloadBasePath, Action<string> statusCallback, Action<int> progressCallback)
		{
			cancelPreDownload = false;
			cancelUpdate = false;

			if (string.IsNullOrEmpty(localFolder))
				return false;

			// load remote file list
			UpdateFileListReader remote = UpdateFileListReader.LoadData(updateData);
			if (remote == null)
			{
				statusCallback?.Invoke("Update info invalid.");
				return false;
			}

			// load local file list
			UpdateFileListReader local = UpdateFileListReader.LoadFile(Path.Combine(localFolder, "WELRANIAAutoUpdater.LocalList.xml"));
			if (local == null)
			{
				local = UpdateFileListReader.LoadEmpty();
			}
			
			// check if we need to update
			if (!local.IsUpdated(remote))
				return false;
			
			List<DownloadedFileItem> downList = new List<DownloadedFileItem>();
			foreach (var item in remote.FileItems)
			{
				// Any remote path that resolves outside localFolder aborts the whole update before
				// anything is downloaded.
				if (!IsInsideFolder(localFolder, item.RelativePath))
				{
					statusCallback?.Invoke($"Invalid file path {item.RelativePath}.");
					return false;
				}

				FileItem localItem;
				local.FileMap.TryGetValue(item.RelativePath, out localItem);

				// Items with an empty hash are skipped when the local entry is missing or also
				// empty-hashed. An empty remote hash over a hashed local entry is still listed,
				// and DoUpdateFile later deletes that path.
				if (localItem != null && string.IsNullOrEmpty(localItem.Hash) && string.IsNullOrEmpty(item.Hash))
					continue;
				if (localItem == null && string.IsNullOrEmpty(item.Hash))
					continue;

				if (localItem == null || localItem.Hash != item.Hash)// check if we need to overwrite file
				{
					downList.Add(new DownloadedFileItem(item));
				}
			}

			if (cancelPreDownload)
			{
				statusCallback?.Invoke("Download canceled.");
				return false;
			}

			bool fail = false;
				int i = 1;
				// Percent per item: with 4 items, p is 25 and progress reports 25, 50, 75, 100.
				double p = 100d / downList.Count; 
					foreach (var dlItem in downList)
					{
						// Empty-hash items are never downloaded, and they skip the progress report
						// and the counter.
						if (string.IsNullOrEmpty(dlItem.Hash))// empty is dir. hash-unchecking file is disabled in this updater.
							continue;

						bool free = false;
						bool skip = false;
						bool usePrev = false;
						Exception ex = null;
						int resposeCode = -1;

						// first check if we had downloaded this file before
						string localFile =  GetLocalFileForLink(downloadBasePath,
									dlItem.RemoteFileUrl(server));
						dlItem.TempFilePath = localFile;

						if (!File.Exists(localFile))
                            free = true;

						if (!free)
						{
							statusCallback?.Invoke($"[{i}/{downList.Count}]Checking: {dlItem.RelativePath}");
							// verify the file is vaild
							try
							{
								using (FileStream fs = new FileStream(localFile, FileMode.OpenOrCreate, FileAccess.Read))
								using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
								{
									// BitConverter gives "0A-1B"; removing the dashes gives
									// "0A1B". The comparison with the list hash is ordinal, so
									// case matters.
									string localHash = BitConverter.ToString(sha1.ComputeHash(fs)).Replace("-", String.Empty);
									if (localHash != dlItem.Hash) // file not exist or maybe changed by sb
									{
										free = true;	
									}
								}
							}
							catch (Exception ex1)
							{
								free = true;
							}

							// A stale or unreadable cache file is deleted and fetched again.
							// Delete errors are ignored because WriteAllBytes overwrites the file
							// anyway.
							if (free)
							{
								
								try
								{
									File.Delete(localFile);
								}
								catch (Exception ex1)
								{

								}

							}
							else
							{
								// This file has already been verified, so the hash check after the
								// download is skipped.
								usePrev = true;
								dlItem.TempFilePath = localFile;
							}

						}

						if (free)
						{
							free = false;
							// create path
							try
							{
								// Failing to create the cache directory ends the whole loop as
								// failed.
								if (!Directory.Exists(Path.GetDirectoryName(dlItem.TempFilePath)))
								{
									Directory.CreateDirectory(Path.GetDirectoryName(dlItem.TempFilePath));
								}
							}
							catch (Exception ex1)
							{
								// unknown error
								fail = true;
								statusCallback?.Invoke($"Create directory {Path.GetDirectoryName(dlItem.TempFilePath)} failed");
								break;
							}

							// download file
							try
							{
								statusCallback?.Invoke($"[{i}/{downList.Count}]Downloading: {dlItem.RelativePath}");
								Stream str = GetData(dlItem.RemoteFileUrl(server));
								MemoryStream ms = new MemoryStream();
								str.CopyTo(ms);
								ms.Seek(0, SeekOrigin.Begin);
								File.WriteAllBytes(dlItem.TempFilePath, ms.ToArray());
								ms.Dispose();
								free = true;
							}
							catch (Exception ex1)
							{
								// A download error does not set fail. The hash check below opens
								// the path with OpenOrCreate, so a missing file becomes an empty
								// one and the update fails as a hash mismatch.
								skip = true;
								ex = ex1;
							}

						}
						// Cancel is polled after each file's download and before its hash check.
						if (cancelPreDownload)
						{
							fail = true;
							statusCallback?.Invoke("Update canceled.");
							break;
						}
						// Only fresh downloads are hashed here; any mismatch or hashing error
						// stops the loop and the update.
						if (!usePrev)
							// hash check
							try
							{
								using (FileStream fs = new FileStream(dlItem.TempFilePath, FileMode.OpenOrCreate, FileAccess.Read))
								using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
								{
									string localHash = BitConverter.ToString(sha1.ComputeHash(fs)).Replace("-", String.Empty);
									if (localHash != dlItem.Hash)
									{
										statusCallback?.Invoke($"File {dlItem.RelativePath} failed hash check. expected: {dlItem.Hash}, got: {localHash}");
										fail = true;
										break;
									}
								}
							}
							catch (Exception ex1)
							{
								statusCallback?.Invoke($"Error hashing file {dlItem.RelativePath}, type: {ex1.GetType().FullName}, message: {ex1.Message}");
								fail = true;
								break;
							}
						progressCallback?.Invoke((int)(p * i));
						i++;
					}

			if (!fail)
			{
				statusCallback?.Invoke("Download finished, start updating...");
			}

			if (fail)
			{
				return false;
			}

			// start updateing
			return DoUpdateFile(server, updateData, localFolder, local, remote, downloadBasePath, statusCallback,progressCallback);
		}

		/// <summary>
		/// Rebuilds the changed-item list without skipping empty hashes and points each
		/// TempFilePath at the cache path DoUpdate filled. It then backs up, installs, removes the
		/// backups or restores them, saves the list, and cleans the cache.
		/// </summary>
		private bool DoUpdateFile(string url, byte[] updateData,  string localFolder, UpdateFileListReader localList,
			UpdateFileListReader remoteList, string downloadBasePath, Action<string> statusCallback, Action<int> progressCallback)
		{
			List<DownloadedFileItem> allItems = new List<DownloadedFileItem>();
			foreach (var item in remoteList.FileItems)
			{
				FileItem local;
				localList.FileMap.TryGetValue(item.RelativePath, out local);

				// Unlike DoUpdate, an empty-hash item with no local entry is included; deleting a
				// path that does not exist does not throw.
				if (local == null || local.Hash != item.Hash)// check if we need to overwrite file
				{
					var downloadItem = new DownloadedFileItem(item);
					downloadItem.TempFilePath = GetLocalFileForLink(downloadBasePath, downloadItem.RemoteFileUrl(url));
					allItems.Add(downloadItem);
				}
			}

			if (cancelUpdate)
			{
				statusCallback?.Invoke("Update canceled.");
				return false;
			}

			// save backup
			bool fail = false;
			foreach (var dlItem in allItems)
			{
				string fAbsPath = Path.Combine(localFolder, dlItem.RelativePath);
				string backupPath = fAbsPath + ".rbak";

				// The original is moved aside so the later File.Move has a free destination, since
				// File.Move throws if the target exists.
				if (File.Exists(fAbsPath))
				{
					try
					{
						if (File.Exists(backupPath))// don't know why, but we really don't want an exception thrown.
						{
							File.Delete(backupPath);
						}
						File.Move(fAbsPath, backupPath);
					}
					catch (Exception ex)
					{
						statusCallback?.Invoke($"Error backing up file {fAbsPath}, type: {ex.GetType().FullName}, message: {ex.Message}");
						fail = true;
						break;
					}
				}
			}

			// A cancel after the backup step sets fail, which makes the restore block run.
			if (cancelUpdate)
			{
				fail = true;
				statusCallback?.Invoke("Update canceled.");
			}

			//now update!
			if (!fail)
			{
				foreach (var dlItem in allItems)// move download into real folder
				{
					string abspath = Path.Combine(localFolder, dlItem.RelativePath);

					if (string.IsNullOrEmpty(dlItem.Hash))// empty hash is dir
					{
						try
						{
							File.Delete(abspath);
						}
						catch (Exception ex)
						{
							statusCallback?.Invoke($"Error deleting file {abspath}, type: {ex.GetType().FullName}, message: {ex.Message}");
							fail = true;
							break;
						}
						continue;
					}

					try
					{
						if (!Directory.Exists(Path.GetDirectoryName(abspath)))
						{
							Directory.CreateDirectory(Path.GetDirectoryName(abspath));
						}
						// Moving consumes the cache file, so a successful install leaves nothing
						// at that cache path.
						File.Move(dlItem.TempFilePath, abspath);
					}
					catch (Exception ex)
					{
						statusCallback?.Invoke($"Error moving file {abspath} (temp path {dlItem.TempFilePath}), type: {ex.GetType().FullName}, message: {ex.Message}");
						fail = true;
						break;
					}
				}
			}

			// Backups are removed only after every move succeeds. A delete error is reported but
			// does not change the result.
			if (!fail)
			{
				statusCallback?.Invoke("Update finish, deleting old files...");

				// update file
				foreach (var dlItem in allItems)// remove backup
				{
					string abspath = Path.Combine(localFolder, dlItem.RelativePath);
					string backup = abspath + ".rbak";

					// maybe old main exe
					if (File.Exists(backup))
					{
						try
						{
							File.Delete(backup);
						}
						catch (Exception ex)
						{
							statusCallback?.Invoke($"Error deleting old file {backup}, type: {ex.GetType().FullName}, message: {ex.Message}");
						}
					}

				}
			}

			// return back
			if (fail)
			{
				statusCallback?.Invoke("Update failed, restoring files...");

				// Only paths that have a .rbak are restored. New files that were already moved in
				// and had no backup stay in place.
				foreach (var dlItem in allItems)
				{
					string abspath = Path.Combine(localFolder, dlItem.RelativePath);
					string backup = abspath + ".rbak";

					if (File.Exists(backup))
					{
						try
						{
							try
							{
								File.Delete(abspath);
							}
							catch
							{

							}
							File.Move(backup, abspath);
						}
						catch (Exception ex)
						{
							statusCallback?.Invoke($"Error restoring file {backup}, type: {ex.GetType().FullName}, message: {ex.Message}");
						}
					}
				}
			}


			// save xml
			if (!fail)
			try
			{
				// The list is written only on success; FileMode.Create truncates the old file. A
				// write error is reported but still returns true.
				using (FileStream fs = new FileStream(Path.Combine(localFolder, "WELRANIAAutoUpdater.LocalList.xml"), FileMode.Create, FileAccess.Write))
				{
					fs.Write(updateData, 0, updateData.Length);
				}
			}
			catch (Exception ex)
			{
				statusCallback?.Invoke($"Error saving xml file.");
			}
			

			statusCallback?.Invoke("Deleting temp file...");
			foreach (var dlItem in allItems)
			{
				string localFile = dlItem.TempFilePath;
				if (localFile == null)
					continue;
				if (File.Exists(localFile))
				{
					try
					{
						// if update failed, keep the valid download cache
						if (!fail || dlItem.TempFilePath != GetLocalFileForLink(downloadBasePath,
							dlItem.RemoteFileUrl(url)))
						{
							File.Delete(localFile);
						}
					}
					catch (Exception ex)
					{
						statusCallback?.Invoke($"Error deleting temp file {dlItem.TempFilePath}, type: {ex.GetType().FullName}, message: {ex.Message}");
					}
				}
			}
			statusCallback?.Invoke("Update complete.");

			// Raised with null args whether the update succeeded or failed.
			UpdateCompleted?.Invoke(this, null);

			return !fail;
		}

		/// <summary>
		/// Strit trailing '/'
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		public static string FixUrl(string url)
		{
			if (string.IsNullOrEmpty(url))
			{
				return url;
			}
			else
			{
				string server = url;
				while (server[server.Length - 1] == '/')
				{
					server = server.Substring(0, server.Length - 1);
					if (string.IsNullOrEmpty(server))
						break;
				}
				return server;
			}
		}

		public event EventHandler UpdateCompleted;

		private static bool IsInsideFolder(string baseFolder, string relativePath)
		{
			if (string.IsNullOrEmpty(relativePath))
				return false;
			try
			{
				// The base path gets exactly one trailing separator, so C:\app does not match
				// C:\app2\x. GetFullPath resolves "..": with base C:\app, "..\x" becomes C:\x and
				// is rejected. A rooted relativePath replaces the base in Combine and passes only
				// if it lies under the base. Any exception returns false.
				string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
				string fullPath = Path.GetFullPath(Path.Combine(baseFolder, relativePath));
				return fullPath.StartsWith(basePath, StringComparison.Ordinal);
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Hashes the UTF-16 bytes of the URL with SHA1, giving 40 hex characters, and places the
		/// file under downloadBasePath\WELRANIAAutoUpdater\TEMP. The same URL always maps to the
		/// same path.
		/// </summary>
		internal string GetLocalFileForLink(string downloadBasePath, string url)
		{
			using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
			{
				string urlHash =
					BitConverter.ToString(sha1.ComputeHash(System.Text.Encoding.Unicode.GetBytes(url))).Replace("-", String.Empty);
				return Path.Combine(downloadBasePath, "WELRANIAAutoUpdater", "TEMP", urlHash);
			}
		}

	}

	/// <summary>
	/// Filled by CheckUpdate; the internal setters keep callers from changing it.
	/// </summary>
	public class UpdateInformation
	{
		/// <summary>
		/// The current update status
		/// </summary>
		public CheckUpdateStatus Status { get; internal set; }

		/// <summary>
		/// The remote version number.
		/// If check for update failed, this will be the exception's type full name.
		/// </summary>
		public string NewestVersion { get; internal set; }

		/// <summary>
		/// The remote update description/changelog.
		/// If check for update failed, this will be the exception's message.
		/// </summary>
		public string Description { get; internal set; }

		/// <summary>
		/// HiddenMessage and RawData are set only when an update is found and are null otherwise,
		/// because the constructor leaves them unset.
		/// </summary>
		public string HiddenMessage { get; internal set; }

		public byte[] RawData { get; internal set; }

		// default values
		internal UpdateInformation()
		{
			Status = CheckUpdateStatus.NoUpdate;
			NewestVersion = "";
			Description = "";
		}
	}

}
