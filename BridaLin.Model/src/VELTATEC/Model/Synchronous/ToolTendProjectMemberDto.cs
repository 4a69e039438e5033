using System;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Project member. It has no XmlElement attributes, so the property names are the element
    /// names.
    /// </summary>
    [Serializable]
    public class ToolTendProjectMemberDto
    {
        /// <summary>
        /// 用户编号
        /// </summary>
        public string MemberId { get; set; }
        /// <summary>
        /// 用户名称
        /// </summary>
        public string MemberName { get; set; }
        /// <summary>
        /// 用户类型
        /// </summary>
        public string MemberType { get; set; }
    }
}
