using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Synchronous 业务接口（实现：SynchronousBLL, SynchronousService, ExtSynchronousService）
    /// </summary>
    public interface ISynchronousBLL
    {
        LoginModel GetSynLogin(LoginModel model);
        BidderModel GetSynBidder(BidderModel model);
        ExperterModel GetSynExperter(ExperterModel model);
        BidderModel GetBidder(BidderModel model);
        ExperterModel GetExperter(ExperterModel model);
        ProjectModel GetHisProject(ProjectPara Para);
        BidSectionModel GetHisSection(ProjectPara Para);
        bool SynchronousProject(SynchronousDto dto);
        bool SynchronousUsers(SynchronousDto dto);
        bool SynchronousBidder(SynchronousDto dto);
        bool SynchronousExpert(SynchronousDto dto);
        bool ImportEvalMethod(EvalMethodVM VM);
        bool ImportOpenList(OpenListVM VM);
        bool ImportOpenListResult(List<OpenListResultVM> ls);
    }
}
