using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 模板库权限查询请求
    /// </summary>
    [Serializable]
    public class RoleAuthReqModelDTO
    {
        /// <summary>
        /// 公司ID
        /// </summary>
        public Guid CompanyID { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid MemberID { get; set; }
    }
}
