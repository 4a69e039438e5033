using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 模板服务请求（SearchDetailReqDto：模板详情、变量），appKey 为模板服务的应用标识
    /// </summary>
    [Serializable]
    public class SearchDetailReqDto
    {
        /// <summary>
        /// 应用标识
        /// </summary>
        public string appKey { get; set; }
    }
}
