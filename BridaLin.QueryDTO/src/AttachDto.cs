/*
 * Carries the fields that identify one attachment request: the section, the file type, the bidder
 * and the title. AuditType picks the approval step, and its listed codes are 2, 3 and 5.
 */
namespace BridaLin.QueryDTO
{
    public class AttachDto
    {
        /// <summary>
        /// 招标项目分段ID
        /// </summary>
        public string TenderProjectID { get; set; }
        /// <summary>
        /// 分段源ID
        /// </summary>
        public string SectionSourceID { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        public int AttFileType { get; set; }

        /// <summary>
        /// The lower-camel names bidderID and bidderName stand as they are, and the two together
        /// name one bidder.
        /// </summary>
        public string bidderID { get; set; }

        public string bidderName { get; set; }

        public string FileTitle { get; set; }

        /// <summary>
        /// 审批类型（2-唱标确认；3-评率确认；5-送评审确认）
        /// </summary>
        public int AuditType { get; set; }
    }
}
