namespace BridaLin.Model
{
    /// <summary>
    /// Status is compared as text ("success" or "failed"), so callers must match the exact string.
    /// The other fields are strings even where they hold dates.
    /// </summary>
    public class ExpertEvalAddr
    {
        /// <summary>
        /// 请求状态码 success / failed #成功/失败
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 专家联系手机
        /// </summary>
        public string phone { get; set; }

        /// <summary>
        /// 专家姓名
        /// </summary>
        public string ZjName { get; set; }

        /// <summary>
        /// 专家单位
        /// </summary>
        public string ZjUnit { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        public string XmNum { get; set; }

        /// <summary>
        /// 专家部门
        /// </summary>
        public string Dept { get; set; }

        /// <summary>
        /// 验证码
        /// </summary>
        public string Yzm { get; set; }

        /// <summary>
        /// 评标地址
        /// </summary>
        public string PbWhere { get; set; }

        /// <summary>
        /// 评标时间
        /// </summary>
        public string PbDate { get; set; }
    }
}
