using System;

namespace BridaLin.Model
{
    public class VerificationModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        public string OperateType { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidsectionID { get; set; }
        /// <summary>
        /// 专家Id
        /// </summary>
        public string ExperterID { get; set; }
        /// <summary>
        /// 机器IP地址
        /// </summary>
        public string MachineIP { get; set; }
        /// <summary>
        /// 机器名
        /// </summary>
        public string MachineName { get; set; }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string MsgContent { get; set; }
        /// <summary>
        /// 发送验证码-专家/工作人员用户Id
        /// </summary>
        public string Sender { get; set; }
        /// <summary>
        /// 发送验证码-专家/工作人员用户名
        /// </summary>
        public string SenderName { get; set; }
        /// <summary>
        /// 发送验证码时间
        /// </summary>
        public DateTime? SendTime { get; set; }
        /// <summary>
        /// 发送验证码的手机号
        /// </summary>
        public string PhoneNo { get; set; }
        /// <summary>
        /// 手机验证码
        /// </summary>
        public string VerificationCode { get; set; }
    }
}
