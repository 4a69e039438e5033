using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using BridaLin.Common.MD5;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// One instance drives one file: call UploadFile to start, and Stop to halt, which also writes
    /// the block history that the next UploadFile can resume from.
    /// </summary>
    public class UploadTask
    {
        #region 属性

        /// <summary>
        /// Full local path; it is hashed, read by every block through SaveFileName, and compared
        /// with the history's FileName ignoring case.
        /// </summary>
        public string UploadFileName;
        /// <summary>
        /// Target of both the block uploads and the final check request; a saved history is reused
        /// only if its Url equals this, ignoring case.
        /// </summary>
        public string HttpUrl;

        /// <summary>
        /// 文件总大小，单位为字节
        /// </summary>
        private long _fileSize;

        /// <summary>
        /// Set by GetFileInfo, so it stays zero until UploadFile has run.
        /// </summary>
        public long FileSize
        {
            get { return _fileSize; }
        }

        /// <summary>
        /// 文件MD5验证码
        /// </summary>
        private string _fileMD5;

        /// <summary>
        /// Empty until GetFileInfo succeeds; while it is empty, UploadFile returns at once and
        /// SaveHistory writes nothing.
        /// </summary>
        public string FileMD5
        {
            get { return _fileMD5; }
        }

        /// <summary>
        /// 单个块最小的尺寸，等于1M，也就是说，如果线程数不为1（也就是多线程），
        /// 但文件尺寸小于1M时，仍然只采用单线程下载
        /// </summary>
        static long MinBlockSize = 1024 * 1024;

        /// <summary>
        /// 重试次数
        /// </summary>
        public int RetryTime { get; set; }

        /// <summary>
        /// 服务器账号
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// 服务器密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Copied onto every block uploader and sent URL-escaped as a header in the final check
        /// request.
        /// </summary>
        public string Signature { get; set; }

        /// <summary>
        /// Bare file name without its directory; it is UTF-8 URL-encoded into the final request and
        /// handed to UploadOver.
        /// </summary>
        public string filename { get; set; }

        public string eid { get; set; }

        /// <summary>
        /// A fresh GUID per instance, copied to every block uploader and sent in the final request,
        /// so all requests of one task carry the same value.
        /// </summary>
        public string tId { get; set; }

        public string ProjectId { get; set; }

        /// <summary>
        /// Local time to the millisecond followed by the original extension, so report.pdf yields
        /// seventeen digits followed by .pdf.
        /// </summary>
        public string AttPath { get; set; }

        private object _tag;

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        #endregion
        /// <summary>
        /// Passed to each HttpFileUpload constructor.
        /// </summary>
        public String Validation = String.Empty;

        /// <summary>
        /// Requested block count; NewUpload may lower it for small files, and the lowered value
        /// stays in this field for later calls.
        /// </summary>
        public int MaxThreadCount = 6;
        /// <summary>
        /// Uploaders still transferring, guarded by _pubLockObj; it shrinks as blocks finish, and
        /// reaching a count of zero is the completion signal.
        /// </summary>
        private List<HttpFileUpload> uploadList = new List<HttpFileUpload>();

        /// <summary>
        /// Account, Password and Signature keep the fixed defaults assigned first, while Validation
        /// is overwritten by the argument further down.
        /// </summary>
        public UploadTask(string uploadFileName, string httpUrl, int maxThreadCount, int retryTime, string validation, string projectId,string eID)
        {
            Account = "account_test01";
            Password = "password_test01";
            Validation = "validation_test01";
            this.Signature = "signature_01";
            this.filename = System.IO.Path.GetFileName(uploadFileName);
            this.tId = Guid.NewGuid().ToString(); 
            UploadFileName = uploadFileName;
            HttpUrl = httpUrl;
            this.eid = eID;
            MaxThreadCount = maxThreadCount;
            RetryTime = retryTime;
            Validation = validation;
            this.ProjectId = projectId;
            this.AttPath = DateTime.Now.ToString("yyyyMMddHHmmssfff") + Path.GetExtension(uploadFileName);
        }

        /// <summary>
        /// Uses five blocks and ten retries, and Validation keeps its default because no argument
        /// supplies it.
        /// </summary>
        public UploadTask(string FilePath, string httpUrl, string projectId, string eID = "")
        {
            Account = "account_test01";
            Password = "password_test01";
            Validation = "validation_test01";
            this.Signature = "signature_01";
            UploadFileName = FilePath;
            this.filename = Path.GetFileName(FilePath);
            HttpUrl = httpUrl;
            MaxThreadCount = 5;
            RetryTime = 10;
            this.tId = System.Guid.NewGuid().ToString(); 
            this.ProjectId = projectId;
            this.eid = eID;
            this.AttPath = DateTime.Now.ToString("yyyyMMddHHmmssfff") + Path.GetExtension(FilePath);
        }

        /// <summary>
        /// Stop also saves the history, so an instance collected mid-upload still leaves a
        /// resumable record; this runs on the finalizer thread.
        /// </summary>
        ~UploadTask()
        {
            Stop();
        }

        /// <summary>
        /// 取得上传文件的长度
        /// </summary>
        private void GetFileInfo()
        {
            // Hashes the whole file before reading its length. On the first UploadFile call
            // IsRuning is still false, so a failure only logs and UploadFile returns on the empty
            // MD5; after a restart IsRuning is true and the method calls itself again until the
            // retry count is used up.
            try
            {
                this._fileMD5 = MD5Helper.CretaeMD5(UploadFileName);
                var uploadFile = new FileInfo(UploadFileName);
                this._fileSize = uploadFile.Length;
            }
            catch(Exception ex)
            {
                LogHelper.WriteException(ex);
                _writtenLogsTime++;//错误日志记录
                if (IsRuning) 
                {
                    DoFileTransferException(ex, false);
                    if (IsRuning)
                        GetFileInfo(); 
                    else
                        this._fileMD5 = string.Empty;
                }
            }
        }

        /// <summary>
        /// Guards uploadList against block threads, Speed and Stop working on it at once.
        /// </summary>
        object _pubLockObj = new object();
        /// <summary>
        /// Count of non-server errors since the last UploadFile, compared against RetryTime.
        /// </summary>
        public int _retryTime = 0; 
        /// <summary>
        /// Set true by UploadFile and false by Stop; every retry path and the completion check test
        /// it, so Stop ends the recursive retries.
        /// </summary>
        public bool IsRuning = false;
        /// <summary>
        /// Bytes sent so far across all blocks; Process divides it by FileSize.
        /// </summary>
        public long RealUploadSize = 0;
 
        /// <summary>
        /// 开始上传文件
        /// </summary>
        public void UploadFile()
        {


            GetFileInfo();
            //自动获取md5
            if (string.IsNullOrEmpty(FileMD5)) return;
            // Resets the retry count, running flag and byte total so a restart after an MD5
            // mismatch begins from a clean state.
            _retryTime = 0;
            this.IsRuning = true;
            this.RealUploadSize = 0;


            lock (_pubLockObj)
            {
                uploadList.Clear();
            }
            // The history is keyed by content hash alone, so the same content at another path
            // finds this record, but the FileName check below then rejects it.
            string path = AppDomain.CurrentDomain.BaseDirectory + "history\\upload\\" + this.FileMD5;
            //如果存在文件的上传历史记录
            if (File.Exists(path))
            {
                var oldHistory = FileTransferHistory.LoadFromFile<FileTransferHistory>(AppDomain.CurrentDomain.BaseDirectory + "history\\upload\\" + this.FileMD5);
                // Resumes only if size, MD5, path, URL and the file's presence all match; any
                // difference starts over with NewUpload.
                if ((oldHistory != null) && (oldHistory.FileLength == this.FileSize)
                    && (oldHistory.Md5.Equals(this.FileMD5, StringComparison.InvariantCultureIgnoreCase))
                    && (oldHistory.FileName.Equals(this.UploadFileName, StringComparison.InvariantCultureIgnoreCase)) && File.Exists(this.UploadFileName)
                    && (this.HttpUrl.Equals(oldHistory.Url, StringComparison.InvariantCultureIgnoreCase)))
                {
                    restoreUploadHistory(oldHistory);
                }
                else
                { NewUpload(); }

            }
            else
            {
                NewUpload();
            }


        }

        /// <summary>
        /// Clears the flag before stopping the blocks, so exceptions raised while they shut down
        /// see IsRuning false and trigger no retry. The history saved afterwards holds only the
        /// unfinished blocks.
        /// </summary>
        public void Stop()
        {
            this.IsRuning = false;
            lock (_pubLockObj)
            {
                foreach (var block in uploadList)
                {
                    block.Stop();
                }
            }
            SaveHistory();
        }

        /// <summary>
        /// 恢复上传历史
        /// </summary>
        /// <param name="history"></param>
        private void restoreUploadHistory(FileTransferHistory history)
        {
            uploadList.Clear();
            this.RealUploadSize = 0;
            // Sum of the bytes still to send across the saved blocks.
            long HasSize = 0;
            lock (_pubLockObj)
            {
                foreach (var block in history.FileBlockList)
                {
                    // Built on history.Url, which the check in UploadFile requires to equal
                    // HttpUrl ignoring case.
                    var uploadfile = new HttpFileUpload(block, history.Url, this.Validation, this.FileSize, this.FileMD5, ProjectId);
                    uploadfile.Account = Account;
                    uploadfile.Password = Password;
                    uploadfile.Signature = Signature;
                    uploadfile.filename = filename;
                    uploadfile.tId = tId;
                    uploadfile.eId = eid;
                    uploadfile.AttPath = AttPath;
                    uploadfile.BlockTranOver += new BlockTranOver(upload_BlockTranOver);
                    uploadfile.BlockReader += new BlockReader(upload_BlockReader);

                    uploadfile.FileTransferException += OnFileTransferException;
                    uploadList.Add(uploadfile);
                    // What remains of one block: a block from 0 to 1,048,576 with TranOffset
                    // 524,288 still has 524,288 bytes to send.
                    HasSize += block.BlockEnd - block.TranOffset;
                }
            }

            // With a 3 MB file and 1 MB remaining, RealUploadSize starts at 2 MB, so the first
            // progress report is 0.67.
            this.RealUploadSize = this.FileSize - HasSize;
            if (TranProgress != null)
            {
                LastProcess = Process;
                TranProgress(this, Process);
            }

            // Started outside the lock; each DoUploadBlock returns at once.
            HttpFileUpload[] toStart;
            lock (_pubLockObj)
            {
                toStart = uploadList.ToArray();
            }
            foreach (var block in toStart)
            {
                DoUploadBlock(block);
            }
        }

        /// <summary>
        /// Cuts the file into MaxThreadCount adjacent ranges, starts them all, then saves the first
        /// history.
        /// </summary>
        private void NewUpload()
        {
            uploadList.Clear();
            // Keeps blocks near 1 MB or larger. A 3.4 MB file with 6 threads becomes
            // Math.Round(3.4) = 3 blocks, and a 300 KB file rounds to 0 and is raised to 1.
            // Math.Round rounds halves to even, so 2.5 MB gives 2.
            if (FileSize / MaxThreadCount < MinBlockSize)
            {
                MaxThreadCount = (int)Math.Round((double)this.FileSize / MinBlockSize, 0);
                MaxThreadCount = MaxThreadCount > 0 ? MaxThreadCount : 1;
            }
            // Integer division, so the remainder goes to the last block. For 10,000,001 bytes over
            // 3, blocks end at 3,333,333 and 6,666,666, and the last one runs to 10,000,001.
            long SingleBlockSize = FileSize / MaxThreadCount;
            lock (_pubLockObj)
            {
                // Builds every block but the last. Each BlockEnd equals the next BlockStart, so
                // the end is exclusive, and TranOffset starts at BlockStart because nothing has
                // been sent yet.
                for (int i = 0; i < MaxThreadCount - 1; i++)
                {
                    var tmpFileBlock = new FileBlock
                                     {
                                         TranOffset = i * SingleBlockSize,
                                         BlockStart = i * SingleBlockSize,
                                         BlockEnd = (i + 1) * SingleBlockSize,
                                         FileMD5 = this.FileMD5,
                                         SaveFileName = UploadFileName
                                     };

                    // Every uploader gets the same identity fields and the same three handlers,
                    // which tie it back to this task's progress, completion and error logic.
                    var uploadfile = new HttpFileUpload(tmpFileBlock, HttpUrl, Validation, FileSize, FileMD5, ProjectId);
                    uploadfile.Account = Account;
                    uploadfile.Password = Password;
                    uploadfile.Signature = Signature;
                    uploadfile.filename = filename;
                    uploadfile.tId = tId;
                    uploadfile.eId = eid;
                    uploadfile.AttPath = AttPath;
                    uploadfile.BlockTranOver += new BlockTranOver(upload_BlockTranOver);
                    uploadfile.BlockReader += new BlockReader(upload_BlockReader);

                    uploadfile.FileTransferException += OnFileTransferException;
                    uploadList.Add(uploadfile);
                }

                //最后一个线程，直接下载到文件尾
                var endBlock = new FileBlock
                {
                    TranOffset = (MaxThreadCount - 1) * SingleBlockSize,
                    BlockStart = (MaxThreadCount - 1) * SingleBlockSize,
                    BlockEnd = this.FileSize,
                    FileMD5 = this.FileMD5,
                    SaveFileName = this.UploadFileName
                };
                HttpFileUpload endupload = new HttpFileUpload(endBlock, this.HttpUrl, this.Validation, this.FileSize, this.FileMD5, ProjectId);
                endupload.Account = Account;
                endupload.Password = Password;
                endupload.Signature = Signature;
                endupload.filename = filename;
                endupload.tId = tId;
                endupload.eId = eid;
                endupload.AttPath = AttPath;
                endupload.BlockTranOver += new BlockTranOver(upload_BlockTranOver);
                endupload.BlockReader += new BlockReader(upload_BlockReader);

                endupload.FileTransferException += new FileTransferException(this.OnFileTransferException);
                uploadList.Add(endupload);
            }
            // If Stop ran while the blocks were being built, they are kept in the list but never
            // started.
            if (!IsRuning) return;
            HttpFileUpload[] toStart;
            lock (_pubLockObj)
            {
                toStart = uploadList.ToArray();
            }
            foreach (HttpFileUpload httpFileUpload in toStart)
                DoUploadBlock(httpFileUpload);

            // Saved after the blocks start, so a history exists even if the process ends before
            // the first block finishes.
            SaveHistory();
        }

        #region 保存下载历史记录

        /// <summary>
        /// Snapshots each remaining uploader's CurrentBlock; finished blocks were already removed
        /// from the list, so they are not saved, and nothing is written when the list is empty.
        /// </summary>
        private void SaveHistory()
        {
            if (string.IsNullOrEmpty(FileMD5)) return;
            var curHistory = new FileTransferHistory();
            curHistory.FileBlockList = new List<FileBlock>();
            lock (_pubLockObj)
            {
                foreach (HttpFileUpload upload in uploadList)
                {
                    curHistory.FileBlockList.Add(upload.CurrentBlock);
                }
            }
            curHistory.FileLength = this.FileSize;
            curHistory.FileName = this.UploadFileName;
            curHistory.Md5= this.FileMD5;
            curHistory.Url = this.HttpUrl;
            if (curHistory.FileBlockList.Count > 0)
            {
                curHistory.Save(FileTransferKind.ftkUpload);
            }
        }

        #endregion 保存下载历史记录

        #region 下载块

        #region 一个块下载完成事件

        /// <summary>
        /// Static, so progress updates from every UploadTask instance share one lock.
        /// </summary>
        public static object BlockReaderLockObj = new object();//锁

        /// <summary>
        /// Len is the byte count a block reports. The event fires only when the two-decimal ratio
        /// changes, so reports come at most once per hundredth.
        /// </summary>
        private void upload_BlockReader(int Len)
        {
            lock (BlockReaderLockObj)
            {
                this.RealUploadSize += Len;
                if (TranProgress != null && Process != LastProcess && IsRuning)
                {
                    LastProcess = Process;
                    TranProgress(this, Process);
                }
            }
        }

        #endregion 一个块下载完成事件

        /// <summary>
        /// Rounded to two decimals: 1,536,000 of 10,240,000 bytes gives 0.15.
        /// </summary>
        private float Process
        {
            get { return (float)Math.Round((double)(this.RealUploadSize) / this.FileSize, 2); }
        }
        /// <summary>
        /// 文件上传速度,单位：字节/秒
        /// 用100ms内下载的字节数估值
        /// </summary>
        public long Speed
        {
            // Sums the Speed of each active uploader, so finished blocks stop counting once they
            // leave the list.
            get
            {
                lock (_pubLockObj)
                {
                    long speed = 0;
                    foreach (HttpFileUpload upload in uploadList)
                    {
                        speed += upload.Speed;
                    }
                    return speed;
                }
            }
            // Gives each uploader the full value rather than a share of it.
            set
            {
                lock (_pubLockObj)
                {
                    foreach (var upload in uploadList)
                    {
                        upload.Speed = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns at once; UploadFile runs on a thread-pool thread, so block completions and
        /// errors arrive on those threads, not the UI thread.
        /// </summary>
        private static void DoUploadBlock(HttpFileUpload httpFileUpload)
        {
            MethodInvoker m = delegate()
                              {
                                  httpFileUpload.UploadFile();
                              };
            m.BeginInvoke(null, null);
        }
        #endregion



        #region HttpFileUpload代理发送事件

        /// <summary>
        /// Receives the attID response header, the file name and AttPath.
        /// </summary>
        public delegate void uploadOver(string attID,string fileName,string attPath);

        /// <summary>
        /// 附件上传成功
        /// </summary>
        public event uploadOver UploadOver;
        /// <summary>
        /// 一个块的下载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="block">下载的文件块</param>
        private void upload_BlockTranOver(object sender, FileBlock block)
        {
            //当没有线程时，所有文件下载完成
            bool tranOver = false;
            // Removal and count share one lock, so exactly one thread sees the list become empty
            // and runs the final check.
            lock (_pubLockObj)
            {
                uploadList.Remove(sender as HttpFileUpload);
                if (uploadList.Count == 0)
                    tranOver = true;
            }
            if (tranOver)
            {
                
                // Returns null only after IsRuning has turned false, so the check below also keeps
                // a null dictionary from being read.
                var md5AndFileId = GetServerFileMd5AndFileId();


                if (!IsRuning)
                {
                    return;
                }
                var serverMd5 = md5AndFileId["FileMD5"];
                var historyName = AppDomain.CurrentDomain.BaseDirectory +  "\\history\\upload\\" + this.FileMD5;
                var attID = md5AndFileId["attID"];
                var fileName =this.filename;
                if (string.IsNullOrEmpty(fileName))
                    fileName = this.filename;

                // Compared ignoring case, so hex digits in either case match.
                if (serverMd5.Equals(this.FileMD5, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Deleting the history on success means a later upload of the same content
                    // starts fresh.
                    if (File.Exists(historyName))
                        File.Delete(historyName);

                    if (FileTranOver != null && IsRuning)
                    {
                        // FileId from the server response, passed by reference to the handlers.
                        object id = md5AndFileId["FileId"];
                        FileTranOver(this, this.UploadFileName, this.HttpUrl, ref id);
                    }

                    //一个附件上传成功需要进行的操作 添加附件
                    if (UploadOver != null)
                        UploadOver(attID,fileName,AttPath);

                }
                else//文件MD5不相同
                {
                    // On a mismatch the history is removed, so UploadFile finds none and NewUpload
                    // sends every block again; _retryTime is reset there too, so mismatches are
                    // counted separately and end the task once they exceed RetryTime.
                    if (File.Exists(historyName))
                        File.Delete(historyName);
                    if (IsRuning)
                    {
                        if (++_mismatchTime > RetryTime)
                        {
                            _retryTime = RetryTime;
                            DoFileTransferException(new Exception("File MD5 does not match the server."), false);
                        }
                        else
                            UploadFile();//从期头开始上传
                    }
                }
            }
            else
                SaveHistory();
        }

        /// <summary>
        /// The static lock makes error handling from all block threads and all tasks run one at a
        /// time.
        /// </summary>
        private void OnFileTransferException(object sender, Exception exception,ref bool abort)
        {
            lock (exceptionObj)
            {
                DoFileTransferException(exception, abort);
            }
        }
        public static object exceptionObj = new object();
        /// <summary>
        /// Sends a header-only POST with the local MD5 and reads the MD5 response header. On any
        /// exception it reports through DoFileTransferException and, while IsRuning holds, sends
        /// the request again.
        /// </summary>
        private string GetServerFileMd5()
        {
            try
            {
                GC.Collect();//清理垃圾

                //创建请求
                HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(Uri.EscapeUriString(this.HttpUrl.Trim()));
                System.Net.ServicePointManager.DefaultConnectionLimit = 60;
                webrequest.Method = "POST";
                webrequest.ServicePoint.Expect100Continue = false;
                webrequest.AllowAutoRedirect = false;
                // Adds a Range header covering only byte zero.
                webrequest.AddRange(0, 0);
                webrequest.Timeout = 600000;
                webrequest.ReadWriteTimeout = 600000;
                webrequest.Headers.Add("FileMD5", this.FileMD5);
                webrequest.Headers.Add("Authorization", "Bearer " + Token.GetToken());
                 
                //返回请求                  
                WebResponse webresponse = webrequest.GetResponse();
                WebHeaderCollection webHeader = webresponse.Headers;

                //执行结果
                String serverMd5 = webHeader["MD5"];
                // The server signals failure with operTag N and puts the text in operDesc; the
                // ServerException mark makes DoFileTransferException stop at once instead of
                // counting a retry.
                if (webHeader["operTag"] == "N")
                {
                    var ex = new Exception(webHeader["operDesc"]);
                    ex.Data.Add("ServerException", "Y");
                    DoFileTransferException(ex, false);

                    if (!IsRuning)
                    {
                        return String.Empty;
                    }
                }
                //释放webrequest和webresponse
                if (webresponse != null)
                    webresponse.Close();
                if (webrequest != null)
                    webrequest.Abort();

                return (serverMd5 == null) ? String.Empty : serverMd5;
            }
            catch (Exception e)
            {
                DoFileTransferException(e, false);
                if (IsRuning)
                {
                    return GetServerFileMd5();
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Same request pattern as above, but it reads the FileId response header and resends while
        /// IsRuning holds.
        /// </summary>
        private string GetServerFileID()
        {
            try
            {
                GC.Collect();//清理垃圾
                //创建请求
                HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(Uri.EscapeUriString(this.HttpUrl.Trim()));
                System.Net.ServicePointManager.DefaultConnectionLimit = 60;
                webrequest.Method = "POST";
                webrequest.ServicePoint.Expect100Continue = false;
                webrequest.AllowAutoRedirect = false;
                webrequest.AddRange(0, 0);
                webrequest.Timeout = 600000;
                webrequest.ReadWriteTimeout = 600000;
                // The FileId header carries the file's MD5.
                webrequest.Headers.Add("FileId", this.FileMD5);
                webrequest.Headers.Add("Authorization", "Bearer " + Token.GetToken());

                //返回请求
                WebResponse webresponse = webrequest.GetResponse();
                WebHeaderCollection webHeader = webresponse.Headers;

                //执行结果
                String serverId = webHeader["FileId"];
                //释放webrequest和webresponse
                if (webresponse != null)
                    webresponse.Close();
                if (webrequest != null)
                    webrequest.Abort();

                if (webHeader["operTag"] == "N")
                {
                    var ex = new Exception(webHeader["operDesc"]);
                    ex.Data.Add("ServerException", "Y");
                    DoFileTransferException(ex, false);


                    if (!IsRuning)
                    {
                        return String.Empty;
                    }
                }
                return (serverId == null) ? String.Empty : serverId;
            }
            catch (Exception e)
            {
                LogHelper.WriteException(e);
                DoFileTransferException(e, false);
                if (IsRuning)
                {
                    return GetServerFileID();
                }
                else
                {
                    return String.Empty;
                }
            }
        }
        /// <summary>
        /// Sends the task's identity in headers and reads MD5, FileId, attID and fname from the
        /// response headers.
        /// </summary>
        private Dictionary<string, string> GetServerFileMd5AndFileId()
        {
            try
            {
                GC.Collect();//清理垃圾

                //创建请求
                HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(Uri.EscapeUriString(this.HttpUrl.Trim()));
                //每块1M，用于计算块数
                int BufferSize = 1024 * 1024;
                webrequest.Method = "POST";
                webrequest.ServicePoint.Expect100Continue = false;
                webrequest.AllowAutoRedirect = false;
                webrequest.AddRange(0, 0);
                webrequest.Timeout = 600000;
                webrequest.ReadWriteTimeout = 600000;
                // The POST has no body; everything travels in headers.
                webrequest.ContentLength = 0;


                System.Net.ServicePointManager.DefaultConnectionLimit = 1024;
                webrequest.AllowWriteStreamBuffering = true;
                webrequest.ProtocolVersion = HttpVersion.Version11;
                webrequest.ContentType = "application/x-www-form-urlencoded; charset=utf-8"


;


                webrequest.Headers.Add("Authorization", "Bearer " + Token.GetToken());
                webrequest.Headers.Add("Signature", Uri.EscapeDataString(this.Signature));
                webrequest.Headers.Add("Account", Uri.EscapeDataString(this.Account));
                webrequest.Headers.Add("Password", Uri.EscapeDataString(this.Password));
                webrequest.Headers.Add("FileMD5", this.FileMD5);
                webrequest.Headers.Add("FileId", this.FileMD5);
                // The file name is UTF-8 URL-encoded so non-ASCII names fit in a header, while the
                // credentials above use Uri.EscapeDataString.
                var filenameTmp = HttpUtility.UrlEncode(filename, System.Text.Encoding.UTF8);
                webrequest.Headers.Add("filename", filenameTmp);
                webrequest.Headers.Add("tId", this.tId);
                webrequest.Headers.Add("eId", this.eid);
                webrequest.Headers.Add("ProjectId", this.ProjectId);
                webrequest.Headers.Add("AttPath", this.AttPath);
                webrequest.Headers.Add("FileSize", this.FileSize.ToString());
                // Counts 1 MB units rounded up, so 2,500,000 bytes gives 3, whatever the number of
                // blocks actually used.
                double filecount = Math.Ceiling((double)this.FileSize / BufferSize);
                webrequest.Headers.Add("fileCount",filecount.ToString());
                //返回请求                  
                WebResponse   webresponse = webrequest.GetResponse();
                WebHeaderCollection webHeader = webresponse.Headers;

                //执行结果
                String serverMd5 = webHeader["MD5"];
                String serverId = webHeader["FileId"];
                //释放webrequest和webresponse
                if (webresponse != null)
                    webresponse.Close();
                if (webrequest != null)
                {
                    webrequest.KeepAlive = false;
                    webrequest.Abort();
                }

                // As in the other requests, operTag N raises a server exception, which stops the
                // task when a handler is attached.
                if (webHeader["operTag"] == "N")
                {
                    var ex = new Exception(webHeader["operDesc"]);
                    ex.Data.Add("ServerException", "Y");
                    DoFileTransferException(ex, false);


                    if (!IsRuning)
                    {
                        return null;
                    }
                }

                // attID and fName are stored as received and are null when the server omits those
                // headers.
                var jsonData = new Dictionary<string, string>();
                jsonData.Add("FileMD5", (serverMd5 == null) ? String.Empty : serverMd5);
                jsonData.Add("FileId", (serverId == null) ? String.Empty : serverId);
                jsonData.Add("attID", (webHeader["attID"]));
                jsonData.Add("fName", (webHeader["fname"]));
                return jsonData;
            }
            catch (Exception e)
            {
                LogHelper.WriteException(e);
                DoFileTransferException(e, false);
                if (IsRuning)
                {
                    return GetServerFileMd5AndFileId();
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region 下载过程中可能遇到的异常

        public event FileTransferException FileTransferException;

        /// <summary>
        /// Server exceptions stop the task and raise the event at once when a handler is attached,
        /// without counting a retry. Other errors add one to _retryTime. The return value says
        /// whether the task was aborted.
        /// </summary>
        protected bool DoFileTransferException(Exception exception, bool abort)
        {
            _writtenLogsTime++;//错误日志记录
            bool TempAbort = abort;
            if (IsRuning)
            {
                if (exception.Data.Contains("ServerException"))
                {
                    if (this.FileTransferException != null)
                    {
                        Stop();
                        this.FileTransferException(this, exception, ref TempAbort);
                    }
                }
                else _retryTime++;
                // The comparison is strictly greater, so with RetryTime 10 the eleventh counted
                // failure ends the run.
                if (_retryTime > RetryTime)
                {
                    TempAbort = true;
                    if (this.FileTransferException != null)
                    {
                        Stop();
                        this.FileTransferException(this, exception, ref TempAbort);
                    }
                    if
                    (!TempAbort)
                    {
                        // If a handler cleared the abort flag, the count starts again from zero.
                        _retryTime = 0;
                    }
                }
            }
            // An abort, either passed in or set above, stops all blocks and saves the history.
            if (TempAbort)
                Stop();
            return TempAbort;
        }
        #endregion

        #region 文件传输完成
        /// <summary>
        /// Raised once, after the server MD5 matches the local one.
        /// </summary>
        public event FileTranOver FileTranOver;

        #endregion

        #region 通知上传或下载进度
        /// <summary>
        /// Reports progress from 0 to 1 in steps of one hundredth.
        /// </summary>
        public event FileProgress TranProgress;
        /// <summary>
        /// 上一次通知的进度值，只有当前值与上一次变化时才通知
        /// </summary>
        private float LastProcess = 0;
        #endregion
        private int _writtenLogsTime = 0;//错误日志记录
        private int _mismatchTime = 0;
    }
}
