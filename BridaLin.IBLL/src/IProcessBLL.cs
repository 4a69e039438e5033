using System.Collections.Generic;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Process 业务接口（实现：ProcessService）
    /// </summary>
    public interface IProcessBLL
    {
        List<BridaLin.ViewModel.ProcessExpertVM> GetProcessExpertModel(string BidSectionID);
    }
}
