namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 清标结果角色（本地清标库 tb_ECFieldResult.RoleType）
    /// </summary>
    public enum EnumStandardSampleOrResponseFile
    {
        /// <summary>
        /// 导入的标准样表：投标人在本机填写的清标数据（UpdateFieldResult 写入的也是 2，
        /// 故重新导入时 InsertClearStep 删掉 RoleType 为 2 的行后按样表重建）
        /// </summary>
        Standrad = 2
    }
}
