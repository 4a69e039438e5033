namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 开标结果确认的阶段（与 OpenBidEnum 的确认步骤同值）及其完成的开标节点类型
    /// </summary>
    public enum EnumEvalNodeType
    {
        /// <summary>
        /// 开标（一阶段）结果确认
        /// </summary>
        BidOpen = (int)OpenBidEnum.CheckResult,
        /// <summary>
        /// 一阶段（技术标）结果确认
        /// </summary>
        TechBidOpen = (int)OpenBidEnum.CheckTehBidResult,
        /// <summary>
        /// 二阶段（商务标）结果确认
        /// </summary>
        CommBidOpen = (int)OpenBidEnum.CheckBusinessBidResult,
        /// <summary>
        /// 查看开标（技术标）结果节点
        /// </summary>
        Home_BidFileTechWf = 32,
        /// <summary>
        /// 查看商务标结果节点
        /// </summary>
        Home_BidFileElieWf = 33
    }
}
