using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 专家评审阶段实体类
    /// </summary>
    public class ExpertEvalNodeModel
    {
        #region Model
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 专家ID
        /// </summary>
        public string ExperterID { get; set; }
        /// <summary>
        /// 专家评标状态
        /// </summary>
        public int? EvalState { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 评标阶段ID
        /// </summary>
        public string EvalNodeID { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreatTime { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        public string Updator { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }
        #endregion Model
    }
}
