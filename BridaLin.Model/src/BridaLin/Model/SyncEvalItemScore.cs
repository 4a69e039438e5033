using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 导入评审项得分
    /// </summary>
    public class SyncEvalItemScore
    {
    }
}
