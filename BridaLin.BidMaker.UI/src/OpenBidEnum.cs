namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 远程开标的步骤（其整数值记入节点 Remark，作开标大厅的菜单类型）
    /// </summary>
    public enum OpenBidEnum
    {
        /// <summary>
        /// 在线签到
        /// </summary>
        BidderSign = 1,
        /// <summary>
        /// 在线解密
        /// </summary>
        Decrypt = 2,
        /// <summary>
        /// 确认唱标结果
        /// </summary>
        CheckResult = 3,
        /// <summary>
        /// 解密一阶段（技术标）文件
        /// </summary>
        DecryptTehBid = 4,
        /// <summary>
        /// 确认一阶段（技术标）结果
        /// </summary>
        CheckTehBidResult = 5,
        /// <summary>
        /// 解密二阶段（商务标）文件
        /// </summary>
        DecryptBusinessBid = 8,
        /// <summary>
        /// 确认二阶段（商务标）结果
        /// </summary>
        CheckBusinessBidResult = 9
    }
}
