using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// One opening-content template; SortNumber is a string, so it sorts as text, e.g. "10" before
    /// "2".
    /// </summary>
    public class BidOpenSetTemplateDto
    {
        public string SortNumber { get; set; }
        /// <summary>
        /// 开标内容表ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateName { get; set; }
        /// <summary>
        /// 文件
        /// </summary>
        public string ListID { get; set; }
        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID { get; set; }
        /// <summary>
        /// 1-投标文件（常规招标） 7-资格预审文件
        /// </summary>
        public int projectType { get; set; }
        /// <summary>
        /// 使用次数
        /// </summary>
        public int usetimes { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        public string Updator { get; set; }
        public DateTime? UpdateTime { get; set; }
    }
}
