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
    /// 数据访问接口:ITechnologyDAL
    /// </summary>
    public interface ITechnologyDAL
    {
        bool MultiDelete(List<string> ids);
        List<TechnologyItemVM> GetTechnologyItemList(string stepId);
        bool SubmitDataById(string stepId);
        bool ClearTechnologyDataById(string stepId);
        bool UpdateCatalogState(string stepID, int maxlevel);
        List<TechnologyItemVM> GetTechnologyItemListBYSectionId(string bidSectionId);
        bool BatchImportTechnologyItem(List<TechnologyItemVM> lst);
        bool AllPass(string bidID,string stepID, string experter, string creator,bool isMax);
        bool AllDelete(string bidID,string stepID, string experter);
        TechnologyResultModel GetVMOrDefault(string bidderID, string itemID, string experter);
        TechnologyResultModel GetModel(Guid id);
        List<TechnologyResultVM> GetList(string stepID);
        List<TechnologyResultVM> GetList(string stepID, string expertID);
        List<TechnologyResultVM> GetListBySectionid(string Sectionid);
    }
}
