/*
 * Bundles the string ids and type codes for a company, section and project, plus a review method
 * code and name, so they can be passed around as one parameter object.
 */
namespace BridaLin.Model
{
    public class ProjectPara
    {
        public string CompanyID { get; set; }
        public string SectionID { get; set; }
        public string ProjectID { get; set; }
        public string BusinessType { get; set; }
        public string EvalType { get; set; }
        public string ProjectSourceID { get; set; }
        /// <summary>
        /// 评审方法代码
        /// </summary>
        public string MethodCode { get; set; }
        /// <summary>
        /// 评审方法名称
        /// </summary>
        public string MethodName { get; set; }
    }
}
