using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Web;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// Describes a byte range [BlockStart, BlockEnd] of a file, with a transfer offset, so it can
    /// be serialized.
    /// </summary>
    [Serializable]
    internal class FileBlock
    {
        private string saveFileName;

        public string SaveFileName
        {
            get { return saveFileName; }
            set { saveFileName = value; }
        }

        private string fileMD5;

        public string FileMD5
        {
            get { return fileMD5; }
            set { fileMD5 = value; }
        }
        private long blockStart;

        public long BlockStart
        {
            get { return blockStart; }
            set { blockStart = value; }
        }
        private long blockEnd;

        public long BlockEnd
        {
            get { return blockEnd; }
            set { blockEnd = value; }
        }
        private long tranOffset;

        public long TranOffset
        {
            get { return tranOffset; }
            set { tranOffset = value; }
        }
    }
    /// <summary>
    /// One transfer's state. The same instance is mutated and passed to progress callbacks.
    /// </summary>
    public class FileTaskModel
    {
        public string ID { get; set; }

        /// <summary>
        /// 上传文件路径-带文件名
        /// </summary>
        public string URL { get; set; }
        /// <summary>
        /// 任务名称-合同段编号
        /// </summary>
        public string TaskName { get; set; }
        /// <summary>
        /// 附件ID
        /// </summary>
        public string AttID { get; set; }
        /// <summary>
        /// 文件名称（保存名称）
        /// </summary>
        public string FName { get; set; }
        /// <summary>
        /// 文件名称（源名称）
        /// </summary>
        public string OldFName { get; set; }
        /// <summary>
        /// 本地保存路径
        /// </summary>
        public string SaveFileName { get; set; }
        /// <summary>
        /// 待上传本地文件路径
        /// </summary>
        public string UploadFilePath { get; set; }
        /// <summary>
        /// 上传操作人
        /// </summary>
        public string UpLoadID { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProtectId { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string EID { get; set; }
        /// <summary>
        /// 文件大小(与文件大小比较是否一致)
        /// </summary>
        public string FileSize { get; set; }
        /// <summary>
        /// 上传进度
        /// </summary>
        public string Progress { get; set; }
        /// <summary>
        /// 文件类型（0：项目电子文档 1：项目文件夹  2：压缩文件） 
        /// </summary>
        public int FileType { get; set; }
        /// <summary>
        /// 是否上传成功-1上传成功0上传失败
        /// </summary>
        public int IsUploadOver { get; set; }
        /// <summary>
        /// 排序（作文件是添加顺序）
        /// </summary>
        public int SortNum { get; set; }
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string FtpHost { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 用户密码
        /// </summary>
        public string PassWord { get; set; }
    }
    /// <summary>
    /// FTP上传、下载与文件存在判断（FluentFTP，被动模式）。服务器地址形如ftp://host:port，
    /// 账号密码由调用方从系统配置读取后赋值
    /// </summary>
    public static class FtpFileUpDownload
    {
        /// <summary>
        /// FTP服务器地址（ftp://host:port）；FtpDownload时为文件的完整地址
        /// </summary>
        public static string FtpServerIP = string.Empty;

        /// <summary>
        /// FTP用户名
        /// </summary>
        public static string FtpUserID = string.Empty;

        /// <summary>
        /// FTP密码
        /// </summary>
        public static string FtpPassword = string.Empty;

        /// <summary>
        /// 云平台存储路径前缀
        /// </summary>
        public static readonly string ToolCloudFilePath = "toolcloudfile";

        /// <summary>
        /// 上传文件到remoteFilepath/FName（isToolCloud时加云平台前缀），远程目录不存在时创建，已存在的文件被覆盖。
        /// Item1为是否成功，失败时Item2为异常
        /// </summary>
        public static Tuple<bool, Exception> FtpUploadFile(FileTaskModel currFile, string remoteFilepath, bool isToolCloud = false, Action<FileTaskModel> updateProgress = null)
        {
            try
            {
                string remoteFilePath = remoteFilepath + "/" + currFile.FName;
                if (isToolCloud)
                {
                    remoteFilePath = ToolCloudFilePath + "/" + remoteFilepath + "/" + currFile.FName;
                }
                using (FluentFTP.FtpClient ftp = CreateClient(currFile.FtpHost, currFile.UserName, currFile.PassWord))
                {
                    FluentFTP.FtpStatus status = ftp.UploadFile(currFile.UploadFilePath, remoteFilePath, FluentFTP.FtpRemoteExists.Overwrite, true, FluentFTP.FtpVerify.None, (p) =>
                    {
                        currFile.Progress = p.Progress.ToString("f2");
                        if (updateProgress != null)
                        {
                            updateProgress(currFile);
                        }
                    });
                    if (status != FluentFTP.FtpStatus.Success)
                    {
                        return new Tuple<bool, Exception>(false, new Exception("文件上传失败：" + remoteFilePath));
                    }
                }
                currFile.IsUploadOver = 1;
                return new Tuple<bool, Exception>(true, null);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                currFile.IsUploadOver = 0;
                return new Tuple<bool, Exception>(false, ex);
            }
        }

        /// <summary>
        /// 下载FtpServerIP指向的文件到fileTaskModel.SaveFileName，返回是否成功
        /// </summary>
        /// <param name="fileTaskModel">下载任务</param>
        /// <param name="isOverWrite">本地文件已存在时是否覆盖（否则跳过）</param>
        public static bool FtpDownload(FileTaskModel fileTaskModel, bool isOverWrite)
        {
            try
            {
                Uri uri = ToUri(FtpServerIP);
                string remotePath = Uri.UnescapeDataString(uri.AbsolutePath);
                using (FluentFTP.FtpClient ftp = CreateClient(FtpServerIP, FtpUserID, FtpPassword))
                {
                    FluentFTP.FtpStatus status = ftp.DownloadFile(fileTaskModel.SaveFileName, remotePath, isOverWrite ? FluentFTP.FtpLocalExists.Overwrite : FluentFTP.FtpLocalExists.Skip, FluentFTP.FtpVerify.None, (p) =>
                    {
                        fileTaskModel.Progress = p.Progress.ToString("f2");
                    });
                    return status != FluentFTP.FtpStatus.Failed;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// 判断FtpServerIP服务器上remotePath文件是否存在；Item1为是否存在，Item2为服务器地址
        /// </summary>
        public static Tuple<bool, string> FileExist(string remotePath)
        {
            try
            {
                using (FluentFTP.FtpClient ftp = CreateClient(FtpServerIP, FtpUserID, FtpPassword))
                {
                    return new Tuple<bool, string>(ftp.FileExists(remotePath), FtpServerIP);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return new Tuple<bool, string>(false, FtpServerIP);
            }
        }

        /// <summary>
        /// 按ftp://host:port地址创建被动模式的连接（连接失败重试3次）
        /// </summary>
        private static FluentFTP.FtpClient CreateClient(string url, string userName, string password)
        {
            Uri uri = ToUri(url);
            FluentFTP.FtpClient ftp = new FluentFTP.FtpClient(uri.Host, uri.Port, userName, password);
            ftp.RetryAttempts = 3;
            ftp.DataConnectionType = FluentFTP.FtpDataConnectionType.PASV;
            return ftp;
        }

        /// <summary>
        /// 地址不带ftp://时补上
        /// </summary>
        private static Uri ToUri(string url)
        {
            if (url.IndexOf("://", StringComparison.Ordinal) < 0)
            {
                url = "ftp://" + url;
            }
            return new Uri(url);
        }
    }
}
