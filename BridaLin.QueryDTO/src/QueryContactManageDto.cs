using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 联系人查询条件：手机号与标段
    /// </summary>
    [Serializable]
    public class QueryContactManageDto
    {
        /// <summary>
        /// 手机号
        /// </summary>
        public string PhoneNo { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }
    }
}
