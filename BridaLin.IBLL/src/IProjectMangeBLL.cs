using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ProjectMange 业务接口（实现：ProjectMangeBLL, ProjectMangeService, ExtProjectMangeService）
    /// </summary>
    public interface IProjectMangeBLL
    {
        IEnumerable<ProjectVM> GetProjectList(ProjectVM vm);
        bool AddProject(ProjectVM vm);
        List<BidSectionVM> GetList(string projectID);
        List<BidSectionVM> GetSectionList(ProjectVM vm);
        bool BatchInsertion(List<BidSectionVM> list);
        List<BidderExport> GetBidderExportList(string sectionId);
        List<OpenListFieldExport> GetOpenListExportList(string sectionId);
        bool UpdateBidderRecord(BidderExport bidder);
        bool BatchUpdateBidderRecord(List<BidderExport> bidderList);
        List<OpenListResultExport> GetOpenResultListExport(string sectionId);
        List<OpenListResultExport> GetOpenResult(string sectionId);
        ProjectVM GetVMBySectionID(string sectionID);
        BidSectionVM GetBidVMBySourceID(string sectionID);
        ProjectVM GetVMByProjNameOrNum(ProjectDto dto);
        ProjectVM GetVMByProNameOrNumOrBidNum(ProjectDto dto);
        bool DeleteProject(string projectid);
        bool DeleteBidSection(string bidID);
        bool UpdateBidderIsSign(RecordDto dto);
        bool UpdateBidderDecrypt(RecordDto dto);
        List<PublishBidder> GetPublishBidderList(string setionid);
        List<PublishBidder> GetPublishBidderByBidID(string sectionsourceid);
        PublishBidder GetPublishBidder(BidderDto dto);
    }
}
