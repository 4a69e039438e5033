/*
 * Carries one bidder record for XML exchange. XmlSerializer writes it under the root element
 * TB_BidderRecord and writes each attributed property under an element of the same name.
 * Properties without an XmlElement attribute, such as IsDecrypt, IsUpload or BidNum, are still
 * written under their own property names, because XmlSerializer includes every public read/write
 * property by default. The class has no explicit constructor, so the implicit parameterless one
 * that XmlSerializer needs exists; adding only a constructor with parameters would remove it.
 */
using System;
using System.Xml.Serialization;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// TB_BidderRecord -  BidderRecord
    /// </summary>
    [XmlRoot(ElementName = "TB_BidderRecord")]
    public class BidderExport
    {
        /// <summary>
        /// The element names repeat the property names, so renaming a property keeps the XML tag as
        /// long as this attribute keeps the old name.
        /// </summary>
        [XmlElement(ElementName = "RecordID")]
        public string RecordID { get; set; }
        [XmlElement(ElementName = "BidderID")]
        public string BidderID { get; set; }
        /// <summary>
        /// Nullable, so a record can carry no sort position at all; code that sorts by it must
        /// decide where nulls go.
        /// </summary>
        [XmlElement(ElementName = "SortNumber")]
        public int? SortNumber { get; set; }
        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }     
        [XmlElement(ElementName = "SynchronousID")]
        public string SynchronousID { get; set; }
        [XmlElement(ElementName = "ContactPhone")]
        public string ContactPhone { get; set; }
        [XmlElement(ElementName = "ContactPerson")]
        public string ContactPerson { get; set; }
        [XmlElement(ElementName = "Company")]
        public string Company { get; set; }
        [XmlElement(ElementName = "BidSectionID")]
        public string BidSectionID { get; set; }

        /// <summary>
        /// 隐藏的名字
        /// </summary>
        [XmlElement(ElementName = "HideName")]
        public string HideName { get; set; }

        /// <summary>
        /// 投标人状态。
        /// 0：未开始。
        /// 1：进行中。
        /// 2：已结束。
        /// </summary>
        [XmlElement(ElementName = "State")]
        public int? State { get; set; }

        /// <summary>
        /// 备注。
        /// </summary>
        [XmlElement(ElementName = "Remark")]
        public string Remark { get; set; }

        [XmlElement(ElementName = "Creator")]
        public string Creator { get; set; }
        /// <summary>
        /// CreateTime and UpdateTime are nullable, so a missing time stays null rather than
        /// DateTime.MinValue.
        /// </summary>
        [XmlElement(ElementName = "CreateTime")]
        public DateTime? CreateTime { get; set; }
        [XmlElement(ElementName = "Updator")]
        public string Updator { get; set; }
        [XmlElement(ElementName = "UpdateTime")]
        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 是否签收。
        /// 1：已签收。
        /// 0：未签收。
        /// </summary>
        [XmlElement(ElementName = "IsSign")]
        public int IsSign { get; set; }

        /// <summary>
        /// 签收时间
        /// </summary>
        [XmlElement(ElementName = "SignTime")]
        public DateTime? SignTime { get; set; }

        /// <summary>
        /// 签收加密字符串。
        /// </summary>
        [XmlElement(ElementName = "SignString")]
        public string SignString { get; set; }


        /// <summary>
        /// 是否解密。
        /// 1：已解密。
        /// 0：未解密。
        /// </summary>
        public int  IsDecrypt { get; set; }

        /// <summary>
        /// 解密加密字符串。。
        /// </summary>
        public string DecryptString { get; set; }

        /// <summary>
        /// IsUploadName and IsUpload are strings, so the code list documented on IsUpload is
        /// compared as text, for example "6" rather than 6.
        /// </summary>
        public string  IsUploadName { get; set; }

        /// <summary>
        /// 是否已经上传名称：6:本轮投标人名单,5:初步评审投标人名单,4:签到名单,3:签收名单,2:解密名单,1:投标人名单
        /// </summary>
        public string IsUpload { get; set; }

        /// <summary>
        /// 是否已通过一次性评审,0:没有,1：通过
        /// </summary>
        public int IsPassOneStageEval { get; set; }

        /// <summary>
        /// 是否拒绝投标,0：没有拒绝投标，1：拒绝投标
        /// </summary>
        public int IsRejection { get; set; }

        /// <summary>
        /// 中标签字排序编号
        /// </summary>
        public int? SignNumber { get; set; }

        /// <summary>
        /// 入围情况
        /// </summary>
        public string Series { get; set; }

        /// <summary>
        /// 0，投标人评审失败，此次评审不参加
        /// 1，评审通过
        /// 2，推荐排序第一不中标
        /// </summary>
        public int? IsPass { get; set; }

        /// <summary>
        /// 绑定的第三方投标人ID
        /// </summary>
        public String BidNum { get; set; }
    }

}
