using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 模板列表（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class TemplateListDto
    {
    }
}
