using System;
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Project 业务接口（实现：ProjectBLL, ProjectService）
    /// </summary>
    public interface IProjectBLL
    {
        bool Insert(ProjectVM viewModel);
        bool Update(ProjectVM viewModel);
        bool UpdateHFSZStatus(ProjectVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        ProjectVM GetVM(Guid id);
        IEnumerable<ProjectVM> PageList(ProjectVM vm);
        List<BidSectionExport> GetSupervisionList(string phoneNum);
        List<BidSectionExport> GetSupervisionPageList(ProjectDto dto);
        List<BidSectionExport> GetExpertList(string expertID);
        List<BidSectionExport> GetManageList(ProjectDto dto);
        List<BidSectionExport> GetManagePageList(ProjectDto dto);
        List<BidSectionExport> GetHallPageList(ProjectDto dto);
        List<BidSectionExport> GetExpertPageList(ProjectDto dto);
    }
}
