using FluentFTP;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// Downloads and uploads project files over FTP in passive mode with three connection retries.
    /// Batch methods report through events; the static upload helper throws instead.
    /// </summary>
    public class FluentFtpHelper
    {
        public static readonly string ToolCloudFilePath = "toolcloudfile";//云平台存储路径前缀

        /// <summary>
        /// FTP下载文件上传完成事件委托
        /// </summary>
        public delegate void DownFileOver(object sender, string fileName, string url, ref object responseData);
        /// <summary>
        /// FTP下载文件上传完成事件
        /// </summary>
        public event DownFileOver DownloadOver;

        /// <summary>
        /// 下载文件异常
        /// </summary>
        /// <param name="exception"></param>
        public delegate void DownFileOverException(Exception exception);

        public event DownFileOverException DownFileOverExceptionEvent;

        /// <summary>
        /// 文件上传异常
        /// </summary>
        /// <param name="exception"></param>
        public delegate void UploadOverException(Exception exception);

        public event UploadOverException UploadOverExceptionEvent;


        /// <summary>
        /// Assigned nowhere in this class; the task_ handlers below are meant for it.
        /// </summary>
        DownloadTask task = null;

        string _url = string.Empty;

        public FluentFtpHelper(string url)
        {
            _url = url;
        }

        /// <summary>
        /// 下载文件（用于下载压缩包、exe、数据库等）
        /// </summary>
        /// <param name="filePathList"></param>
        public void Download(List<string> filePathList, string projectId, bool isToolCloud = false, Action<FileTaskModel> updateProgress = null)
        {
            try
            {
                // Files land under WorkSpace/0000000000/Temp next to the executable. This folder
                // is not created here, so it must already exist.
                string saveFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkSpace", "0000000000", "Temp");
                string remotePath = projectId;
                foreach (var item in filePathList)
                {
                    var info = new FileTaskModel();
                    // Plain concatenation, not Path.Combine, so each item must begin with a
                    // separator. For example "\a.zip" gives "...Temp\a.zip".
                    info.SaveFileName = saveFilePath + item;
                    info.FName = item;
                    string downPath = string.Empty;
                    if (isToolCloud)//如果是云平台存储文件
                    {
                        // This uses FtpFileUpDownload's prefix, whereas CloudEvalMethodDownload
                        // uses this class's own ToolCloudFilePath.
                        downPath = FtpFileUpDownload.ToolCloudFilePath + "/" + projectId + info.FName;
                    }
                    else
                    {
                        // projectId and the item are joined with no separator, so the item
                        // supplies any leading slash.
                        downPath = projectId + info.FName;
                    }
                    var currFile = new FileTaskModel();
                    currFile.FtpHost = _url;
                    currFile.UserName = FtpFileUpDownload.FtpUserID;
                    currFile.PassWord = FtpFileUpDownload.FtpPassword;
                    currFile.FName = item;
                    DownloadFile(currFile, info.SaveFileName, downPath, updateProgress);
                }
                // Fires once after the whole list, with empty arguments. A failure in any file
                // skips it and raises the exception event instead.
                if (DownloadOver != null)
                {
                    object responseData = "";
                    DownloadOver("", "", "", ref responseData);
                }
            }
            catch (Exception ex)
            {
                if (DownFileOverExceptionEvent != null) DownFileOverExceptionEvent(ex);
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 云平台评标方法下载文件
        /// </summary>
        /// <param name="filePathList"></param>
        /// <param name="projectId"></param>
        /// <param name="isToolCloud"></param>
        /// <param name="updateProgress"></param>
        public string CloudEvalMethodDownload(List<string> filePathList, string projectId, bool isToolCloud = false, Action<FileTaskModel> updateProgress = null)
        {
            string retPath = string.Empty;
            try
            {
                // A separate TempCopy folder, created on demand.
                string saveFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkSpace", "0000000000", "TempCopy");//下载文件临时保存路径
                if (!Directory.Exists(saveFilePath))
                {
                    Directory.CreateDirectory(saveFilePath);
                }
                string remotePath = projectId;
                foreach (var item in filePathList)
                {
                    var info = new FileTaskModel();
                    info.SaveFileName = saveFilePath + item;
                    info.FName = item;
                    // Returns the local path of the last item, or an empty string if the list is
                    // empty or the first download throws.
                    retPath = info.SaveFileName;
                    string downPath = string.Empty;
                    if (isToolCloud)//如果是云平台存储文件
                    {
                        downPath = ToolCloudFilePath + "/" + projectId + info.FName;
                    }
                    else
                    {
                        downPath = projectId + info.FName;
                    }
                    var currFile = new FileTaskModel();
                    currFile.FtpHost = _url;
                    currFile.UserName = FtpFileUpDownload.FtpUserID;
                    currFile.PassWord = FtpFileUpDownload.FtpPassword;
                    currFile.FName = item;
                    DownloadFile(currFile, info.SaveFileName, downPath, updateProgress);
                }
                if (DownloadOver != null)
                {
                    object responseData = "";
                    DownloadOver("", "", "", ref responseData);
                }
            }
            catch (Exception ex)
            {
                if (DownFileOverExceptionEvent != null) DownFileOverExceptionEvent(ex);
                LogHelper.WriteException(ex);
            }
            return retPath;
        }

        /// <summary>
        /// FtpHost must be "host:port"; the port is taken after the last colon. Connection failures
        /// throw to the caller. Returns true only when FluentFTP reports Success.
        /// </summary>
        public bool DownloadFile(FileTaskModel currFile, string saveLocalPath, string downPath, Action<FileTaskModel> updateProgress = null)
        {
            using (FtpClient ftp = new FtpClient())
            {
                int portIndex = currFile.FtpHost.LastIndexOf(":");
                ftp.Host = currFile.FtpHost.Substring(0, portIndex);
                ftp.Port = currFile.FtpHost.Substring(portIndex + 1).ToInt32();
                // number of times to retry if connection fails
                ftp.RetryAttempts = 3;

                ftp.DataConnectionType = FtpDataConnectionType.PASV;
                ftp.Credentials = new NetworkCredential(currFile.UserName, currFile.PassWord);
                // The size is fetched once before the transfer so each progress report can carry
                // it.
                var filesize = ftp.GetFileSize(downPath);

                // download a file and ensure the local file is identical to the server file
                var result = ftp.DownloadFile(saveLocalPath, downPath, FtpLocalExists.Append, FtpVerify.Retry, (p) =>
                {
                    // Progress is a percentage text with two decimals, for example "42.50". The
                    // same currFile object is passed to every callback.
                    currFile.Progress = p.Progress.ToString("f2");
                    currFile.FileSize = filesize.ToString();
                    if (updateProgress != null)
                    {
                        updateProgress(currFile);
                    }
                });

                // Dispose also runs at the end of the using block, so these two calls only make
                // the disconnect explicit.
                ftp.Disconnect();
                ftp.Dispose();
                if (result == FtpStatus.Success)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 指定服务器文件是否存在
        /// </summary>
        /// <param name="currFile"></param>
        /// <param name="remotePath"></param>
        /// <returns></returns>
        public bool IsFileExists(FileTaskModel currFile, string remotePath)
        {
            bool isExists = false;
            using (FtpClient ftp = new FtpClient())
            {
                string[] strs = currFile.FtpHost.Split(':');
                ftp.Host = strs[0] + ":" + strs[1];
                ftp.Port = strs[2].ToInt32();
                // number of times to retry if connection fails
                ftp.RetryAttempts = 3;

                ftp.DataConnectionType = FtpDataConnectionType.PASV;
                ftp.Credentials = new NetworkCredential(currFile.UserName, currFile.PassWord);
                isExists = ftp.FileExists(remotePath);
            }
            return isExists;
        }

        /// <summary>
        /// Forwards the transfer-over event with its arguments unchanged.
        /// </summary>
        void task_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            if (DownloadOver != null)
            {
                DownloadOver(sender, fileName, url, ref responseData);
            }
        }

        /// <summary>
        /// Passes the exception on but never sets abort.
        /// </summary>
        void task_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            if (DownFileOverExceptionEvent != null) DownFileOverExceptionEvent(exception);
        }

        /// <summary>
        /// 压缩文件上传完成委托
        /// </summary>
        /// <param name="attID">附件后台ID</param>
        /// <param name="fileName">绝对文件名称</param>
        /// <param name="attPath">服务器保存附件路径</param>
        public delegate void uploadOver(string attID, string fileName, string attPath);

        /// <summary>
        /// 压缩文件上传完成事件
        /// </summary>
        public event uploadOver UploadOver;

        /// <summary>
        /// This always returns (true, null) once the upload returns. Failures surface as
        /// exceptions, not through the tuple.
        /// </summary>
        public static Tuple<bool, Exception> FtpUploadFile(FileTaskModel currFile, string remoteFilepath, bool isToolCloud = false, Action<FileTaskModel> updateProgress = null)
        {
            using (FtpClient ftp = new FtpClient())
            {

                int portIndex = currFile.FtpHost.LastIndexOf(":");
                ftp.Host = currFile.FtpHost.Substring(0, portIndex);
                ftp.Port = currFile.FtpHost.Substring(portIndex + 1).ToInt32();
                // number of times to retry if connection fails
                ftp.RetryAttempts = 3;
                ftp.DataConnectionType = FtpDataConnectionType.PASV;
                ftp.Credentials = new NetworkCredential(currFile.UserName, currFile.PassWord);
                // The remote path is remoteFilepath/FName, and with isToolCloud it becomes
                // toolcloudfile/remoteFilepath/FName.
                string remoteFilePath = remoteFilepath + "/" + currFile.FName;
                if (isToolCloud)
                {
                    remoteFilePath = ToolCloudFilePath + "/" + remoteFilepath + "/" + currFile.FName;
                }

                // The third argument true creates missing remote folders. An existing file is
                // overwritten, and no verification is done.
                var result = ftp.UploadFile(currFile.UploadFilePath, remoteFilePath, FtpRemoteExists.Overwrite, true, FtpVerify.None, (p) =>
                {
                    currFile.Progress = p.Progress.ToString("f2");
                    if (updateProgress != null)
                    {
                        updateProgress(currFile);
                    }
                });
            }
            Tuple<bool, Exception> retException = new Tuple<bool, Exception>(true, null);
            return retException;
        }

        public void UpLoad(List<string> filePathList, string projectId, bool isToolCloud = false)
        {
            try
            {
                // This sets the shared static server address, which every later user of
                // FtpFileUpDownload.FtpServerIP will see.
                FtpFileUpDownload.FtpServerIP = _url;
                string remoteFilePath = projectId;
                foreach (var item in filePathList)
                {
                    // Missing local files are skipped silently.
                    if (!File.Exists(item))
                    {
                        continue;
                    }
                    // Files from a BidFiles\Attachment folder go to projectId/BidFiles/Attachment,
                    // and everything else goes to the project root.
                    if (item.Contains("\\BidFiles\\Attachment"))
                        remoteFilePath = projectId + "/BidFiles/Attachment";
                    else remoteFilePath = projectId;
                    FileInfo fileInfo = new FileInfo(item);

                    var filetask = new FileTaskModel();
                    filetask.UploadFilePath = item;
                    filetask.OldFName = fileInfo.Name;
                    filetask.FName = fileInfo.Name;
                    filetask.FileSize = fileInfo.Length.ToString();
                    filetask.FtpHost = FtpFileUpDownload.FtpServerIP;
                    filetask.UserName = FtpFileUpDownload.FtpUserID;
                    filetask.PassWord = FtpFileUpDownload.FtpPassword;
                    Tuple<bool, Exception> tuple = FtpUploadFile(filetask, remoteFilePath, isToolCloud);
                    if (!tuple.Item1)
                    {
                        throw tuple.Item2;
                    }
                }

                // Fires only when every file succeeds. The first exception stops the loop, so
                // later files are not uploaded.
                if (UploadOver != null)
                {
                    UploadOver("", "", "");
                }
            }
            catch (Exception ex)
            {
                if (UploadOverExceptionEvent != null) UploadOverExceptionEvent(ex);
                LogHelper.WriteException(ex);
            }
        }

    }
}
