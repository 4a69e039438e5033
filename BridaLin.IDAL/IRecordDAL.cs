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
    /// 数据访问接口:IRecordDAL
    /// </summary>
    public interface IRecordDAL
    {
        BridaLin.ViewModel.ExperterRecordVM GetVMByExperterID(string ExperterID,string BidSectionID);
        bool SortExpertRecord(string bidID);
        bool BatchInsertRecord(List<BridaLin.ViewModel.ExperterRecordVM> list);
        List<ExperterRecordVM> GetExperterBySectionId(string sectionId);
        List<BidderRecordVM> GetPassBidderBySectionId(string sectionId);
        List<BidderRecordVM> GetPassBidderByStepID(string sectionID, string stepID);
        List<ExperterRecordVM> GetSignInRecord(string sectionID);
        bool DeleteBySectionId(string sectionId);
        bool MultiDelete(string[] ids, string sectionId);
        bool SubmitDataBySectionId(string sectionId);
        int GetBidderRecordNum(string bidderId, string bidsectionId);
        bool BatchInsertRecord(List<BidderRecordVM> list);
        bool UpdateListBidderRecord(List<BidderRecordVM> lstForUpdate);
        List<BidderRecordVM> GetBidderBySectionId(string sectionId);
        BidderRecordVM GetBidderRecordByBidderIdAndSectionId(string bidderId, string sectionId);
        bool InsertBidder(BidderRecordVM record);
        bool DeleteBidderRecord(string sectionId);
        bool MultiDeleteBidderRecord(string[] ids, string sectionId);
        bool SubmitBidderRecord(string sectionId);
        BridaLin.ViewModel.BidderRecordVM GetBidderRecordById(string BidSectionId, string BidderID);
        bool UpdateBidderBySectionId(string sectionId);
        bool DeleteByBidSectionId(string ProjectID);
        List<ManagerRecordVM> GetManageListByBidSectionID(string ProjectID);
        bool BatchInsertManagerRecord(List<ManagerRecordVM> lstForInsert);
        List<BidderEvalResultNORRINIX> GetBidderEvalDataByNORRINIX(string sectionID);
        BidderRecordVM GetBidderRemoteBidInfo(BidderRemoteBidDto model);
        List<BidderRecordVM> GetPassBidderBySectionIdBeforeStepID(string bidID, string stepID);
        List<ExperterRecordVM> GetSignInRecordByGovPur(string bidSectionID, int committeeType);
        ExperterRecordVM GetVMByExperterIDByCommitteeType(string experterID, string bidSectionID, int committeeType);
        bool SynchorOther(List<BidSectionVM> list, string bidsectionID);
        bool UpdateManagerHSTNameByMgrId(ManagerRecordVM model);
        bool UpdateRecordESignInfo(List<ESignRecordSignInfo> list);
        bool UpdateRemoteBidBidderRecord(List<BidderRecordVM> list);
    }
}
