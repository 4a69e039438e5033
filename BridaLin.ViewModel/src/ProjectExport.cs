/*
 * Describes one project as a flat XML record under the root TB_Project, written and read by
 * XmlSerializer. Its ProjectID uses the same element name as BidSectionExport.ProjectID, and
 * unlike that class it does not derive from BaseVM.
 */
using System;
using System.Xml.Serialization;
namespace BridaLin.ViewModel {
    /// <summary>
    /// TB_Project
    /// </summary>
    [XmlRoot(ElementName = "TB_Project")]
    public class ProjectExport {
        /// <summary>
        /// ID
        /// </summary>
        [XmlElement(ElementName = "ProjectID")]
        public string ProjectID {
            get;
            set;
        }
        /// <summary>
        /// 工程编号
        /// </summary>
        [XmlElement(ElementName = "ProjectNumber")]
        public string ProjectNumber {
            get;
            set;
        }
        /// <summary>
        /// 工程名称
        /// </summary>
        [XmlElement(ElementName = "ProjectName")]
        public string ProjectName {
            get;
            set;
        }
        /// <summary>
        /// 项目经理
        /// </summary>
        [XmlElement(ElementName = "ProjectManager")]
        public string ProjectManager {
            get;
            set;
        }
        /// <summary>
        /// 招标人或受招标人委托的招标代理编号
        /// </summary>
        [XmlElement(ElementName = "TenderID")]
        public string TenderID {
            // TenderID and AgencyID are plain strings; null values are left out of the XML instead
            // of being written as empty elements.
            get;
            set;
        }
        /// <summary>
        /// 代理机构编号
        /// </summary>
        [XmlElement(ElementName = "AgencyID")]
        public string AgencyID {
            get;
            set;
        }
        /// <summary>
        /// Nullable int whose XML name equals the property name; it stays null on reading when the
        /// element is absent.
        /// </summary>
        [XmlElement(ElementName = "OrganizationType")]
        public Nullable<int> OrganizationType {
            get;
            set;
        }
        /// <summary>
        /// 标段是否分编号
        /// </summary>
        [XmlElement(ElementName = "IsDivideNumber")]
        public int IsDivideNumber {
            // Not nullable, so unlike State it is always written, as 0 when never set.
            get;
            set;
        }
        /// <summary>
        /// 状态
        /// </summary>
        [XmlElement(ElementName = "State")]
        public Nullable<int> State {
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
            // CreateTime and UpdateTime are written in the XML date-time format, not a local
            // display format.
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
        /// 备注
        /// </summary>
        [XmlElement(ElementName = "Remark")]
        public string Remark {
            // Free text; XmlSerializer escapes characters such as < and & when writing it.
            get;
            set;
        }
    }
}
