using System;
using System.Collections.Generic;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 评标方法类
    /// </summary>
    public class BidNodeControlVM : BaseVM
    {
        /// <summary>
        /// 标段Id，区分标段评标方法
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 标段Id
        /// </summary>
        public string BidSectionID { get; set; }
 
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
        /// 是否候选人推荐(0:否 1:是)
        /// </summary>
        public int EvalNodeType { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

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
        /// 该评标方法下的阶段或企业集合
        /// </summary>
        public List<BidNodeChildrenVM> NodeChildrenList = new List<BidNodeChildrenVM>();
    }
}
