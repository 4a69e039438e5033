namespace BridaLin.Model
{
    /// <summary>
    /// 专家意见数据表
    /// </summary>
    public class ExpertOpinionModel
    {
        public string ID { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 标段名称
        /// </summary>
        public string BidSectionName { get; set; }

        /// <summary>
        /// 专家ID
        /// </summary>
        public string ExperterID { get; set; }

        /// <summary>
        /// 专家姓名
        /// </summary>
        public string ExperterName { get; set; }

        /// <summary>
        /// 专家意见
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 终端IP
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// 终端MAC
        /// </summary>
        public string Mac { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime { get; set; }
    }
}
