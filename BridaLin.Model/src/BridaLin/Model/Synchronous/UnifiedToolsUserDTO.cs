using BridaLin.ViewModel;

namespace BridaLin.Model.Synchronous
{
    public class UnifiedToolsUserDTO
    {
        /// <summary>
        /// 当前工具的SessionKey
        /// </summary>
        public string SessionKey { get; set; }

        /// <summary>
        /// 门户传来的SessionKey
        /// </summary>
        public string SessionUserName { get; set; }

        /// <summary>
        /// SiteType=Web或SiteType=Winform
        /// </summary>
        public string SiteType { get; set; }

        /// <summary>
        /// 当前工具的SessionID
        /// </summary>
        public string SessionId { get; set; }

        /// <summary>
        /// 用户登录名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 用户登录账号
        /// </summary>
        public string UName { get; set; }

        /// <summary>
        /// 是否显示提示消息
        /// </summary>
        public string IsShowMsg { get; set; }

        /// <summary>
        /// 企业ID（招标代理机构ID）
        /// </summary>
        public string CompanyID { get; set; }

        /// <summary>
        /// 一串随机唯一数
        /// </summary>
        public string RandomNum { get; set; }

        /// <summary>
        /// 单点登录传来的信息
        /// </summary>
        public string SSOInfo { get; set; }

        /// <summary>
        /// 传过来的用户信息
        /// </summary>
        public UnifiedUserDTO UserDto { get; set; }
    }
}
