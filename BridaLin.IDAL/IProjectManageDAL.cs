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
    /// 数据访问接口:IProjectManageDAL
    /// </summary>
    public interface IProjectManageDAL
    {
        ProjectVM GetViewModel(string projectId);
        bool AddProject(ProjectVM vm);
        IEnumerable<ProjectVM> GetProjectList(ProjectVM vm);
        List<BidSectionExport> GetBidSectionList(ProjectVM vm);
        bool DeleteProject(string projectid);
        bool DeleteBidSection(string bidID);
        List<BidSectionVM> GetList(string projectID);
        List<BidSectionVM> GetSectionList(ProjectVM vm);
        bool BatchInsertion(List<BidSectionVM> list);
        ProjectVM GetVMByProjNameOrNum(string projectName, string projectNumber);
        List<BidderExport> GetBidderExportList(string sectionId);
        List<PublishBidder> GetPublishBidderList(string sectionid);
        List<PublishBidder> GetPublishBidderByBidID(string sectionsourceid);
        PublishBidder GetPublishBidder(string sectionsourceid, string bidderid);
        List<OpenListFieldExport> GetOpenListExportList(string sectionId);
        bool UpdateBidderRecord(BidderExport bidder);
        bool BatchUpdateBidderRecord(List<BidderExport> bidderList);
        List<OpenListResultExport> GetOpenResultListExport(string sectionId);
        ProjectVM GetVMBySectionID(string sectionID);
        BidSectionVM GetBidVMBySourceID(string sourceID);
        bool UpdateBidderIsSign(string bidderId, string bidSectionId);
        bool UpdateBidderDecrypt(string bidderId, string bidSectionId);
        ProjectVM GetVMByProNameOrNumOrBidNum(string projectName, string projectNumber, int bidNum);
    }
}
