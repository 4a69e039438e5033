/*
 * Sends a tender file for one bid section: the agency, prequalification flag, PDF flag, attachment
 * relation IDs, company, uploader details, version, upload time and the file's record history.
 * Sections travel as a list of ToolBidSectionDto, and earlier file versions as a list of
 * ToolTenderFileRecordDto. Flags such as IsPreQualPart and IsPdf are strings rather than numbers
 * or booleans.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Both list members carry XmlElement attributes, so each item is written as a repeated
    /// BidSectionList or RecordList element directly inside this one, with no wrapper; a null list
    /// writes nothing.
    /// </summary>
    [Serializable]
    public class ToolSendTenderFileServiceDto
    {
        /// <summary>
        /// 评标基本信息。是否是二轮报价、评标办法。
        /// </summary>
        [XmlElement(ElementName = "EVALUATINGMETHOD")]
        public string EVALUATINGMETHOD { get; set; }

        /// <summary>
        /// 采购机构编码
        /// </summary>
        [XmlElement(ElementName = "AgencyId")]
        public string AgencyId { get; set; }
        /// <summary>
        /// 项目是否资格预审
        /// </summary>
        [XmlElement(ElementName = "IsPreQualPart")]
        public string IsPreQualPart { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        [XmlElement(ElementName = "BidSectionId")]
        public string BidSectionId { get; set; }
        /// <summary>
        /// 推送的文件是否pdf标识；1=pfd 0-doc
        /// </summary>
        [XmlElement(ElementName = "IsPdf")]
        public string IsPdf { get; set; }
        /// <summary>
        /// 标段List
        /// </summary>
        [XmlElement(ElementName = "BidSectionList")]
        public List<ToolBidSectionDto> SectionList { get; set; }
        /// <summary>
        /// 招标文件附件ID
        /// </summary>
        [XmlElement(ElementName = "TenderFileAttRelaId")]
        public string TenderFileAttRelaId { get; set; }
        /// <summary>
        /// 招标文件组件附件ID 2017年5月24日
        /// </summary>
        [XmlElement(ElementName = "TenderFileTZCAttRelaId")]
        public string TenderFileTZCAttRelaId { get; set; }

        /// <summary>
        /// 企业编号
        /// </summary>
        [XmlElement(ElementName = "CompanyId")]
        public string CompanyId { get; set; }

        /// <summary>
        /// 招标文件记录列表
        /// </summary>
        [XmlElement(ElementName = "RecordList")]
        public List<ToolTenderFileRecordDto> RecordList { get; set; }


        /// <summary>
        /// Uploader, UploaderName and Version use the same element names as the matching members of
        /// ToolTenderFileRecordDto, so one record and the file header read alike.
        /// </summary>
        [XmlElement(ElementName = "Uploader")]
        public string Uploader { get; set; }
        [XmlElement(ElementName = "UploaderName")]
        public string UploaderName { get; set; }
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }

        /// <summary>
        /// Kept as a string code, as AttTypeCode is in ClarifyAttachmentDto.
        /// </summary>
        [XmlElement(ElementName = "AttTypeCode")]
        public string AttTypeCode { get; set; }

        /// <summary>
        /// 暂时弃用
        /// </summary>
        [XmlElement(ElementName = "TenderFileWordAttRelaId")]
        public string TenderFileWordAttRelaId { get; set; }

        /// <summary>
        /// 招标文件上传时间
        /// </summary>
        [XmlElement(ElementName = "UploadTime")]
        public DateTime UploadTime { get; set; }
    } 
}
