/*
 * Carries one bidder result field as a Code, Name and Value triple of strings, and
 * ToolBidderServiceDto gathers these rows in lstFieldResult.
 */
using System;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// SortNumber has no XmlElement attribute, so it is written under its own name; Value stays
    /// text whatever kind of figure it holds.
    /// </summary>
    [Serializable]
    public class ToolBidderResultServiceDto
    {
        /// <summary>
        /// 字段编码
        /// </summary>
        [XmlElement(ElementName = "Code")]
        public string Code { get; set; }

        /// <summary>
        /// 字段名称
        /// </summary>
        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }
        /// <summary>
        /// 字段值
        /// </summary>
        [XmlElement(ElementName = "Value")]
        public string Value { get; set; }
        /// <summary>    
        /// 顺序号（排序使用）    
        /// </summary>     
        public int SortNumber { get; set; }
    }
}
