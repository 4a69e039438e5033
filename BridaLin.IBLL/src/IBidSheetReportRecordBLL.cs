using System;
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidSheetReportRecord 业务接口（实现：BidSheetReportRecordService）
    /// </summary>
    public interface IBidSheetReportRecordBLL
    {
        bool InsertList(List<BidSheetReportRecordVM> lst);
        List<BidSheetReportRecordVM> GetBidSheetListByProjectId(string projectId);
        bool InsertBidSheet(MuliBidSheetReportDto dto);
        List<BidSheetReportFileDto> SelectBidSheet(string bidsectionid);
        bool UpdateBidSelfREportSheet(BidSheetReportFileDto dto);
        bool DeleteBidSelfREportSheet(BidSheetReportFileDto dto);
        List<BidSheetReportFileDto> GetBidSheetNodeListById(string bidsectionid);
        List<BidSheetReportFileDto> GetBidSheetNodeList(List<Guid> bidSectionList);
    }
}
