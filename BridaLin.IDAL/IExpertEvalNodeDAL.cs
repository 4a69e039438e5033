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
    /// 数据访问接口:IExpertEvalNodeDAL
    /// </summary>
    public interface IExpertEvalNodeDAL
    {
        bool Insert(Model.ExpertEvalNodeModel model);
        bool Update(Model.ExpertEvalNodeModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        bool UpdateList(List<Model.ExpertEvalNodeModel> lstmodel);
        Model.ExpertEvalNodeModel GetModel(Guid id);
        Model.ExpertEvalNodeModel GetVM(string nodeID, string experterID);
        IEnumerable<Model.ExpertEvalNodeModel> PageList(ExpertEvalNodeVM vm,ref int total);
        IEnumerable<BridaLin.ViewModel.ExpertEvalNodeVM> PageList(BridaLin.ViewModel.ExpertEvalNodeVM vm);
        bool ClearAll(string bidID);
        bool InsertAll(List<ExpertEvalNodeVM> lstExpertNode);
        List<ExpertEvalNodeVM> GetListByNodeID(string nodeID);
        List<ExpertEvalNodeVM> GetListBySortNum(string bidSectionID, int sortNum);
        List<ExpertEvalNodeVM> GetListByExpertID(string expertID, string bidID);
        List<ExpertEvalNodeVM> GetListByBidID(string bidID);
        bool UpdateExpertNodeState(string bidsection);
        List<ExpertEvalNodeVM> GetListByExpertIDGovPur(string experterid, string bidid, int committeeType);
    }
}
