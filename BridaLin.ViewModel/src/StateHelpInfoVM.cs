using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 状态帮助信息（登录、清单信息各一份）
    /// </summary>
    [Serializable]
    public class StateHelpInfoVM
    {
    }
}
