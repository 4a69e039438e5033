using Newtonsoft.Json;

namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// Carries a person's identity for account creation, and the accountId, flowId or password
    /// needed by later calls.
    /// </summary>
    public class ESignUserInfo
    {
        /// <summary>
        /// 姓名
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 证件类型：目前固定传：CRED_PSN_CH_IDCARD（身份证）
        /// </summary>
        public string idType
        {
            get
            {
                // Read-only and fixed, so only mainland resident ID cards can be registered
                // through this type.
                return "CRED_PSN_CH_IDCARD";
            }
        }

        /// <summary>
        /// 身份证件号 
        /// </summary>
        public string idNumber { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string mobile { get; set; }

        /// <summary>
        /// 邮箱 
        /// </summary>
        public string email { get; set; }

        /// <summary>
        /// 用户类型 
        /// </summary>
        public string thirdPartyUserId { get; set; }


        /// <summary>
        /// 账户id
        /// </summary>
        public string accountId { get; set; }

        /// <summary>
        /// 流程id
        /// </summary>
        public string flowId { get; set; }

        /// <summary>
        /// 签署密码
        /// </summary> 
        public string password { get; set; }
    }
}
