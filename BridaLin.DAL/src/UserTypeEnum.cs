using BridaLin.Model;

namespace BridaLin.DAL
{
    /// <summary>
    /// 用户组（与 UserType 取值一致）
    /// </summary>
    public enum UserTypeEnum
    {
        /// <summary>
        /// 项目负责人
        /// </summary>
        BidderManager = UserType.Manager
    }
}
