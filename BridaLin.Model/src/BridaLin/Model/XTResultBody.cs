namespace BridaLin.Model
{
    /// <summary>
    /// 操作状态
    /// </summary>
    public class XTResultBody
    {
        /// <summary>
        /// 操作标识
        /// </summary>
        public string operTag { get; set; }

        /// <summary>
        /// 错误消息
        /// </summary>
        public string operDesc { get; set; }

        /// <summary>
        /// 错误描述
        /// </summary>
        public string operException { get; set; }
    }
}
