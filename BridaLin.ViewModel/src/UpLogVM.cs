/*
 * Describes the XML shape of an upload log for one bid section: the section code and name, the
 * last step reached, the uploaded file paths and a list of per-step detail records, read and
 * written through XmlSerializer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// The two lists are public fields created empty, so a new object, or one read from XML that
    /// lacks them, holds an empty list rather than null; XmlElement on a list writes each item as
    /// its own repeated element with no wrapper. Properties without an attribute are written under
    /// their own names.
    /// </summary>
    [XmlRoot(ElementName = "UpLogVM")]
    public class UpLogVM
    {
        /// <summary>
        /// BidSectionCode
        /// </summary>
        [XmlElement(ElementName = "BidSectionCode")]
        public string BidSectionCode { get; set; }
        /// <summary>
        /// BidSectionName
        /// </summary>
        [XmlElement(ElementName = "BidSectionName")]
        public string BidSectionName { get; set; }
        /// <summary>
        /// 上传日志详细信息 
        /// </summary>
        [XmlElement(ElementName = "UpLogDetailList")]
        public List<UpLogDetail> UpLogDetailList = new List<UpLogDetail>();

        /// <summary>
        /// 最后一次步骤
        /// </summary>
        [XmlElement(ElementName = "LastUpNode")]
        public int LastUpNode { get; set; }

        /// <summary>
        /// 文件上传路径
        /// </summary>
        [XmlElement(ElementName = "UpFilesPathList")]
        public List<string> UpFilesPathList = new List<string>();

        /// <summary>
        /// 标是书标题
        /// </summary>
        public string TendFileName { get; set; }

        /// <summary>
        /// 标是书后缀
        /// </summary>
        public string TendFileExt { get; set; }

        /// <summary>
        /// 上次标段是否整体上传（0否1是）
        /// </summary>
        public int IsSyncMultBidSectionNum { get; set; }

    }

    /// <summary>
    /// One record per logged step, holding the step number, the operator, the time, and the
    /// machine's IP and network card.
    /// </summary>
    [XmlRoot(ElementName = "UpLogDetail")]
    public class UpLogDetail
    {

        [XmlElement(ElementName = "Node")]
        public int Node { get; set; }

        [XmlElement(ElementName = "OperatorID")]
        public string OperatorID { get; set; }

        [XmlElement(ElementName = "OperatorName")]
        public string OperatorName { get; set; }

        [XmlElement(ElementName = "UpDate")]
        public System.DateTime UpDate { get; set; }

        [XmlElement(ElementName = "UpPCIP")]
        public string UpPCIP { get; set; }

        [XmlElement(ElementName = "UpPCNetCard")]
        public string UpPCNetCard { get; set; }
    }
}
