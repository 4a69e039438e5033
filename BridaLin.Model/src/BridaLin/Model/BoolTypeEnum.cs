namespace BridaLin.Model
{
    /// <summary>
    /// 是否（库中以 0/1 保存的标志）
    /// </summary>
    public enum BoolTypeEnum
    {
        /// <summary>
        /// 否
        /// </summary>
        ISNO = 0,

        /// <summary>
        /// 是
        /// </summary>
        ISYES = 1,
    }
}
