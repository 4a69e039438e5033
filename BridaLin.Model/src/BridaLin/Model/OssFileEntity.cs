using System;

namespace BridaLin.Model
{
    /// <summary>
    /// State of one file upload to OSS. Precent and IsOver track progress, and the entity carries
    /// both the local path and the temporary path.
    /// </summary>
    public class OssFileEntity
    {
        /// <summary>
        /// Record id as a string, separate from OssRelaID.
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// OSS上传到服务器唯一Key Guid
        /// </summary>
        public string OssRelaID { get; set; }

        /// <summary>
        /// 项目Id
        /// </summary>
        public string TendProjectId { get; set; }

        /// <summary>
        /// 附件路径
        /// </summary>
        public string AttPath { get; set; }

        /// <summary>
        /// 附件关联Id
        /// </summary>
        public string AttRelaID { get; set; }

        /// <summary>
        /// 附件名
        /// </summary>
        public string AttViewName { get; set; }

        /// <summary>
        /// 进度百分比
        /// </summary>
        public double Precent { get; set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        public long FileLength { get; set; }

        /// <summary>
        /// 本地文件地址
        /// </summary>
        public string LocalFilePath { get; set; }
        /// <summary>
        /// 临时文件
        /// </summary>
        public string TmpFilePath { get; set; }

        /// <summary>
        /// Object key, assigned by the caller.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// bucket
        /// </summary>
        public string BucketName
        {
            // A fixed value with no setter, so every upload uses this bucket.
            get
            {
                // Changing this value moves all uploads to another bucket.
                return "yzctools";
            }
        }

        /// <summary>
        /// 文件类型
        /// </summary>
        public int AttFileType { get; set; }
        ///当前年月日
        public string CurrentDate { get; set; }
        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderID { get; set; }
        /// <summary>
        /// 投标人名称
        /// </summary>
        public string BidderName { get; set; }

        /// <summary>
        /// Display title, separate from AttViewName.
        /// </summary>
        public string FileTitle { get; set; }
        /// <summary>
        /// 上传是否完成
        /// </summary>
        public bool IsOver { get; set; }

    }
}
