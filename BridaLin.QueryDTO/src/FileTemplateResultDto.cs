using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 模板服务的返回结果，T 为返回数据类型（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class FileTemplateResultDto<T>
    {
    }
}
