using System;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Expert entry with contact, bank and review details. IsSupervisor is an int and defaults to
    /// 0. BIDDER_CODE_TYPE keeps its element name exactly as written.
    /// </summary>
    [Serializable]
    public class ToolQualExpertDto
    {
        /// <summary>
        /// 专家姓名
        /// </summary>
        [XmlElement(ElementName = "ExpertName")]
        public string ExpertName { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        [XmlElement(ElementName = "ExpertMobilePhone")]
        public string ExpertMobilePhone { get; set; }

        /// <summary>
        /// 工作单位
        /// </summary>
        [XmlElement(ElementName = "ExpertCompanyName")]
        public string ExpertCompanyName{ get; set; }

        /// <summary>
        /// 抽取方式
        /// </summary>
        [XmlElement(ElementName = "MemberType")]
        public string MemberType { get; set; }

        /// <summary>
        /// 专家业务中专业
        /// </summary>
        [XmlElement(ElementName = "Technical")]
        public string Technical { get; set; }

        /// <summary>
        /// 是否监督员
        /// </summary>
        [XmlElement(ElementName = "IsSupervisor")]
        public int IsSupervisor{ get; set; }
        /// <summary>
        /// 专家得分
        /// </summary>
        [XmlElement(ElementName = "Score")]
        public string Score { get; set; }

        /// <summary>
        /// 身份证
        /// </summary>
        [XmlElement(ElementName = "IDCard")]
        public string IDCard { get; set; }
        /// <summary>
        /// 专家银行名称
        /// </summary>
        [XmlElement(ElementName = "BankName")]
        public string BankName { get; set; }

        /// <summary>
        /// 专家银行账号
        /// </summary>
        [XmlElement(ElementName = "BankCard")]
        public string BankCard { get; set; }

        /// <summary>
        /// 专家银行省份
        /// </summary>
        [XmlElement(ElementName = "BankPro")]
        public string BankPro { get; set; }

        /// <summary>
        /// 专家银行城市
        /// </summary>
        [XmlElement(ElementName = "BankCity")]
        public string BankCity { get; set; }

        /// <summary>
        /// 专家评审范围
        /// </summary>
        [XmlElement(ElementName = "ReviewItem")]
        public string  ReviewItem { get; set; }

        /// <summary>
        /// 专家概算内容
        /// </summary>
        [XmlElement(ElementName = "ABCMajoir")]
        public string  ABCMajoir { get; set; }

        /// <summary>
        /// 专家投标人编码类型(22 扣分0 不扣分)
        /// </summary>
        [XmlElement(ElementName = "BIDDER_CODE_TYPE")]
        public string BIDDER_CODE_TYPE { get; set; }
    }
}
