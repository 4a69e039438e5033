/*
 * Describes one version of the tender file by its name, version, uploader and creation time, all
 * as strings.
 */
using System;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// TenderFileName maps to ViewName, Creator to Uploader and CreateName to UploaderName, so the
    /// XML must be read by its element names.
    /// </summary>
    [Serializable]
    public class ToolTenderFileRecordDto
    { 
        /// <summary>    
        /// 招标文件附件名称    
        /// </summary>     
 
        [XmlElement(ElementName = "ViewName")]
        public string TenderFileName { get; set; }

        /// <summary>    
        /// 招标文件版本    
        /// </summary>     
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }


        /// <summary>    
        /// 创建人    
        /// </summary>     
        [XmlElement(ElementName = "Uploader")]
        public string Creator { get; set; }

        /// <summary>
        /// CreateTime keeps its own name in the XML and stays a string, never parsed as a date.
        /// </summary>
        [XmlElement(ElementName = "CreateTime")]
        public string CreateTime { get; set; }
        [XmlElement(ElementName = "UploaderName")]
        public string CreateName { get; set; }
    }
}
