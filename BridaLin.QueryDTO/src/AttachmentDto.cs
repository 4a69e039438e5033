using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// Filter and context for attachment queries. ArrFileType carries several file types at once
    /// next to the single FileType, and stays null unless set. IsImportSuccess is nullable, so null
    /// means no import outcome is given. AuditType 1 means the bidder rolls back and the tenderer
    /// audits, while 0 means everything is audited.
    /// </summary>
    public class AttachmentDto
    {
        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderID { get; set; }

        /// <summary>
        /// 批量评估项ID
        /// </summary>
        public string ItemID { get; set; }

        /// <summary>
        /// 步骤ID
        /// </summary>
        public string StepID { get; set; }

        /// <summary>
        /// 标段Id
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 标段源Id
        /// </summary>
        public string SectionSourceID { get; set; }

        /// <summary>
        /// 项目源Id
        /// </summary>
        public string ProjectSourceID { get; set; }
        /// <summary>
        /// 文件类型ID
        /// </summary>
        public int FileType { get; set; }

        /// <summary>
        /// 导入是否成功
        /// </summary>
        public int? IsImportSuccess { get; set; }



        /// <summary>
        /// List of file type ids for matching several types in one call.
        /// </summary>
        public List<int> ArrFileType { get; set; }

        /// <summary>
        /// 文件标题
        /// </summary>
        public string FileTitle { get; set; }

        /// <summary>
        /// 节点编号
        /// </summary>
        public string FieldID { get; set; }


        /// <summary>
        /// 开标审查类型=1 由投标人回退，由招标人审核 0 默认全部审核
        /// </summary>
        public int AuditType { get; set; }
        /// <summary>
        /// 是否两阶段
        /// </summary>
        public int IsTwoStage { get; set; }

        /// <summary>
        /// Supervisor record sent along with the request; null when no supervisor is involved.
        /// </summary>
        public SupervisionVM supervision { get; set; }
    }
}
