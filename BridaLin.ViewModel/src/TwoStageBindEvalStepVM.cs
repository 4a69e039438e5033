using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 两阶段标段绑定的评审步骤（接口返回项，调用方只整体传递）
    /// </summary>
    [Serializable]
    public class TwoStageBindEvalStepVM
    {
    }
}
