/*
 * Maps to a TemplateNode XML element holding a UseTimes count, and creates a TemplateNodeVM with
 * each node, so NodeVM is non-null from construction.
 */
using System.Xml;
using System.Xml.Serialization;
using BridaLin.Model;

namespace BridaLin.Model
{
    /// <summary>
    /// 模板节点
    /// </summary>
    [XmlRoot(ElementName = "TemplateNode")]
    public class TemplateNode
    {

        /// <summary>
        /// 模板中定义的引用次数
        /// </summary>
        [XmlElement(ElementName = "UseTimes")]
        public int UseTimes
        {
            get;
            set;
        }

        /// <summary>
        /// 以MVVM方式编辑，实时与界面绑定。
        /// </summary>
        public TemplateNodeVM NodeVM = new TemplateNodeVM();
    }
}
