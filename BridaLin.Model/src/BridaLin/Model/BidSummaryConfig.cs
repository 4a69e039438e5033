using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 投标过程中的标书配置表
    /// </summary>
    public class BidSummaryConfig
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 步骤ID（综合评标办法ID）
        /// </summary>
        public string StepID { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 关联评标办法中评标值计算方式类型
        /// </summary>
        public string EvalPriceMethodID { get; set; }
        /// <summary>
        /// 是否需汇总填写 1 是 0 否
        /// </summary>
        private int _isAddSum;
        /// <summary>
        /// Exposes the stored 1/0 flag as a bool. Any stored value other than 1 reads as false.
        /// </summary>
        public bool IsAddSum
        {
            // Only ever stores 1 or 0.
            set
            {
                if (value)
                {
                    _isAddSum = 1;
                }
                else
                {
                    _isAddSum = 0;
                }
            }
            get
            {
                // Exactly 1 means true; 0 or any other value means false.
                if (_isAddSum == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
    }

}
