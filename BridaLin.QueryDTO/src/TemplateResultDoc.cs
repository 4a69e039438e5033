using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 模板服务删除评标办法文档的返回数据（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class TemplateResultDoc
    {
    }
}
