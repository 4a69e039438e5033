/*
 * Holds one bidder's contact record for a bid section: name, phone, contact person, audit type,
 * remark and create/update stamps. It is a plain property bag that XmlSerializer reads and writes,
 * and each attributed element is named exactly as its property, so renaming a property without its
 * ElementName leaves the XML unchanged.
 */
using System;
using System.Xml.Serialization;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// Holds only data; nothing here checks the values.
    /// </summary>
    public class BidContactInformationVM:BaseVM
    {
        [XmlElement(ElementName = "ID")]
        public string ID { get; set; }

        [XmlElement(ElementName = "BidderID")]
        public string BidderID { get; set; }

        [XmlElement(ElementName = "SectionSourceID")]
        public string SectionSourceID { get; set; }

        /// <summary>
        /// Not nullable, so an absent element reads as 0.
        /// </summary>
        [XmlElement(ElementName = "AuditType")]
        public int AuditType { get; set; }

        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }

        [XmlElement(ElementName = "ContactPhone")]
        public string ContactPhone { get; set; }

        [XmlElement(ElementName = "ContactPerson")]
        public string ContactPerson { get; set; }

        [XmlElement(ElementName = "CreateTime")]
        public DateTime? CreateTime { get; set; }

        [XmlElement(ElementName = "Remark")]
        public string Remark { get; set; }

        [XmlElement(ElementName = "UpdateTime")]
        public DateTime? UpdateTime { get; set; }

        [XmlElement(ElementName = "Updator")]
        public string Updator { get; set; }

        /// <summary>
        /// Carries no XmlElement attribute, so XmlSerializer writes it, and Selected and IsSign,
        /// under the property's own name.
        /// </summary>
        public int? SortNumber { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// 是否按手印:0否 1是 （业务服务使用）
        /// </summary>
        public int? IsSign { get; set; }
    }
}
