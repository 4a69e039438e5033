namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 清单计算校核结果
    /// </summary>
    public class CommitResult
    {
        /// <summary>
        /// 投标人
        /// </summary>
        public string Bidder { get; set; }

        /// <summary>
        /// 单位工程名称
        /// </summary>
        public string JobName { get; set; }

        /// <summary>
        /// 模块（分部分项、措施项目、税金……）
        /// </summary>
        public string Module { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 校核金额
        /// </summary>
        public string CommitAmount { get; set; }

        /// <summary>
        /// 投标金额
        /// </summary>
        public string TenderAmount { get; set; }

        /// <summary>
        /// 差额（投标金额减校核金额）
        /// </summary>
        public string Difference { get; set; }
    }
}
