/*
 * FileCheckDto describes a file to check by path, MD5 and size within a section. FileCheckReturn
 * carries the check's success flag and message.
 */
using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// Only FileCheckDto has the Serializable attribute; FileCheckReturn does not.
    /// </summary>
    [Serializable]
    public class FileCheckDto
    {
        /// <summary>
        /// 访问标识
        /// </summary>
        public string SectionSourceID { get; set; }
        /// <summary>
        /// 附件路径
        /// </summary>
        public string AttPath { get; set; }
        /// <summary>
        /// Md5值
        /// </summary>
        public string FileMD5 { get; set; }
        /// <summary>
        /// 文件大小
        /// </summary>
        public long FileSize { get; set; }
    }
    public class FileCheckReturn
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
    }
}
