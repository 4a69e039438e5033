using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// HFJD 业务接口（实现：HFJDBLL, NORRINIXService）
    /// </summary>
    public interface IHFJDBLL
    {
        NORRINIXHeadDto GetHead(int dataNo);
        bool InsertZip(NORRINIX_ZipNamesDto dto);
        int InsertBatchRecord(NORRINIX_BatchRecordDto Model);
        bool GetBidderToSave(NORRINIX_SynchronousDto dto);
        NORRINIX_BidderListDto GetBidderByBidSection(string BidSectionID);
        bool SaveExpertByNORRINIX(NORRINIX_SynchronousDto dto);
        List<EX_BID__EXPERT_TENDEREE> GetTenderExperter(string bidSectionID);
        List<ProjectInfoView> GetProjectInfoByBidder(string bidderID);
    }
}
