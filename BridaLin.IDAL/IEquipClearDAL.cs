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
    /// 数据访问接口:IEquipClearDAL
    /// </summary>
    public interface IEquipClearDAL
    {
        bool AddBidSection(ECBidSectionInfoModel model);
        bool AddClearStep(ECClearStepModel model);
        bool AddFieldInfo(List<ECFieldInfoModel> list);
        bool AddFieldResultInfo(ECBidderResultDto model);
        bool ChangeSortNumber(string id1, string id2);
        bool DelFieldInfoList(List<ECFieldInfoModel> list);
        bool DeleteAllResponseTable(string stepID);
        bool DeleteBidSectionByID(ECBidSectionInfoModel model);
        bool DeleteClearStep(string stepID);
        bool DeleteResponseTable(string id);
        List<ECBidderModel> GetBidderByBidSection(ECClearStepModel model);
        ECBidderCompareDto GetBrandRating(ECClearStepModel model);
        List<MedicalCodeModel> GetChildNodeMedicalCode(MedicalCodeModel model);
        ECEntityModel GetClearEvalStepByBidSection(ECBidSectionInfoModel model);
        ECBidderCompareDto GetDataSourceByClearRole(ECClearFieldDto model);
        List<ECExperterReportModel> GetECExperterList(ECExperterReportModel model);
        List<ECClearStepModel> GetECStepByBidSectionID(ECBidSectionInfoModel model);
        ECBidderCompareDto GetEquipClearDataSource(ECClearStepModel model);
        ECBidderCompareDto GetEquipClearDataSourceEx(ECClearStepModel model);
        List<ECFieldInfoModel> GetFieldInfoByStepID(ECClearStepModel model);
        List<ECBidSectionInfoModel> GetList(ECBidSectionInfoModel model);
        List<MedicalCodeLevel> GetMedicalCodeLevel(MedicalCodeLevel model);
        List<ClearResponseTableModel> GetResponseTableList(string stepID);
        List<ClearResponseTableModel> GetResponseTableList(ClearResponseTableModel model);
        bool InsertResponseTable(List<ClearResponseTableModel> list);
        void ImportBidderECEntity(ECEntityModel model);
        void ImportBidderECEntityToMedicalConsumablesDB(ECEntityModel model);
        bool SyncClearEvalStepByBidSection(ECEntityModel model);
        List<ClearResponseTableValueModel> GetResponseTableValue(ClearResponseTableValueModel model);
        bool InsertBrandClassify(BrandClassifyModel model);
        bool InsertResponseTable(ClearResponseTableModel model);
        List<ECClearStepModel> QueryClearStep(ECClearStepModel model);
        bool SyncTechnologyScore(BrandClassifyModel model);
        bool UpdateBidSectionByID(ECBidSectionInfoModel model);
        bool UpdateBidderShowStatus(ECBidderModel model);
        bool UpdateClearStep(ECClearStepModel model);
        bool UpdateECFieldResult(ECFieldResultModel model);
        bool UpdateFieldShowStatus(ECFieldInfoModel model);
        bool UpdateListBrandClassify(List<BrandClassifyModel> list);
        bool UpdateListFieldInfo(List<ECFieldInfoModel> list);
        bool UpdateResponseTable(ClearResponseTableModel model);
    }
}
