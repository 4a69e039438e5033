using System;
using BridaLin.Model;

namespace BridaLin.Model
{
    /// <summary>
    /// 企业项目模板
    /// </summary>
    public class EnterpriseTemplateModel
    {
        /// <summary>
        /// 企业项目模板Id
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// 项目编号
        /// </summary>
        public string ProjectNumber { get; set; }
        /// <summary>
        /// 标段编号
        /// </summary>
        public string BidSectionNum { get; set; }
        /// <summary>
        /// 标段Id
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 标段源Id
        /// </summary>
        public string SectionSourceID { get; set; }
        /// <summary>
        /// 招标项目Id
        /// </summary>
        public string TendProjectID { get; set; }
        /// <summary>
        /// 附件路径
        /// </summary>
        public string AttPath { get; set; }
        /// <summary>
        /// 企业Id
        /// </summary>
        public string EnterpriseID { get; set; }
        /// <summary>
        /// 创建人Id
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
    }
}
