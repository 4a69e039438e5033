using System;
using BridaLin.Model;

namespace BridaLin.Model
{
    /// <summary>
    /// phone短信
    /// </summary>
    public class PhoneMsgModel
    {
        /// <summary>
        /// phone短信Id
        /// </summary>
        public string PhoneMsgID { get; set; }
        /// <summary>
        /// 短信模板Id
        /// </summary>
        public string MsgTemplateID { get; set; }
        /// <summary>
        /// 项目Id
        /// </summary>
        public string ProjectId { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// 发送单位Id
        /// </summary>
        public string SendCompanyId { get; set; }
        /// <summary>
        /// 模块编码
        /// </summary>
        public string ModuleCode { get; set; }
        /// <summary>
        /// 短信内容
        /// </summary>
        public string MsgContent { get; set; }
        /// <summary>
        /// 电话号码
        /// </summary>
        public string PhoneNo { get; set; }
        /// <summary>
        /// 投标人Id
        /// </summary>
        public string CompanyId { get; set; }
        /// <summary>
        /// 标段Id
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        ///创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
    }
}
