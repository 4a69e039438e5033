using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 标段开标地点信息
    /// </summary>
    [Serializable]
    public class BidOpeningSiteDto
    {
        /// <summary>
        /// 招标项目编号
        /// </summary>
        public string tenderProjectCode { get; set; }

        /// <summary>
        /// 开标地点，1 为另一服务站点
        /// </summary>
        public int BidOpeningSite { get; set; }
    }
}
