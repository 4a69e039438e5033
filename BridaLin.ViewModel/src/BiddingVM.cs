using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 竞价公告附件关联（竞价接口 GetScanattrela 返回项，调用方只整体记录日志）
    /// </summary>
    [Serializable]
    public class BiddingVM
    {
    }
}
