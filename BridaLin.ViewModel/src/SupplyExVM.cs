using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 询比公告附件关联（询比接口 GetScanattrela 返回项，调用方只整体记录日志）
    /// </summary>
    [Serializable]
    public class SupplyExVM
    {
    }
}
