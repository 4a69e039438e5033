namespace BridaLin.Common.Utility.Signalr
{
    /// <summary>
    /// 消息状态
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// 已发送未读
        /// </summary>
        SendNotRead = 0
    }
}
