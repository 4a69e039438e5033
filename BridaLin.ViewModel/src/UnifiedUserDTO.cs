using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 统一用户平台返回的用户信息（登录、CA 登录、单点登录共用）
    /// </summary>
    [Serializable]
    public class UnifiedUserDTO
    {
        /// <summary>
        /// 用户ID，登录失败时为 Guid.Empty
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 企业ID
        /// </summary>
        public Guid CompanyId { get; set; }

        /// <summary>
        /// 登录账号
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 用户姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 企业名称
        /// </summary>
        public string SubName { get; set; }

        /// <summary>
        /// 主体类型，多个值以逗号分隔，含 "1" 为投标人
        /// </summary>
        public string SubjectType { get; set; }

        /// <summary>
        /// 用户类型，多个值以逗号分隔
        /// </summary>
        public string UserType { get; set; }

        /// <summary>
        /// 错误信息，为空表示成功
        /// </summary>
        public string ErrorMsg { get; set; }

        /// <summary>
        /// CA 锁绑定状态说明
        /// </summary>
        public string LoginState_CA { get; set; }

        /// <summary>
        /// 单点登录的场景地址
        /// </summary>
        public string SceneURL { get; set; }
    }
}
