using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 清标比对的招标模板目录（调用方只用作属性类型）
    /// </summary>
    [Serializable]
    public class ECTenderCompareModel
    {
    }
}
