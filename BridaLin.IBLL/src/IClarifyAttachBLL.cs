using System;
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ClarifyAttach 业务接口（实现：ClarifyAttachBLL, ClarifyAttachService, ExtClarifyAttachService）
    /// </summary>
    public interface IClarifyAttachBLL
    {
        bool Insert(ClarifyAttachVM viewModel);
        bool Update(ClarifyAttachVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ClarifyAttachVM GetVM(Guid id);
        IEnumerable<ClarifyAttachVM> PageList(ClarifyAttachVM vm);
        List<ClarifyAttachVM> GetList(string clarifyID);
        List<ClarifyAttachVM> GetLists(List<string> clarifyID);
        List<ClarifyAttachVM> GetListByBidder(AttachDto dto);
        bool BatchInsert(List<ClarifyAttachVM> lst);
    }
}
