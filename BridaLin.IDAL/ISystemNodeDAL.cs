using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:ISystemNodeDAL
    /// </summary>
    public interface ISystemNodeDAL
    {
        bool Insert(SystemNodeVM vm);
        bool Insert(List<SystemNodeVM> lstVM);
        bool OpenBidEvalState(string bidSectionID);
        bool Update(SystemNodeVM vm);
        bool UpdateList(List<SystemNodeVM> lstNodes);
        bool Delete(string ID);
        bool UpdateSortNum(SystemNodeVM vm);
        SystemNodeVM GetSystemNodeVM(string ID);
        SystemNodeTemplateVM GetSystemNodeTemplate(string ID);
        List<SystemNodeVM> GetNodeListByBidSection(string BidSectionID);
        List<SystemNodeVM> GetNodeListByTemplate(SystemNodeTemplateVM vm);
        List<SystemNodeVM> GetNodeListByLevel(SystemNodeVM vm);
        List<SystemNodeVM> GetNodeListByIDAndType(SystemNodeVM vm);
        SystemNodeVM GetNodeByBidIDAndType(SystemNodeVM vm);
        bool DeleteByBidsectionID(string ID);
        bool DeleteByStepID(string ID);
        bool MultDeleteByStepID(List<string> lst);
        SystemNodeVM GetNodeByBidIdNodeTypeAndLevel(SystemNodeVM node);
        bool AddBidEvalAgainSystemNodes(SystemNodeVM model);
        List<SystemNodeVM> GetSystemNodeList(BidSectionVM model);
        bool SetNodeDefaultstate(string bidsectionID);
    }
}
