namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 清标结果角色（tb_ECFieldResult.RoleType）：招标方标准样表 / 投标人响应
    /// </summary>
    public enum EnumStandardSampleOrResponseFile
    {
        /// <summary>
        /// 招标方标准样表
        /// </summary>
        Standrad = 1,
        /// <summary>
        /// 投标人响应（编辑过的结果）
        /// </summary>
        ResponseFile = 2
    }
}
