using System;
using System.Collections.Generic;
using System.Data;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidReport 业务接口（实现：BidReportBLL, BidReportService）
    /// </summary>
    public interface IBidReportBLL
    {
        bool Insert(BidReportVM viewModel);
        bool InsertReportConfig(BidReportConfigVM vm);
        bool MultiInsertReportConfig(List<BidReportConfigVM> listConfigVM);
        bool UpdateReportConfig(BidReportConfigVM vm);
        bool Update(BidReportVM viewModel);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        bool MultiDeleteReportConfigVM(List<BidReportConfigVM> listConfig);
        BidReportVM GetVM(Guid id);
        BidReportConfigVM GetBidReportConfigVM(BidReportConfigVM bidReportConfigVM);
        List<BidReportConfigVM> GetBidReportConfigList(string bidSectionid);
        List<BidReportConfigVM> GetBidReportConfigListByReportType(BidReportConfigVM vm);
        IEnumerable<BidReportVM> PageList(BidReportVM vm);
        DataTable GetBidderCollection(string bidSectionId);
        DataTable GetBidOpenResultCollection(string bidSectionId);
        DataTable GetBidResult(BidReportDto dto);
        DataTable GetExpertListReport(string sectionId);
        List<BidReportTemplateVM> GetBidReportTemplateList(string EnterpriseID);
        List<BidSectionVM> GetEvalFinishBid(string bidSectionIDList);
        BidReportVM GetBidReportBySectionID(string sectionId);
        bool DeleteElectronicSignature(ElectronicSignatureVM vM);
    }
}
