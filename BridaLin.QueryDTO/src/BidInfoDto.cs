using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 按标段取服务地址的请求，Reset 为 true 时重新取
    /// </summary>
    [Serializable]
    public class BidInfoDto
    {
        /// <summary>
        /// 是否重新获取
        /// </summary>
        public bool Reset { get; set; }

        /// <summary>
        /// 平台标段ID
        /// </summary>
        public string SectionSourceID { get; set; }
    }
}
