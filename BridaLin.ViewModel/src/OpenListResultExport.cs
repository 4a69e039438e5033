/*
 * Holds a Value together with the FieldID, BidderID and BidSectionID it belongs to, serialized by
 * XmlSerializer under the root TB_OpenListResult. FieldID links the value to an
 * OpenListFieldExport column, while FieldName and BidderName repeat labels as text beside their
 * IDs. IsDisplay starts at 1 from its initializer, so it reads as shown unless the XML or a caller
 * sets it to 0.
 */
using System;
using System.Xml.Serialization;
namespace BridaLin.ViewModel {
    /// <summary>
    /// TB_OpenListResult
    /// </summary>
    [XmlRoot(ElementName = "TB_OpenListResult")]
    public class OpenListResultExport {
        /// <summary>
        /// 唯一ID
        /// </summary>
        [XmlElement(ElementName = "ID")]
        public string ID {
            get;
            set;
        }
        /// <summary>
        /// 字段ID
        /// </summary>
        [XmlElement(ElementName = "FieldID")]
        public string FieldID {
            // Same element name as OpenListFieldExport.FieldID, so a result can be matched to its
            // column by this value.
            get;
            set;
        }
        /// <summary>
        /// 字段名称
        /// </summary>
        [XmlElement(ElementName = "FieldName")]
        public string FieldName {
            get;
            set;
        }
        /// <summary>
        /// 字段类型
        /// </summary>
        [XmlElement(ElementName = "FieldType")]
        public Nullable<int> FieldType {
            get;
            set;
        }
        /// <summary>
        /// BidderID and BidderName are stored independently; the name is not looked up from the ID
        /// here.
        /// </summary>
        [XmlElement(ElementName = "BidderID")]
        public string BidderID {
            get;
            set;
        }
        [XmlElement(ElementName = "BidderName")]
        public string BidderName {
            get;
            set;
        }
        /// <summary>
        /// 标段ID
        /// </summary>
        [XmlElement(ElementName = "BidSectionID")]
        public string BidSectionID {
            get;
            set;
        }
        /// <summary>
        /// Not nullable, so it is written even when unset, as 0.
        /// </summary>
        [XmlElement(ElementName = "StageNum")]
        public int StageNum {
            get;
            set;
        }
        [XmlElement(ElementName = "SortNumber")]
        public Nullable<int> SortNumber {
            get;
            set;
        }
        /// <summary>
        /// Always text, whatever FieldType says; any number or date in it is not parsed or checked
        /// here.
        /// </summary>
        [XmlElement(ElementName = "Value")]
        public string Value {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement(ElementName = "Remark")]
        public string Remark {
            get;
            set;
        }
        /// <summary>
        /// 创建人
        /// </summary>
        [XmlElement(ElementName = "Creator")]
        public string Creator {
            get;
            set;
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        [XmlElement(ElementName = "CreateTime")]
        public Nullable<DateTime> CreateTime {
            get;
            set;
        }
        /// <summary>
        /// 更新人
        /// </summary>
        [XmlElement(ElementName = "Updator")]
        public string Updator {
            get;
            set;
        }
        /// <summary>
        /// 更新时间
        /// </summary>
        [XmlElement(ElementName = "UpdateTime")]
        public Nullable<DateTime> UpdateTime {
            get;
            set;
        }
        /// <summary>
        /// 是否提交
        /// </summary>
        [XmlElement(ElementName = "IsSubmit")]
        public Nullable<int> IsSubmit {
            // Nullable int, so a missing element leaves it null rather than 0.
            get;
            set;
        }

        /// <summary>
        /// 标段编号
        /// </summary>
        public string BidNum {
            // Has no XmlElement attribute, yet it is still serialized as BidNum.
            get;
            set;
        }

        /// <summary>
        /// 是否显示开标清单（0不显示，1显示）
        /// </summary>
        [XmlElement(ElementName = "IsDisplay")]
        public int IsDisplay { get; set; } = 1;
    }
}
