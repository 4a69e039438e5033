using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Record 业务接口（实现：RecordBLL, RecordService, ExtRecordService）
    /// </summary>
    public interface IRecordBLL
    {
        ExperterRecordVM GetVMByExperterID(RecordDto dto);
        ExperterRecordVM GetVMByExperterIDByCommitteeType(ExpertDto dto);
        bool SortExpertRecord(string bidID);
        bool BatchInsertExperterRecord(List<ExperterRecordVM> list);
        List<ExperterRecordVM> GetExperterBySectionId(string sectionId);
        bool UpdateRecordESignInfo(List<ESignRecordSignInfo> lstRecord);
        bool DeleteBySectionId(string sectionId);
        bool MultiDelete(RecordDto dto);
        bool SubmitDataBySectionId(string sectionId);
        List<ExperterRecordVM> GetSignInRecord(string sectionID);
        List<ExperterRecordVM> GetSignInRecordByGovPur(ExpertDto dto);
        BidderRecordVM CreateBidderVM(RecordDto dto);
        int GetBidderRecordNum(RecordDto dto);
        List<BidderRecordVM> GetBidderBySectionId(string sectionId);
        List<BidderEvalResultNORRINIX> GetBidderEvalDataByNORRINIX(string sectionId);
        BidderRecordVM GetBidderByBidderIdAndSectionId(RecordDto dto);
        bool BatchInsertRecord(List<BidderRecordVM> list);
        bool InsertBidder(BidderRecordVM record);
        bool DeleteBidderRecord(string sectionId);
        bool MultiDeleteBidderRecord(RecordDto dto);
        bool SubmitBidderRecord(string sectionId);
        BidderRecordVM GetBidderRecordById(RecordDto dto);
        List<BidderRecordVM> GetPassBidderBySectionId(string sectionID);
        List<BidderRecordVM> GetPassBidderBySectionIdBeforeStepID(UserManageDto userManageDto);
        List<BidderRecordVM> GetPassBidderByStepID(UserManageDto userManageDto);
        bool UpdateBidderBySectionId(string sectionId);
        bool DeleteByBidSectionId(string BidSectionID);
        List<ManagerRecordVM> GetManageListByBidSectionID(string ProjectID);
        bool UpdateManagerHSTNameByMgrId(ManagerRecordVM vm);
        bool UpdateListBidderRecord(List<BidderRecordVM> lstForUpdate);
        bool UpdateRemoteBidBidderRecord(List<BidderRecordVM> lstForUpdate);
        BidderRecordVM GetBidderRemoteBidInfo(BidderRemoteBidDto dto);
        bool BatchInsertManagerRecord(List<ManagerRecordVM> lstForInsert);
        bool SynchorOther(List<BidSectionVM> lst, string bidsectionID);
    }
}
