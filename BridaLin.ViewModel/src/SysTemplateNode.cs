/*
 * Describes one node of a system evaluation-method template: each node names its template, carries
 * type, state, order and level values, and owns its children in ChildList. XmlSerializer skips Tag
 * because of XmlIgnore, so any bound object is lost when a node passes through XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;



namespace BridaLin.ViewModel
{
    public class SysTemplateNode
    {
        /// <summary>
        /// 主键(唯一)
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// 系统评标方式模板ID
        /// </summary>
        public Guid TemplateID { get; set; }
        /// <summary>
        /// 节点名称
        /// </summary>
        public string NodeName { get; set; }
        /// <summary>
        /// 节点类别(0:数据字典|1:企业)
        /// </summary>
        public int NodeType { get; set; }
        /// <summary>
        /// 节点状态:0|不可用 1|可用
        /// </summary>
        public int NodeSate { get; set; }
        /// <summary>
        /// 节点序号
        /// </summary>
        public int NodeSortID { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        public int Level { get; set; }

        public bool IsChild { get; set; }

        /// <summary>
        /// SortNumber is nullable, while NodeSortID above is a plain int; the two are stored
        /// separately.
        /// </summary>
        public int? SortNumber { get; set; }
        /// <summary>
        ///  0 空白正式 1空白备案 2备案 3 查看
        /// </summary>
        public int OperationType { get; set; }

        /// <summary>
        /// 附加绑定数据
        /// </summary>
        [XmlIgnore]
        public object Tag { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelect { get; set; }

        /// <summary>
        /// ChildList is created empty per instance, so recursive walks need no null check.
        /// </summary>
        public List<SysTemplateNode> ChildList = new List<SysTemplateNode>();
    }
}
