using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 招标文件信息（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class ToolTendFileInfoDto
    {
    }
}
