namespace BridaLin.ViewModel
{
    /// <summary>
    /// Paged through BaseVM. UserStatus, IsOnLine and UserType are nullable, and only types 1 to 3
    /// are documented.
    /// </summary>
    public class LoginVM : BaseVM
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string LoginId { get; set; }

        /// <summary>
        /// 用户编号
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 用户密码
        /// </summary>
        public string UserPWD { get; set; }

        /// <summary>
        /// 禁用状态 禁用/启用
        /// </summary>
        public int? UserStatus { get; set; }

        /// <summary>
        /// 是否在线
        /// </summary>
        public int? IsOnLine { get; set; }
        /// <summary>
        /// 用户类型 1内部用户  2专家  3投标人
        /// </summary>
        public int? UserType { get; set; }
        /// <summary>
        /// CA证书编号
        /// </summary>
        public string CANumber { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
       
        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompanyID { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        public string ID_CARD { get; set; }
       
    }
}
