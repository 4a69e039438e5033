using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Technology 业务接口（实现：TechnologyService）
    /// </summary>
    public interface ITechnologyBLL
    {
        bool MultiDelete(System.Collections.Generic.List<string> ids);
        BridaLin.ViewModel.TechnologyResultVM GetVMOrDefault(QueryDTO.TechnologyDto dto);
        List<TechnologyItemVM> GetTechnologyItemList(string stepId);
        bool SubmitDataById(string stepId);
        bool ClearTechnologyDataById(string stepId);
        bool UpdateCatalogState(QueryDTO.TechnologyDto dto);
        List<TechnologyItemVM> GetTechnologyItemListBYSectionId(string bidSectionId);
        bool BatchImportTechnologyItem(List<TechnologyItemVM> lst);
        bool AllPass(QueryDTO.TechnologyDto dto);
        bool AllDelete(QueryDTO.TechnologyDto dto);
        List<TechnologyResultVM> GetListByExperter(QueryDTO.TechnologyDto dto);
        List<TechnologyItemVM> GetListByExpertID(QueryDTO.TechnologyDto dto);
        List<TechnologyResultVM> GetList(string stepID);
        List<TechnologyResultVM> GetListBySectionid(string Sectionid);
    }
}
