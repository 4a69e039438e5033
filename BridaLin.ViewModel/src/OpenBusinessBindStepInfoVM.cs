using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 按评审步骤开启商务标的请求（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class OpenBusinessBindStepInfoVM
    {
    }
}
