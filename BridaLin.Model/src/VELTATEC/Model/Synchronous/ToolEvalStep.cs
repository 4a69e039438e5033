using System;
using System.Collections.Generic;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// One evaluation step. MenuType selects the scoring menu, and the numbers listed in the
    /// summary are the codes the callers compare against. LstExpert holds each expert's value for
    /// this step.
    /// </summary>
    [Serializable]
    public class ToolEvalStep
    {

        /// <summary>
        /// 步骤序号
        /// </summary>
        public string Num { get; set; }

        /// <summary>
        /// 步骤名称
        /// </summary>
        public string Name { get; set; }


        /// <summary>
        /// 方法类型（综合评估、性价比评估、合理低价评估、最低评标价评估）
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 步骤是否完成
        /// </summary>
        public string Result { get; set; }

        /// <summary>
        /// 评标（详细评审属性名）
        /// </summary>
        public string FinalScore { get; set; }

        /// <summary>
        /// 算法菜单类型(1、标函2、商务3、技术3、报价4、废标5、总分)
        /// </summary>
        public int MenuType { get; set; }

        /// <summary>
        /// A public field, not a property, and initialized so that callers can Add without a null
        /// check. XmlSerializer still writes public fields.
        /// </summary>
        public List<ToolEvalStepExpert> LstExpert = new List<ToolEvalStepExpert>();
    }
}
