using System;


namespace BridaLin.ViewModel
{
    /// <summary>
    /// 管理员记录视图
    /// </summary>
    public class ManagerRecordVM : BaseVM
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectID { get; set; }

        /// <summary>
        /// 管理员ID
        /// </summary>
        public string ManagerID { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creater { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 名字
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 关联企业ID，显示管理员的时候使用
        /// </summary>
        public string EnterpriseID { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 即时通讯账户
        /// </summary>
        public string HSTNick { get; set; }
        /// <summary>
        /// 即时通讯账户密码
        /// </summary>
        public string HSTName { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string Phone { get; set; }
    }
}
