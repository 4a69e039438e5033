/*
 * Describes one column of an opening list for a bid section, serialized by XmlSerializer under the
 * root TB_OpenlistField. Result rows in OpenListResultExport point back to a column through the
 * same FieldID element name. IsDisplay starts at 1 from its initializer, so a column created in
 * code, or read from XML that has no IsDisplay element, is marked as shown until it is set to 0.
 */
using System;
using System.Xml.Serialization;
namespace BridaLin.ViewModel {
    /// <summary>
    /// TB_OpenlistField
    /// </summary>
    [XmlRoot(ElementName = "TB_OpenlistField")]
    public class OpenListFieldExport {
        /// <summary>
        /// 标段ID
        /// </summary>
        [XmlElement(ElementName = "BidSectionID")]
        public string BidSectionID {
            get;
            set;
        }
        /// <summary>
        /// 唯一ID
        /// </summary>
        [XmlElement(ElementName = "FieldID")]
        public string FieldID {
            // This is the key that OpenListResultExport.FieldID values refer to; a null ID is left
            // out of the XML.
            get;
            set;
        }
        /// <summary>
        /// 列表ID
        /// </summary>
        [XmlElement(ElementName = "ListID")]
        public string ListID {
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
        /// 排序
        /// </summary>
        [XmlElement(ElementName = "SortNumber")]
        public Nullable<int> SortNumber {
            // A nullable int here, whereas BidSectionExport.SortNumber is a string; null means no
            // position was set.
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
        /// Text label carried next to FieldType; nothing in this class keeps the two in step.
        /// </summary>
        [XmlElement(ElementName = "FieldTypeName")]
        public string FieldTypeName {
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
        /// Nullable int flag, read and written under the element IsBiderField spelled exactly as
        /// shown.
        /// </summary>
        [XmlElement(ElementName = "IsBiderField")]
        public Nullable<int> IsBiderField {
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
        /// 第几阶段
        /// </summary>
        [XmlElement(ElementName = "StageNum")]
        public int StageNum {
            // Not nullable, so it is always written and reads as 0 when the element is missing.
            get;
            set;
        }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit {
            // Unit and BidNum have no XmlElement attribute but are still serialized under their
            // property names.
            get;
            set;
        }

        /// <summary>
        /// 标段编号
        /// </summary>
        public string BidNum {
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
