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
    /// 数据访问接口:IBidReportDAL
    /// </summary>
    public interface IBidReportDAL
    {
        bool Insert(BidReportModel model);
        bool InsertReportConfig(BidReportConfigVM vm);
        List<BidSectionModel> GetEvalFinishBid(string bidSectionid);
        bool MultiInsertReportConfig(List<BidReportConfigVM> listConfigVM);
        bool Update(BidReportModel model);
        bool UpdateReportConfig(BidReportConfigVM vm);
        BidReportVM GetBidReportBySectionID(string sectionId);
        BidReportConfigVM GetBidReportConfigVM(BidReportConfigVM bidReportConfigVM);
        List<BidReportConfigVM> GetBidReportConfigList(string bidSectionid);
        bool MultiDeleteReportConfigVM(List<BidReportConfigVM> listConfig);
        List<BidReportConfigVM> GetBidReportConfigListByReportType(BidReportConfigVM vm);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidReportModel GetModel(Guid id);
        IEnumerable<BidReportVM> PageList(BidReportVM vm);
        DataTable GetBidderCollection(string bidSectionId);
        DataTable FillDataTable<T>(List<T> modelList);
        List<OpenListResultExport> GetOpenResultListExport(string sectionId);
        DataTable GetExpertListReport(string sectionId);
        List<EvalBidResultVM> GetBidResultList(string sectionId, int StageNum = 0);
        List<BidReportTemplateVM> GetBidReportTemplateList(string EnterpriseID);
        DataTable GetBidderCollection_ZC(string bidSectionId);
        DataTable GetExperterCollection_ZC(string bidSectionId);
        DataTable GetBidResult_ZC(string bidSectionId);
        bool DeleteElectronicSignature(ElectronicSignatureVM model);
    }
}
