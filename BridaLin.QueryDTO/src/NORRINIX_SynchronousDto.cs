/*
 * Bundles one bid section's data for exchange with the trading platform: the local and platform
 * section IDs, the section, bidders, experts, expert and bidder records, deposits, attachments,
 * file keys, attachment relations, logins and challenges. The challenge, attachment, file-key and
 * attachment-relation collections are public fields created empty, so they can be iterated at
 * once. The other lists are auto-properties that stay null until set and need a null check.
 */
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    public class NORRINIX_SynchronousDto
    {
        //质疑
        public List<SupervisionVM> lstSupervision = new List<SupervisionVM>();

        /// <summary>
        /// 标段开始时加密文件的
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 交易系统的标段ID
        /// </summary>
        public string BidSectionID_NORRINIX { get; set; }

        /// <summary>
        /// 标段单个对象
        /// </summary>
        public BidSectionVM BidSection { get; set; }

        /// <summary>
        /// 投标人集合
        /// </summary>
        public List<BidderVM> lsBidderVM { get; set; }

        /// <summary>
        /// 评标专家
        /// </summary>
        public List<ExperterVM> lsExperterVM { get; set; }

        /// <summary>
        /// 评标员记录
        /// </summary>
        public List<ExperterRecordVM> lsExperterRecord { get; set; }

        /// <summary>
        /// 投标人签到集合
        /// </summary>
        public List<BidderRecordVM> lsBidderRecord { get; set; }
        /// <summary>
        /// 投标人保证金
        /// </summary>
        public List<DepositVM> lsDeposit { get; set; }

        /// <summary>
        /// 附件记录
        /// </summary>
        public List<AttachmentVM> lstAttachment = new List<AttachmentVM>();

        /// <summary>
        /// 标段附件密钥
        /// </summary>
        public List<BidFileKeysVM> lstBidFileKeys = new List<BidFileKeysVM>();

        /// <summary>
        /// 附件关联对象
        /// </summary>
        public List<BidderAttachmentRelationVM> lstAttachmentRelation = new List<BidderAttachmentRelationVM>();
        /// <summary>
        /// 登录记录
        /// </summary>
        public List<LoginVM> lstLogin { get; set; }
    }
}
