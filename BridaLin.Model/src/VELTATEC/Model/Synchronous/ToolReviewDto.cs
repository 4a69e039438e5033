/*
 * Returns the outcome of a review request as operTag, operDesc and operException, plus the bid
 * sections involved.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BridaLin.Model;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// BidsectionList is a public field initialised empty; with no XmlElement attribute it
    /// serializes inside a BidsectionList wrapper element.
    /// </summary>
    [Serializable]
    public class ToolReviewDto
    {
        /// <summary>
        /// 操作标识
        /// </summary>
        [XmlElement(ElementName = "operTag")]
        public string operTag { get; set; }

        /// <summary>
        /// 错误消息
        /// </summary>
        [XmlElement(ElementName = "operDesc")]
        public string operDesc { get; set; }

        /// <summary>
        /// 错误描述
        /// </summary>
        [XmlElement(ElementName = "operException")]
        public string operException { get; set; }

        ///<summary>
        ///标段List
        ///</summary>
        public List<BidSection> BidsectionList = new List<BidSection>();
    }
}
