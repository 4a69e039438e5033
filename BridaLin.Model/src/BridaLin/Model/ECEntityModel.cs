using System;
using System.Collections.Generic;

namespace BridaLin.Model
{
    /// <summary>
    /// 一个标段的清标数据：标段、投标人与各清标步骤
    /// </summary>
    [Serializable]
    public class ECEntityModel
    {
        /// <summary>
        /// 清标步骤，新建时为空列表
        /// </summary>
        public List<ECClearStepModel> lstECStep { get; set; } = new List<ECClearStepModel>();

        /// <summary>
        /// 标段
        /// </summary>
        public ECBidSectionInfoModel ECBidSection { get; set; }

        /// <summary>
        /// 投标人
        /// </summary>
        public ECBidderModel ECBidderInfo { get; set; }
    }
}
