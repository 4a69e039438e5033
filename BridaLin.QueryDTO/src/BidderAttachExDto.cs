using BridaLin.ViewModel;
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// Same shape as BidderAttachDto but with lists for attachments and relations, for a bidder
    /// file that spans several attachments.
    /// </summary>
    public class BidderAttachExDto
    {
        /// <summary>
        /// 投标人文件类型
        /// </summary>
        public int AttFileType { get; set; }
        /// <summary>
        /// 文件标题
        /// </summary>
        public string FileTitle { get; set; }
        /// <summary>
        /// 供应商编号
        /// </summary>
        public string bidderID { get; set; }
        /// <summary>
        /// 分段源ID
        /// </summary>
        public string SectionSourceID { get; set; }
        /// <summary>
        /// 挂接关系
        /// </summary>
        public List<AttachmentVM> lstAttachmentVM { get; set; }

        /// <summary>
        /// 投标文件关系
        /// </summary>
        public BidderAttachVM bidderAttachVM { get; set; }

        /// <summary>
        /// 投标文件秘钥
        /// </summary>
        public BidFileKeysVM bidFileKeysVM { get; set; }

        /// <summary>
        /// 提交投标文件可以查看
        /// </summary>
        public List<BidderAttachmentRelationVM> lstAttachmentRelationVM { get; set; }
    }
}
