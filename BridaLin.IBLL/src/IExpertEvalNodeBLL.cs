using System;
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ExpertEvalNode 业务接口（实现：ExpertEvalNodeBLL, ExpertEvalNodeService）
    /// </summary>
    public interface IExpertEvalNodeBLL
    {
        bool Insert(ExpertEvalNodeVM viewModel);
        bool Update(ExpertEvalNodeVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ExpertEvalNodeVM GetVM(Guid id);
        ExpertEvalNodeVM GetVMByEvalNodeID(ExpertEvalNodeDto dto);
        IEnumerable<ExpertEvalNodeVM> PageList(ExpertEvalNodeVM vm);
        bool ClearAll(string bidID);
        bool InsertAll(List<ExpertEvalNodeVM> lstExpertNode);
        List<ExpertEvalNodeVM> GetListByNodeID(string nodeID);
        List<ExpertEvalNodeVM> GetListByExpertID(ExpertEvalNodeDto dto);
        List<ExpertEvalNodeVM> GetListBySortNum(ExpertEvalNodeDto dto);
        ExpertEvalNodeVM GetVMByExperter(ExpertEvalNodeDto dto);
        bool UpdateList(List<ExpertEvalNodeVM> lstExpertNode);
        List<ExpertEvalNodeVM> GetListByBidID(ExpertEvalNodeDto expertEvalNodeDto);
        bool UpdateExpertNodeState(ExpertEvalNodeDto dto);
    }
}
