/*
 * Tells the service which bid section's tender file clarification to send, and whether to enter
 * the virtual arena.
 */
using System;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// BidSectionId is a Guid here and QualExaminationWay a string, while ToolBidSectionDto holds
    /// the latter as an int.
    /// </summary>
    [Serializable]
    public class ToolSendTenderFileClarifyServiceDto
    {
        [XmlElement(ElementName = "BidSectionId")]
        public Guid BidSectionId { get; set; }
        
        [XmlElement(ElementName = "QualExaminationWay")]
        public string QualExaminationWay { get; set; }

        /// <summary>
        /// 是否进入虚拟竞技场 0 否 1是
        /// </summary>
        [XmlElement(ElementName = "IsEnterArena")]
        public int IsEnterArena { get; set; }
    }
}
