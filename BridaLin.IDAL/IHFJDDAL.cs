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
    /// 数据访问接口:IHFJDDAL
    /// </summary>
    public interface IHFJDDAL
    {
        NORRINIX_BidderListDto GetBidderByBidSection(string bidSectionID);
        bool GetBidderToSave(NORRINIX_SynchronousDto model);
        NORRINIXHeadDto GetHead(int dataNo);
        List<ProjectInfoView> GetProjectInfoByBidder(string bidderID);
        List<EX_BID__EXPERT_TENDEREE> GetTenderExperter(string bidSectionID);
        int InsertBatchRecord(NORRINIX_BatchRecordDto model);
        bool InsertZip(NORRINIX_ZipNamesDto model);
        bool SaveExpertByNORRINIX(List<ExperterVM> lstExperter, List<ExperterRecordVM> lstExperterRecord, List<LoginVM> lstLogin, List<SupervisionVM> lstSupervision, string bidSectionID);
    }
}
