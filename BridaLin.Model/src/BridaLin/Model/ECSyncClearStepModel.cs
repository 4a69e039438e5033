using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 清标步骤同步：把源标段的清标步骤复制到目标标段
    /// </summary>
    [Serializable]
    public class ECSyncClearStepModel
    {
        /// <summary>
        /// 源标段
        /// </summary>
        public ECBidSectionInfoModel SyncSource { get; set; }

        /// <summary>
        /// 目标标段
        /// </summary>
        public ECBidSectionInfoModel SyncDest { get; set; }
    }
}
