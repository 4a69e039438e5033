/*
 * Forms a tree of evaluation-method nodes: each node keeps its parent's ID as text and also owns
 * its children in lstChildren, so the two links are kept in step only by the code that builds the
 * tree. BidNodeControlVM holds a list of these nodes as its top level.
 */
using System;
using System.Collections.Generic;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// lstChildren is a public field created empty per instance, so walking the tree needs no null
    /// check, and a node whose list is empty has no children.
    /// </summary>
    public class BidNodeChildrenVM : BaseVM
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 父menuId|为空代表根节点
        /// </summary>
        public string ParentNodeID { get; set; }
        /// <summary>
        /// 节点名称
        /// </summary>
        public string NodeName { get; set; }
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

        /// <summary>
        /// 数据字典的ID
        /// </summary>
        public string DynamicID { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 节点中文意思
        /// </summary>
        public string NodeChinese { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 子节点集合
        /// </summary>
        public List<BidNodeChildrenVM> lstChildren = new List<BidNodeChildrenVM>();
    }
}
