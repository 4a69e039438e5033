using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// SystemNode 业务接口（实现：SystemNodeBLL, SystemNodeService, ExtSystemNodeService）
    /// </summary>
    public interface ISystemNodeBLL
    {
        bool Insert(SystemNodeVM vm);
        bool InsertList(List<SystemNodeVM> lstNodes);
        bool Update(SystemNodeVM vm);
        bool UpdateList(List<SystemNodeVM> lstNode);
        bool Delete(string ID);
        bool DeleteByBidsectionID(string ID);
        bool UpdateSortNum(SystemNodeVM vm);
        SystemNodeVM GetSystemNodeVM(string ID);
        SystemNodeTemplateVM GetSystemNodeTemplate(string ID);
        List<SystemNodeVM> GetNodeListByBidSection(string BidSectionID);
        List<SystemNodeVM> GetNodeListByTemplate(SystemNodeTemplateVM vm);
        List<SystemNodeVM> GetNodeListByLevel(SystemNodeVM vm);
        List<SystemNodeVM> GetNodeListByIDAndType(SystemNodeVM vm);
        SystemNodeVM GetNodeByBidIDAndType(SystemNodeVM vm);
        bool DeleteByStepID(string ID);
        bool MultDeleteByStepID(List<string> lst);
        bool FinishSysNode(SystemNodeVM sysNode);
        bool OpenSysNode(SystemNodeVM sysNode);
        bool ReOpenSysNode(SystemNodeVM sysNode);
        bool EndSysNode(SystemNodeVM sysNode);
        bool InitSysNode(SystemNodeDto dto);
        bool EvalFailHandle(SystemNodeDto dto);
        SystemNodeVM GetNodeByBidIdNodeTypeAndLevel(SystemNodeVM node);
        List<SystemNodeVM> GetSystemNodeList(BidSectionVM vM);
        bool SetNodeDefaultstate(string bidsectionId);
    }
}
