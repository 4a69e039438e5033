using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 标段的工具模板信息（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class ToolTemplateDto
    {
    }
}
