namespace BridaLin.Model
{
    /// <summary>
    /// 向学通接口查询专家信息
    /// </summary>
    public class ExpertInfoByXT
    {
        /// <summary>
        /// 身份证号码
        /// </summary>
        public string IdCard { get; set; }

        /// <summary>
        /// 联系方式（手机或固话）
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 数据查询（“1=个人数据查询”，“2=企业数据查询”）
        /// </summary>
        public string stype { get; set; }
    }

    /// <summary>
    /// 向学通接口查询专家结果实体类
    /// </summary>
    public class ExpertInfoResultByXT
    {
        /// <summary>
        /// 身份证号码
        /// </summary>
        public string IdCard { get; set; }

        /// <summary>
        /// 专家姓名
        /// </summary>
        public string ZjName { get; set; }

        /// <summary>
        /// 工作单位
        /// </summary>
        public string ZjUnit { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string Tel { get; set; }

        /// <summary>
        /// 联系方式（手机或固话）
        /// </summary>
        public string phone { get; set; }

        /// <summary>
        /// 互生账号
        /// </summary>
        public string Card { get; set; }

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

        /// <summary>
        /// 状态码
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 状态信息
        /// </summary>
        public string msg { get; set; }
    }
}
