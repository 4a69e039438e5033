using System;

namespace BridaLin.Model
{
    /// <summary>
    ///项目投标文件表实体Model
    /// </summary>
    public class BiddingAttachmentModel
    {
        #region key
        /// <summary>
        ///基础附件信息表
        /// </summary>
        public Guid BaseAttachmentId { get; set; }
        #endregion

        #region 成员变量
        /// <summary>
        ///附件关联表
        /// </summary>
        public Nullable<Guid> AttRelaId { get; set; }
        /// <summary>
        ///附件路径
        /// </summary>
        public string AttPath { get; set; }
        /// <summary>
        ///附件名称
        /// </summary>
        public string AttFileName { get; set; }
        /// <summary>
        ///附件文件名称
        /// </summary>
        public string AttViewName { get; set; }
        /// <summary>
        ///标段ID
        /// </summary>
        public string BidSectionIds { get; set; }
        /// <summary>
        ///项目Id
        /// </summary>
        public Nullable<Guid> TendProjectId { get; set; }
        /// <summary>
        ///机构Id
        /// </summary>
        public Nullable<Guid> OrgId { get; set; }
        /// <summary>
        ///附件类型
        /// </summary>
        public string AttTypeCode { get; set; }
        /// <summary>
        ///创建人
        /// </summary>
        public Nullable<Guid> Creator { get; set; }
        /// <summary>
        ///创建人姓名
        /// </summary>
        public string CreatorName { get; set; }
        /// <summary>
        ///创建时间
        /// </summary>
        public Nullable<DateTime> CreatTime { get; set; }
        /// <summary>
        ///文件大小
        /// </summary>
        public long FileLength { get; set; }
        /// <summary>
        ///文件描述
        /// </summary>
        public string FileDesc { get; set; }
        /// <summary>
        /// 加密密钥（用于加密压缩包中的投标文件）
        /// </summary>
        public string EncryptKey { get; set; }
        /// <summary>
        /// 解密状态（0默认，1成功，2失败）
        /// </summary>
        public int DecryptStatus { get; set; }
        /// <summary>
        /// 解密后文件路径
        /// </summary>
        public string DecryptFilePath { get; set; }
        #endregion
    }
    /// <summary>
    ///项目其他附件文件表实体Model
    /// </summary>
    public class SupplyExAttachmentModel
    {
        #region key
        /// <summary>
        ///基础附件信息表
        /// </summary>
        public Guid BaseAttachmentId { get; set; }
        #endregion

        #region 成员变量
        /// <summary>
        ///附件关联表
        /// </summary>
        public Nullable<Guid> AttRelaId { get; set; }
        /// <summary>
        ///附件路径
        /// </summary>
        public string AttPath { get; set; }
        /// /// <summary>
        ///附件名称
        /// </summary>
        public string AttFileName { get; set; }
        /// <summary>
        ///附件文件名称
        /// </summary>
        public string AttViewName { get; set; }
        /// <summary>
        ///标段ID
        /// </summary>
        public string BidSectionIds { get; set; }
        /// <summary>
        ///项目Id
        /// </summary>
        public Nullable<Guid> TendProjectId { get; set; }
        /// <summary>
        ///机构Id
        /// </summary>
        public Nullable<Guid> OrgId { get; set; }
        /// <summary>
        ///附件类型
        /// </summary>
        public string AttTypeCode { get; set; }
        /// <summary>
        ///创建人
        /// </summary>
        public Nullable<Guid> Creator { get; set; }
        /// <summary>
        ///创建人姓名
        /// </summary>
        public string CreatorName { get; set; }
        /// <summary>
        ///创建时间
        /// </summary>
        public Nullable<DateTime> CreatTime { get; set; }
        /// <summary>
        ///文件大小
        /// </summary>
        public long FileLength { get; set; }
        /// <summary>
        ///文件描述
        /// </summary>
        public string FileDesc { get; set; }
        /// <summary>
        /// 加密密钥（用于加密压缩包中的投标文件）
        /// </summary>
        public string EncryptKey { get; set; }
        /// <summary>
        /// 解密状态（0默认，1成功，2失败）
        /// </summary>
        public int DecryptStatus { get; set; }
        /// <summary>
        /// 解密后文件路径
        /// </summary>
        public string DecryptFilePath { get; set; }
        #endregion
    }
}
