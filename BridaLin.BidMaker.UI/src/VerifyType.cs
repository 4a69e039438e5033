namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 导入投标文件时的校验类型
    /// </summary>
    public enum VerifyType
    {
        /// <summary>
        /// 开标一览表校验
        /// </summary>
        OpenListType,
        /// <summary>
        /// 签章校验
        /// </summary>
        SignType
    }
}
