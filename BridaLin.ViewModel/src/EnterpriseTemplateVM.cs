/*
 * Records one enterprise template entry: project and section identifiers, their main-environment
 * counterparts, a file path, the owning enterprise and who created it and when.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 企业模板的实体类
    /// </summary>
    public class EnterpriseTemplateVM : BaseVM
    {
        public string ID { get; set; }  /*主键*/
        public string ProjectName { get; set; }  /*工程名称*/
        public string ProjectNumber { get; set; }/*工程编码*/
        public string BidSectionNum { get; set; }  /*标段编码*/
        public string BidSectionID { get; set; }  /*标段ID*/
        public string SectionSourceID { get; set; }  /*主环境标段ID*/
        /// <summary>
        /// Spelled TendProjectID, while BidSectionVM uses TendProjectId; the two are separate
        /// members and nothing here maps one onto the other.
        /// </summary>
        public string TendProjectID { get; set; }  /*主环境工程ID*/
        public string AttPath { get; set; }  /*文件路径*/
        public string EnterpriseID { get; set; }  /*企业ID*/
        public string Creator { get; set; }  /*创建人记录流程人登录账号ID*/
        public DateTime? CreateTime { get; set; }    /*创建时间 运行记录流程时间点*/
    }
}
