namespace BridaLin.QueryDTO
{
    public enum DecryptResultStatus : int
    {
        /// <summary>
        /// ///解密成功
        /// </summary>
        Success = 1,
        /// <summary>
        /// 解密失败
        /// </summary>
        Fail = 0
    }
}
