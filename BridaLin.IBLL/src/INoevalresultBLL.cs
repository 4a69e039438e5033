using System;
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Noevalresult 业务接口（实现：NoevalresultBLL, NoevalresultService）
    /// </summary>
    public interface INoevalresultBLL
    {
        bool Insert(NoevalresultVM viewModel);
        bool Update(NoevalresultVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        NoevalresultVM GetVM(Guid id);
        IEnumerable<NoevalresultVM> PageList(NoevalresultVM vm);
        NoevalresultVM GetVMByExpertAndNode(NoEvalNodeDto dto);
        List<NoevalresultVM> GetListByNodeID(string nodeID);
    }
}
