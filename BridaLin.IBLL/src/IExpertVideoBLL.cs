using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ExpertVideo 业务接口（实现：ExpertVideoBLL, ExpertVideoService）
    /// </summary>
    public interface IExpertVideoBLL
    {
        bool InsertExpertVideo(List<ExpertVideoVM> list);
        List<ExpertVideoVM> GetExpertVideo(ExpertVideoVM vm);
    }
}
