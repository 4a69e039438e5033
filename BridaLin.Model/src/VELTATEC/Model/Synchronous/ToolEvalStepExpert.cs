/*
 * Holds one expert's score within an evaluation step, along with the expert's ID, name and ID card
 * number, all as strings.
 */
using System;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Instances sit in ToolEvalStep.LstExpert, so each step of each bidder's results carries its
    /// own expert scores.
    /// </summary>
    [Serializable]
    public class ToolEvalStepExpert
    {
        /// <summary>
        /// 专家ID
        /// </summary>
        [XmlElement(ElementName = "ExpertId")]
        public string ExpertId { get; set; }

        /// <summary>
        /// 专家姓名
        /// </summary>
        [XmlElement(ElementName = "ExpertName")]
        public string ExpertName { get; set; }

        /// <summary>
        /// 专家评审值
        /// </summary>
        [XmlElement(ElementName = "Score")]
        public string Score { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        [XmlElement(ElementName = "IDCard")]
        public string IDCard { get; set; }
    }
}
