namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 请求返回Dto
    /// </summary>
    public class ResultDto<T>
    {
        /// <summary>
        /// 返回编码
        /// </summary>
        public int code { get; set; }
        /// <summary>
        /// 返回业务信息
        /// </summary>
        public string text { get; set; }
        /// <summary>
        /// 返回业务数据
        /// </summary>
        public T data { get; set; }

    }
}
