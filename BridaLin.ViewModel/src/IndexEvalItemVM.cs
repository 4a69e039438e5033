using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 表示下拉框选择索引和选项名字
    /// </summary>
    public class IndexEvalItemVM
    {
        /// <summary>
        /// 当前选择的评分项
        /// </summary>
        public Int32 SelectIndex { get; set; }

        /// <summary>
        /// 当前选择的评分项ID
        /// </summary>
        public String EvalItemID { get; set; }
    }
}
