using System;
namespace BridaLin.Model
{
    /// <summary>
    /// 专家实体类
    /// </summary>
    public class ExperterModel
    {
        #region Model
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 工作单位
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// 登录ID
        /// </summary>
        public string LoginID { get; set; }
        /// <summary>
        /// 职称
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 专业
        /// </summary>
        public string Major { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID { get; set; }
        /// <summary>
        /// 创建人ID
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 修改人ID
        /// </summary>
        public string Updator { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 同步ID
        /// </summary>
        public string SynchronousID { get; set; }
        #region 在/离线专家属性信息
        /// <summary>
        /// 在/离线专家 IsOnline = 1 在线专家 IsOnline = 0 离线专家
        /// </summary>
        public string IsOnline { get; set; }
        /// <summary>
        /// 专家证号 离线专家才有
        /// </summary>
        public string CertNum { get; set; }
        /// <summary>
        /// 专家身份证号 离线专家才有
        /// </summary>
        public string IDCardNum { get; set; }
        #endregion
        /// <summary>
        /// 互生卡编号
        /// </summary>
        public string ESignAccountId { get; set; }
        /// <summary>
        /// 互生卡持有人
        /// </summary>
        public string HSTName { get; set; }
        /// <summary>
        /// 银行名称
        /// </summary>
        public string BankName { get; set; }
        /// <summary>
        /// 银行账号
        /// </summary>
        public string BankCard { get; set; }
        /// <summary>
        /// 银行所属省
        /// </summary>
        public string BankPro { get; set; }
        /// <summary>
        /// 银行所属市
        /// </summary>
        public string BankCity { get; set; }
        #endregion Model
    }
}
