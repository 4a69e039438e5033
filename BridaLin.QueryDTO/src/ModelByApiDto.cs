namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 映射Api参数
    /// </summary>
    public class ModelByApiDto
    {
        /// <summary>
        /// 请求API的Url
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 请求的参数
        /// </summary>
        public object ModelReq { get; set; }
    }
}
