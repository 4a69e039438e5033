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
}
