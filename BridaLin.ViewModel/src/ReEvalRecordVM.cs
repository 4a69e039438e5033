/*
 * Records a re-evaluation entry for a bid section: a StepID/StepName pair and a
 * CurrentStepID/CurrentStepName pair, the reason in Remark, IP and Mac strings, and the creator.
 * Unlike most models here, it does not derive from BaseVM.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// ReEvalRecordVM
    /// </summary>
    public class ReEvalRecordVM
    {
        public string ID { get; set; }

        public string BidSectionID { get; set; }

        public string StepID { get; set; }

        public string StepName { get; set; }

        public string CurrentStepID { get; set; }

        public string CurrentStepName { get; set; }

        /// <summary>
        /// 原因
        /// </summary>
        public string Remark { get; set; }

        public string IP { get; set; }

        public string Mac { get; set; }

        /// <summary>
        /// Creator and CreateName are set independently of each other.
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string CreateName { get; set; }

        public Nullable<System.DateTime> CreateTime { get; set; }
    }
}
