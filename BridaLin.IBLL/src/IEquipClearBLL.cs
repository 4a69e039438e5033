using System.Collections.Generic;
using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EquipClear 业务接口（实现：EquipClearBLL, EquipClearService）
    /// </summary>
    public interface IEquipClearBLL
    {
        bool AddBidSection(ECBidSectionInfoModel model);
        List<ECBidSectionInfoModel> GetList(ECBidSectionInfoModel model);
        bool DeleteBidSectionByID(ECBidSectionInfoModel model);
        bool UpdateBidSectionByID(ECBidSectionInfoModel model);
        bool AddFieldInfo(List<ECFieldInfoModel> lstFieldModel);
        bool UpdateListFieldInfo(List<ECFieldInfoModel> lstFieldModel);
        bool DelFieldInfoList(List<ECFieldInfoModel> lstFieldModel);
        bool AddFieldResultInfo(ECBidderResultDto dto);
        ECBidderCompareDto GetEquipClearDataSource(ECClearStepModel model);
        ECBidderCompareDto GetEquipClearDataSourceEx(ECClearStepModel model);
        ECBidderCompareDto GetBrandRating(ECClearStepModel model);
        List<ECFieldInfoModel> GetFieldInfoByStepID(ECClearStepModel model);
        bool UpdateFieldShowStatus(ECFieldInfoModel model);
        ECBidderCompareDto GetDataSourceByClearRole(ECClearFieldDto clearDto);
        List<ECBidderModel> GetBidderByBidSection(ECClearStepModel model);
        bool UpdateBidderShowStatus(ECBidderModel model);
        bool AddClearStep(ECClearStepModel model);
        bool UpdateClearStep(ECClearStepModel model);
        bool DeleteClearStep(string StepID);
        List<ECClearStepModel> QueryClearStep(ECClearStepModel model);
        List<ClearResponseTableModel> GetResponseTableList(string stepId);
        List<ClearResponseTableModel> GetResponseTableList(ClearResponseTableModel mod);
        bool InsertResponseTable(ClearResponseTableModel dto);
        bool UpdateResponseTable(ClearResponseTableModel dto);
        bool DeleteResponseTable(string id);
        bool DeleteAllResponseTable(string stepID);
        bool ChangeSortNumber(string id1, string id2);
        bool InsertResponseTable(List<ClearResponseTableModel> lst);
        List<ClearResponseTableValueModel> GetResponseTableValue(ClearResponseTableValueModel dto);
        ECEntityModel GetClearEvalStepByBidSection(ECBidSectionInfoModel model);
        List<ECClearStepModel> GetECStepByBidSectionID(ECBidSectionInfoModel model);
        bool SyncClearEvalStepByBidSection(ECSyncClearStepModel model);
        bool ImportBidderECEntity(ECEntityModel EntityModel);
        List<MedicalCodeModel> GetChildNodeMedicalCode(MedicalCodeModel model);
        List<MedicalCodeLevel> GetMedicalCodeLevel(MedicalCodeLevel model);
        bool InsertBrandClassify(BrandClassifyModel model);
        bool UpdateListBrandClassify(List<BrandClassifyModel> lstBrandClassify);
        bool SyncTechnologyScore(BrandClassifyModel model);
        bool UpdateECFieldResult(ECFieldResultModel model);
        List<ECExperterReportModel> GetECExperterList(ECExperterReportModel model);
    }
}
