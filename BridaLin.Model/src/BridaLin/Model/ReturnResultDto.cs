namespace BridaLin.Model
{
    public class ReturnResultDto
    {
        /// <summary>
        /// 操作标志
        /// </summary>
        public string operTag { get; set; }

        /// <summary>
        /// 操作描述
        /// </summary>
        public string operDesc { get; set; }

        /// <summary>
        /// 操作异常信息
        /// </summary>
        public string operException { get; set; }
    }
}
