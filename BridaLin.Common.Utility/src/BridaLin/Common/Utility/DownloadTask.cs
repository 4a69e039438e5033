/*
 * Downloads one file over HTTP. A header request gets the file's size and MD5, the byte range is
 * split into blocks, and each block runs on its own thread-pool call. When all blocks are done,
 * the saved file's hash is checked against the server's. DownFile is the entry point: it repeats
 * GetFileInfo until a checksum arrives, then either resumes from a matching FileTransferHistory or
 * starts fresh through NewDown. Block callbacks add to RealDownSize for progress and remove
 * finished blocks from downList, guarded by obj. Errors go through DoFileTransferException, which
 * counts retries against RetransTime and calls Stop on abort; Stop saves the unfinished blocks
 * under the checksum's name for a later resume.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using BridaLin.Common.MD5;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.Common.Utility
{
    public class DownloadTask
    {

		/// <summary>
		/// Blocks still transferring; a block leaves the list when its BlockTranOver fires, so an
		/// empty list after a removal means every byte range has arrived.
		/// </summary>
		private List<HttpFileDown> downList = new List<HttpFileDown> ();
		/// <summary>
		/// Non-server errors since the last start or the last time the handler chose to continue;
		/// compared against RetransTime.
		/// </summary>
		private int _retransTime = 0;
		private int _writtenLogsTime = 15;
		/// <summary>
		/// Target smallest block in bytes (2 MiB); NewDown cuts the block count for small files,
		/// though rounding can still give somewhat smaller blocks.
		/// </summary>
		private static long MinBlockSize = 2097152;
        /// <summary>
        /// 文件下载或上传后保存文件保存在本机上的绝对路径
        /// </summary>
        public string SaveFileName = null;
		/// <summary>
		/// Kept in a field so Stop can abort a header request that is still waiting for its reply.
		/// </summary>
		private System.Net.HttpWebRequest headerRequest = null;
		/// <summary>
		/// 文件下载或上传的URL
		/// </summary>
		public string HttpUrl = null;
		/// <summary>
		/// 文件在本机上的MD5码
		/// </summary>
		public string FileMD5 = null;
		/// <summary>
		/// 文件大小
		/// </summary>
		public long FileSize = 0;
		/// <summary>
		/// Requested block count; NewDown may overwrite it with a smaller count.
		/// </summary>
		public int MaxThreadCount = 8;
		/// <summary>
		/// Cleared by Stop; the retry loops and every event raiser check it, so nothing new is
		/// started or reported after stopping.
		/// </summary>
		public bool IsRuning = false;
		/// <summary>
		/// Bytes done so far, including bytes already finished in a resumed record.
		/// </summary>
		public long RealDownSize = 0;
		public string AttFileName { get; set; }
		private string _attid;
		public string AttID
		{
			get { return _attid; }
			set { _attid = value; }
		}
		private string _fName;
		public string FName
		{
			get { return _fName; }
			set { _fName = value; }
		}
		public string Signature { get; set; }
		/// <summary>
		/// Last fraction sent through TranProgress, so unchanged rounded values are not reported
		/// again.
		/// </summary>
		private float LastProcess = 0;
		public object Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}
		private object _tag;

		/// <summary>
		/// Static, so progress updates from every DownloadTask in the process share one lock.
		/// </summary>
		public static object DownObj = new object ();
		public static object exceptionObj = new object ();


		/// <summary>
		/// Retry limit; it defaults to 0, so the first network error already exceeds it and goes to
		/// the handler.
		/// </summary>
		public int RetransTime { get; set; }
		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="SaveFileName">文件下载或上传后保存文件保存在本机上的绝对路径</param>
		/// <param name="HttpUrl">文件下载或上传的URL</param>
		/// <param name="MaxThreadCount">上传或下载文件的线程个数</param>
		public DownloadTask (string SaveFileName, string HttpUrl, int MaxThreadCount)
		{
			this.SaveFileName = SaveFileName;
			this.HttpUrl = HttpUrl;
			this.MaxThreadCount = MaxThreadCount;
		}

		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="AttID">附件ID</param>
		/// <param name="FName">文件名</param>
		/// <param name="SaveFileName">文件下载或上传后保存文件保存在本机上的绝对路径</param>
		/// <param name="HttpUrl">文件下载或上传的URL</param>
		public DownloadTask (string AttID, string FName,string SaveFileName, string HttpUrl)
		{
			this.SaveFileName = SaveFileName;
			// These assign the parameters, which hide the properties of the same name, with their
			// UTF-8 URL encoding (a space becomes '+') before they go into the query string.
			AttID = HttpUtility.UrlEncode (AttID,System.Text.Encoding.UTF8);
			FName = HttpUtility.UrlEncode (FName, System.Text.Encoding.UTF8);
			string agr = String.Format ("?Id={0}&fName={1}",AttID,FName);
			this.HttpUrl = HttpUrl + agr;
			MaxThreadCount = 8;
		}
        /// <summary>
        /// Stop aborts outstanding block transfers and writes the resume record when a checksum is
        /// known.
        /// </summary>
        ~DownloadTask()
        {
            Stop();
        }
		/// <summary>
		/// 获取文件的长度
		/// </summary>
		private void GetFileInfo ()
		{
			try {
				GC.Collect ();
				string url = System.Text.Encoding.UTF8.GetString (System.Text.Encoding.UTF8.GetBytes (HttpUrl.Trim ()));
				// EscapeUriString escapes characters such as spaces but keeps '?', '&' and '+', so
				// the query built in the constructor keeps its structure.
				url = Uri.EscapeUriString (url);
				headerRequest = (System.Net.HttpWebRequest)(System.Net.HttpWebRequest.Create (url));
                // Process-wide setting, raised so parallel block requests to one host are not
                // queued behind the default per-host limit.
                System.Net.ServicePointManager.DefaultConnectionLimit=60;
				headerRequest.Headers.Add ("Account", "ceshi");
				headerRequest.Headers.Add ("Authorization", "Bearer " + Token.GetToken ());
				// Only the first byte is requested, but FileSize is still read from
				// Content-Length, so the server must report the full length there.
				headerRequest.AddRange (0, 0);
				headerRequest.Method = "POST";
				// Sends the POST body at once instead of waiting for a 100 Continue reply.
				headerRequest.ServicePoint.Expect100Continue = false;
				headerRequest.Accept = "text/html, application/xhtml+xml, */*";
				headerRequest.ContentType = "application/x-www-form-urlencoded";
				string postData = "attId=222";
				//将POST数据转换成byte数组
				byte[] postDataBytes = System.Text.Encoding.ASCII.GetBytes (postData);
				//在HttpWebRequest的RequestStream里写入POST数据
				headerRequest.ContentLength = postDataBytes.Length;
				using (Stream stream = headerRequest.GetRequestStream ()) {
					stream.Write (postDataBytes, 0, postDataBytes.Length);
				}
				System.Net.WebResponse resp = headerRequest.GetResponse ();
				System.Net.WebHeaderCollection header = resp.Headers;
				// A missing MD5 header leaves FileMD5 null, which DownFile treats as no file
				// found.
				FileMD5 = header ["MD5"];
				FileSize = long.Parse (header ["Content-Length"]);
				if (resp != null)
					resp.Close ();
				if (headerRequest != null) {
					headerRequest.Abort ();
					headerRequest = null;
				}
				// Tagging the error with ServerException makes DoFileTransferException pass it to
				// the handler without counting a retry.
				if (header ["operTag"] == "N") {
					string message = header ["operDesc"];
					Exception exception = new Exception (message);
					exception.Data.Add ("ServerException", "Y");
					DoFileTransferException (exception, false);
				}
				if (TranProgress != null && IsRuning) {
					TranProgress (this, Process);
				}
			} catch (System.Net.WebException e) {
				LogHelper.WriteException (e);
				DoFileTransferException (e, false);
				if (IsRuning) {
					GetFileInfo ();
				}
			}
		}
		
        /// <summary>
        /// 下载文件
        /// </summary>
        public void DownFile()
        {
			// Fresh counters for every run, including the restart after a checksum mismatch.
			_retransTime = 0;
			IsRuning = true;
			RealDownSize = 0;
			lock (obj) {
				downList.Clear ();
			}
				
			// Loops until a checksum arrives, since it is needed both to verify the file and to
			// name the resume record; it exits early when stopped.
			while (true) {
				GetFileInfo ();
				if (IsRuning == false)
					return;
				if (!string.IsNullOrEmpty (FileMD5))
					break;
				Exception excepton = new Exception ("没有从服务器获取到文件！");
				excepton.Data.Add ("ServerException", "Y");
				// True only when a handler sets the flag, because server errors do not advance the
				// retry count; otherwise the header request is repeated.
				bool abort = DoFileTransferException (excepton, false);
				if (abort) {
					if (FileTranOver != null && IsRuning) {
						object Tag = null;
						FileTranOver (this, SaveFileName, HttpUrl, ref Tag);
					}
					return;
				}
			}
            // Resumes only when a record named after the checksum matches the size, checksum,
            // target path and URL, ignoring case, and the partial file still exists; otherwise the
            // whole file is downloaded again.
            if (IsHistoryName(FileMD5) && File.Exists(AppDomain.CurrentDomain.BaseDirectory+"\\history\\download\\" + FileMD5))
            {
                FileTransferHistory history = FileTransferHistory.LoadFromFile<FileTransferHistory>(AppDomain.CurrentDomain.BaseDirectory + "\\history\\download\\" + FileMD5);
                if (history != null)
                {
					if (history.FileLength == this.FileSize && history.Md5.Equals(FileMD5, System.StringComparison.InvariantCultureIgnoreCase) && history.FileName.Equals(SaveFileName, System.StringComparison.InvariantCultureIgnoreCase) && File.Exists(SaveFileName) && HttpUrl.Equals(history.Url, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        DownHistory(history);
                        return;
                    }
                }
            }
            NewDown();
        }
		/// <summary>
		/// 暂停下载
		/// </summary>
		public void Stop ()
		{
			// IsRuning is cleared first so callbacks from aborted blocks neither report nor
			// restart; then each block's current offset is saved.
			try {
				IsRuning = false;
				if (headerRequest != null) {
					headerRequest.Abort ();
					headerRequest = null;
				}
				lock (obj) {
					foreach (HttpFileDown down in downList) {
						down.Stop ();
					}
				}

				SaveHistory ();
			} catch (Exception exception) {
				LogHelper.WriteException (exception);
			}
		}
		/// <summary>
		/// 恢复下载
		/// </summary>
		/// <param name="history"></param>
		void DownHistory (FileTransferHistory history)
		{
			// Builds one transfer per unfinished block of the record, each continuing from its
			// TranOffset.
			downList.Clear ();
			try {
				RealDownSize = 0;
				long filesLength = 0;

				lock (obj) {
					foreach (FileBlock block in history.FileBlockList) {
						HttpFileDown down = new HttpFileDown (block, history.Url);
						down.BlockTranOver += new BlockTranOver (down_BlockTranOver);
						down.BlockReader += new BlockReader (down_BlockReader);
						down.FileTransferException += new FileTransferException (OnFileTransferException);
						downList.Add (down);
						// Remaining bytes of a block: a block 0..4,194,304 with TranOffset
						// 1,000,000 still needs 3,194,304.
						filesLength += block.BlockEnd - block.TranOffset;
					}
				}
				// Finished blocks are absent from the record, so they count as done: a
				// 10,000,000-byte file with 3,000,000 remaining starts at 0.7.
				RealDownSize = FileSize - filesLength;
				if (this.TranProgress != null) {
					LastProcess = Process;
					this.TranProgress (this, Process);
				}
				lock (obj) {
					foreach (HttpFileDown down in downList) {
						Down (down);
					}
				}
               
			} catch (Exception exception) {
				LogHelper.WriteException (exception);
			}

		}

		/// <summary>
		/// 构造一个新的下载任务
		/// </summary>
		void NewDown ()
		{
			while (true) {
				try {
					// Creates or truncates the target and sets its full length so each block can
					// write at its own offset; on failure it tries again until stopped.
					using (FileStream fileStream = File.Create (SaveFileName)) {
						fileStream.SetLength (FileSize);
					}
				} catch (Exception exception) {
					LogHelper.WriteException (exception);
					_writtenLogsTime++;
					if (IsRuning)
						continue;
					else {
						return;
					}
				}


				break;
			}
			downList.Clear ();
			// For example, 5,000,000 bytes over 8 blocks gives 625,000 per block, below the
			// minimum, so the count becomes round(2.38) = 2 blocks of 2,500,000; a tiny file
			// rounds to 0 and is raised to 1.
			if (FileSize / MaxThreadCount < MinBlockSize) {
				MaxThreadCount = (int)Math.Round ((double)FileSize / MinBlockSize, 0);
				MaxThreadCount = MaxThreadCount > 0 ? MaxThreadCount : 1;
			}
				long everyFileLength = FileSize / MaxThreadCount;
			lock (obj) {
				int i = 0;
				// All blocks but the last span everyFileLength; the last runs to FileSize to
				// absorb the division remainder, e.g. 10,000,001 bytes in 4 blocks gives a last
				// block 7,500,000..10,000,001.
				for (i = 0; i < MaxThreadCount - 1; i++) {
					FileBlock block = new FileBlock ();
					block.TranOffset = block.BlockStart = i * everyFileLength;
					block.BlockEnd = (i + 1) * everyFileLength;
					block.FileMD5 = FileMD5;
					block.SaveFileName = SaveFileName;
					HttpFileDown down = new HttpFileDown (block, HttpUrl);
					down.BlockTranOver += new BlockTranOver (down_BlockTranOver);
					down.BlockReader += new BlockReader (down_BlockReader);

					down.FileTransferException += new FileTransferException (OnFileTransferException);
					downList.Add (down);
				}
				FileBlock lastBlock = new FileBlock ();
				lastBlock.TranOffset = lastBlock.BlockStart = (MaxThreadCount - 1) * everyFileLength;
				lastBlock.BlockEnd = FileSize;
				lastBlock.FileMD5 = FileMD5;
				lastBlock.SaveFileName = SaveFileName;
				HttpFileDown lastDown = new HttpFileDown (lastBlock, HttpUrl);
				lastDown.BlockTranOver += new BlockTranOver (down_BlockTranOver);
				lastDown.BlockReader += new BlockReader (down_BlockReader);
				lastDown.FileTransferException += new FileTransferException (OnFileTransferException);
				
				downList.Add (lastDown);
			}
			if (!IsRuning)
				return;
			lock(obj) {
				foreach (HttpFileDown blockdown in downList) {
					try {
						Down (blockdown);
					} catch (Exception exception) {
						LogHelper.WriteException (exception);
					}
				}
			}
			// Written right after the start so an interrupted run can resume.
			SaveHistory ();
		}
		/// <summary>
		/// 保存下载或上传的记录
		/// </summary>
		private void SaveHistory ()
		{
			try {
				// Without a checksum there is no name for the record.
				if (string.IsNullOrEmpty (FileMD5))
					return;
				FileTransferHistory history = new FileTransferHistory ();
				history.FileBlockList = new List<FileBlock> ();
				// Only blocks still in downList are written, so finished blocks are left out and
				// counted as done on resume.
				lock (obj) {
					foreach (HttpFileDown down in downList) {
						history.FileBlockList.Add (down.CurrentBlock);
					}
				}
				history.FileLength = FileSize;
				history.FileName = SaveFileName;
				history.Md5 = FileMD5;
				history.Url = HttpUrl;
				// An empty list means every block finished, so no record is written.
				if (history.FileBlockList.Count > 0) {
					history.Save (FileTransferKind.ftkDownload);
				}
			} catch (Exception exception) {
				LogHelper.WriteException (exception);
			}
		}

		/// <summary>
		/// Called by block transfers with the byte count just written; progress is raised only when
		/// the two-decimal fraction changes, roughly a hundred reports per download.
		/// </summary>
		private void down_BlockReader (int Len)
		{
			lock (DownObj) {
				RealDownSize += Len;
				if (this.TranProgress != null && this.Process != LastProcess && IsRuning) {
					LastProcess = this.Process;
					this.TranProgress (this, Process);
				}
			}
		}

		private float Process {
			get {
				// Two decimals, e.g. 1,234,567 of 10,000,000 gives 0.12; the division is in
				// double, so a FileSize of zero gives NaN or infinity, not an exception.
				return (float)Math.Round ((double)RealDownSize / FileSize, 2);
			}
		}
		/// <summary>
		/// 速度
		/// </summary>
		public long Speed {
			get {
				lock (obj) {
					long speed = 0;
					foreach (HttpFileDown down in downList) {
						speed += down.Speed;
					}
					return speed;
				}

			}
			// Assigns the same value to every active block, not a share of it.
			set {
				lock (obj) {
					foreach (HttpFileDown down in downList) {
						down.Speed = value;
					}
				}

			}
		}
		/// <summary>
		/// Guards downList between the calling thread and block callbacks.
		/// </summary>
		object obj = new object ();

		private static bool IsHistoryName (string name)
		{
			// The checksum is used as a file name, so it must be non-empty, have no invalid
			// file-name characters and not be only dots, keeping the record inside the history
			// folder.
			return !string.IsNullOrEmpty (name) && name.IndexOfAny (Path.GetInvalidFileNameChars ()) < 0 && name.Trim ('.').Length > 0;
		}
        /// <summary>
        /// 异步下载
        /// </summary>
		static void Down(HttpFileDown blockDown )
        {
            // BeginInvoke runs the block's DownFile on a thread-pool thread, and the caller does
            // not wait for it.
            MethodInvoker method = new MethodInvoker(() => 
            {
                blockDown.DownFile();
            });
            method.BeginInvoke(null,null);
        }

		void down_BlockTranOver (object sender, FileBlock block)
		{
			bool isAllDown = false;
			// Removal and the emptiness test share one lock, so only the callback that removes the
			// last block sees isAllDown true.
			lock (obj) {
				downList.Remove (sender as HttpFileDown);
				isAllDown = downList.Count == 0;
			}
			if (isAllDown) {
				if (downList.Count == 0) {
					// Hashes the whole saved file. On a match the resume record is deleted and
					// FileTranOver is raised. On a mismatch the record is deleted too, and
					// DownFile starts over with a new header request and file.
					string md5 = MD5Helper.CretaeMD5 (SaveFileName);
					if (md5.Equals (FileMD5, StringComparison.InvariantCultureIgnoreCase)) {
						if (IsHistoryName (FileMD5) && File.Exists (AppDomain.CurrentDomain.BaseDirectory + "\\history\\download\\" + FileMD5)) {
							try {
								File.Delete (AppDomain.CurrentDomain.BaseDirectory + "\\history\\download\\" + FileMD5);
							} catch (Exception) {
							}
						}
						if (this.FileTranOver != null && IsRuning) {
							object Tag = null;
							this.FileTranOver (this, SaveFileName, HttpUrl, ref Tag);
						}
					} else {
						if (IsHistoryName (FileMD5) && File.Exists (AppDomain.CurrentDomain.BaseDirectory + "\\history\\download\\" + FileMD5)) {
							try {
								File.Delete (AppDomain.CurrentDomain.BaseDirectory + "\\history\\download\\" + FileMD5);
							} catch (Exception) {
							}
						}
						// DownFile resets the retry counter, so a mismatch does not count toward
						// RetransTime; the restart runs on this block's thread.
						DownFile ();
						return;
					}
				} else {
					SaveHistory ();
				}
			}
		}
		public event FileTransferException FileTransferException;
		void OnFileTransferException (object sender, Exception exception, ref bool abort)
		{
			// Block errors are handled one at a time across all tasks, then like the task's own
			// errors; the result goes back through abort so the block knows whether to give up.
			lock (exceptionObj) {
				
				abort = DoFileTransferException (exception, abort);
			}
		}
		protected bool DoFileTransferException (Exception exception, bool abort)
		{
			_writtenLogsTime++;
			// ServerException errors go straight to the handler; others only advance _retransTime.
			// Once the count exceeds RetransTime, the handler is asked with the flag preset to
			// true: leaving it stops the task, clearing it resets the count. With RetransTime 3,
			// the fourth network error asks the handler.
			bool flag = abort;
			//如果不是中断的状态
			if (IsRuning) {
				if (exception.Data.Contains ("ServerException")) {
					if (FileTransferException != null) {
						FileTransferException (this, exception, ref flag);
					}
				} else {
					_retransTime++;//重传次数计数
				}
				if (_retransTime > RetransTime) {
					flag = true;
					if (FileTransferException != null) {
						FileTransferException (this, exception, ref flag);
					}
					if (!flag) {
						_retransTime = 0;
					}
				}
			}
			// A true result stops the whole task, aborting every block and saving the record.
			if (flag) {
				this.Stop ();
			}
			return flag;
		}
        /// <summary>
        /// 下载完成事件
        /// </summary>
        public event FileTranOver FileTranOver;
        /// <summary>
        /// 上传/下载进度
        /// </summary>
        public event FileProgress TranProgress;
    }
    /// <summary>
    /// 文件传输记录
    /// </summary>
    [Serializable]
	class FileTransferHistory
    {
        #region 属性定义
        private string url;
        /// <summary>
        /// 文件服务URL
        /// </summary>
        public string Url
        {
            set { url = value; }
            get { return url; }
        }
        private string fileName;
        /// <summary>
        /// 文件在本机的绝对路径
        /// </summary>
        public string FileName
        {
            set { fileName = value; }
            get { return fileName; }
        }
        private string md5;
        /// <summary>
        /// 文件的MD编码
        /// </summary>
        public string Md5
        {
            set { md5 = value; }
            get { return md5; }
        }
        private long fileLength;
        /// <summary>
        /// 文件长度
        /// </summary>
        public long FileLength
        {
            set { fileLength = value; }
            get { return fileLength; }
        }
        private List<FileBlock> fileBlockList;
        /// <summary>
        /// Unfinished blocks with their current TranOffset, from which DownHistory resumes.
        /// </summary>
        internal List<FileBlock> FileBlockList
        {
            set { fileBlockList = value; }
            get { return fileBlockList; }
        }
        #endregion
        #region 方法定义
        /// <summary>
        /// 保存文件传输的记录
        /// </summary>
        /// <param name="fileTransferType">文件的传输类型</param>
        public  void Save(FileTransferKind fileTransferType)
        {
            // The class is [Serializable] without data contract attributes, so the serializer
            // writes its fields, private ones included.
            System.Runtime.Serialization.DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(FileTransferHistory));
			string directory = null;
            if (fileTransferType == FileTransferKind.ftkDownload)
            {
				directory = AppDomain.CurrentDomain.BaseDirectory + "\\history\\download\\";
            }
            else
            {
				directory = AppDomain.CurrentDomain.BaseDirectory + "\\history\\upload\\";
            }
			if (!Directory.Exists (directory)) {
				Directory.CreateDirectory (directory);
			}
			if (string.IsNullOrEmpty(this.Md5))
				return;
			// Same name rule as IsHistoryName, so the record is always a plain file inside the
			// history folder.
			if (this.Md5.IndexOfAny (Path.GetInvalidFileNameChars ()) >= 0 || this.Md5.Trim ('.').Length == 0)
				return;
            try
            {
				// File.Create overwrites an earlier record for the same checksum, so only the
				// latest offsets are kept.
				using (System.IO.FileStream fileStream = System.IO.File.Create (directory + "\\" + this.Md5)) {
					serializer.WriteObject (fileStream, this);
					fileStream.Dispose ();
				}
            }
            catch(System.Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// 从文件中加载下载任务
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static T LoadFromFile<T>(string FileName)
        {
            try
            {
				// Any failure, including a missing or unreadable record, is logged and returns
				// default(T), which is null here; DownFile treats null as no record.
				using (FileStream fileStream = new FileStream (FileName, FileMode.Open, FileAccess.Read)) {
					System.Runtime.Serialization.DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer (typeof(T));
					T t = (T)serializer.ReadObject (fileStream);
					fileStream.Close ();
					fileStream.Dispose ();
					return t;
				}
            }
            catch (Exception ex)
            {

                LogHelper.WriteException(ex);
                return default(T);
            }
            
        }
        #endregion
    }
}
