namespace BridaLin.Model
{
    /// <summary>
    /// 用户登录表
    /// </summary>
    public class LoginModel
    {
        /// <summary>
        /// 唯一ID
        /// </summary>
        public string LoginId{get;set;}
        /// <summary>
        /// 账号
        /// </summary>
        public string UserCode{get;set;}
        /// <summary>
        /// 用户别名
        /// </summary>
        public string UserName{get;set;}
        /// <summary>
        /// 密码
        /// </summary>
        public string UserPWD{get;set;}
        /// <summary>
        /// 用户状态( 0 激活| 1 过期| 2 没激活| 3 禁用)
        /// </summary>
        public int? UserStatus{get;set;}
        /// <summary>
        /// 是否在线( 0 不在线| 1 在线)
        /// </summary>
        public int? IsOnLine{get;set;}
        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID{get;set;}
        /// <summary>
        /// 用户类型( -1 系统 | 0 个人 | 1 企业 )
        /// </summary>
        public int? UserType{get;set;}
        /// <summary>
        /// CA认证编号
        /// </summary>
        public string CANumber{get;set;}
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark{get;set;}
        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompanyID { get; set; }
    }
}
