using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Signature record holding the file bytes in FileContent alongside the UploadFileID reference;
    /// CurrentSignaturer and CheckOutTime track who has the file checked out.
    /// </summary>
    public class SignatureRecordModel
    {
        public string ID { get; set; }
        public string BidsectionID { get; set; }
        public string FileName { get; set; }
        public byte[] FileContent { get; set; }
        /// <summary>
        /// 附件ID
        /// </summary>
        public string UploadFileID { get; set; }
        /// <summary>
        /// 当前签章人
        /// </summary>
        public string CurrentSignaturer { get; set; }
        /// <summary>
        /// 签出时间
        /// </summary>
        public System.DateTime? CheckOutTime { get; set; }
        /// <summary>
        /// 是否已经签章
        /// </summary>
        public string SignatureResult { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creater { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public System.DateTime? CreateTime { get; set; }
        /// <summary>
        /// 更新人
        /// </summary>
        public string Updater { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public System.DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
