using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 模板服务请求（DelEvalMethodListDto：删除评标办法文档），appKey 为模板服务的应用标识
    /// </summary>
    [Serializable]
    public class DelEvalMethodListDto
    {
        /// <summary>
        /// 应用标识
        /// </summary>
        public string appKey { get; set; }
    }
}
