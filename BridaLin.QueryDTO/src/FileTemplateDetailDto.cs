using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 模板详情（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class FileTemplateDetailDto
    {
    }
}
