using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 招标人信息视图，字段与表 tb_Tender 一致
    /// </summary>
    [Serializable]
    public class TenderVM : BaseVM
    {
        /// <summary>
        /// 招标人ID
        /// </summary>
        public string TenderID { get; set; }

        /// <summary>
        /// 招标人名称
        /// </summary>
        public string TenderName { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactPerson { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string ContactPhone { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// 招标人法定代表人
        /// </summary>
        public string Chairman { get; set; }
    }
}
