namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 存储过程结果
    /// </summary>
    public class ProcedureValue
    {
        /// <summary>
        /// 执行存储过程后返回的消息
        /// </summary>
        public string Msg { get; set; }
    }
}
