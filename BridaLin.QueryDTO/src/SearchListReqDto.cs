using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 模板服务请求（SearchListReqDto：模板列表），appKey 为模板服务的应用标识
    /// </summary>
    [Serializable]
    public class SearchListReqDto
    {
        /// <summary>
        /// 应用标识
        /// </summary>
        public string appKey { get; set; }
    }
}
