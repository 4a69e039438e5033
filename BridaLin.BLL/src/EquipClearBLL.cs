/*
 * Business layer for equipment bid clearing that mostly hands each call unchanged to an
 * IEquipClearDAL, either injected or built as EquipClearDAL by the parameterless constructor. A
 * few methods reshape what the DAL returns before passing it on: they fill brand class letters,
 * step type names and three product-name levels in place. SyncClearEvalStepByBidSection reads
 * every step of a source section, gives each step and its rows new GUIDs and the destination
 * section's values, and then hands the whole tree back to the DAL to write. ImportBidderECEntity
 * runs two DAL imports in sequence and turns any exception into a logged false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Log.Utility;

namespace BridaLin.BLL
{
    public class EquipClearBLL : IEquipClearBLL
    {
        /// <summary>
        /// Set once by whichever constructor runs and used by every method. No method checks it for
        /// null, so passing null to the injecting constructor makes each later call throw
        /// NullReferenceException.
        /// </summary>
        private readonly IEquipClearDAL dal;
        public EquipClearBLL(IEquipClearDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// Builds the concrete EquipClearDAL directly, so instances made this way always use that
        /// data layer.
        /// </summary>
        public EquipClearBLL()
        {
            dal = new EquipClearDAL();
        }
        /// <summary>
        /// 添加标段基础信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddBidSection(ECBidSectionInfoModel model)
        {
            return dal.AddBidSection(model);
        }
        /// <summary>
        /// 根据主键ID查询
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<ECBidSectionInfoModel> GetList(ECBidSectionInfoModel model)
        {
            return dal.GetList(model);
        }
        /// <summary>
        /// 根据ID删除标段
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool DeleteBidSectionByID(ECBidSectionInfoModel model)
        {
            return dal.DeleteBidSectionByID(model);
        }
        /// <summary>
        /// 修改标段基础信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateBidSectionByID(ECBidSectionInfoModel model)
        {
            return dal.UpdateBidSectionByID(model);
        }
        /// <summary>
        /// 添加字段明细
        /// </summary>
        /// <param name="lstFieldModel"></param>
        /// <returns></returns>
        public bool AddFieldInfo(List<ECFieldInfoModel> lstFieldModel)
        {
            return dal.AddFieldInfo(lstFieldModel);
        }
        /// <summary>
        /// 批量修改字段
        /// </summary>
        /// <param name="lstFieldModel"></param>
        /// <returns></returns>
        public bool UpdateListFieldInfo(List<ECFieldInfoModel> lstFieldModel)
        {
            return dal.UpdateListFieldInfo(lstFieldModel);
        }
        /// <summary>
        /// 批量删除字段信息
        /// </summary>
        /// <param name="lstFieldModel"></param>
        /// <returns></returns>
        public bool DelFieldInfoList(List<ECFieldInfoModel> lstFieldModel)
        {
            return dal.DelFieldInfoList(lstFieldModel);
        }
        /// <summary>
        /// 添加清标内容
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool AddFieldResultInfo(ECBidderResultDto dto)
        {
            return dal.AddFieldResultInfo(dto);
        }
        /// <summary>
        /// 获取设备清标投标文件对比界面数据源
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ECBidderCompareDto GetEquipClearDataSource(ECClearStepModel model)
        {
            return dal.GetEquipClearDataSource(model);
        }

        /// <summary>
        /// Fills each brand's ClassifyName from its numeric Classify: 1 gives "A", 2 gives "B" and
        /// 3 gives "C". Any other value, such as 0 or 4, gives an empty string. The method expects
        /// the DAL to return a non-null dto with a non-null lstBrandClassify, because the foreach
        /// throws on null.
        /// </summary>
        public ECBidderCompareDto GetEquipClearDataSourceEx(ECClearStepModel model)
        {
            ECBidderCompareDto dto = dal.GetEquipClearDataSourceEx(model);
            foreach(var brand in dto.lstBrandClassify)
            {
                if(brand.Classify == 1)
                {
                    brand.ClassifyName = "A";
                }else if(brand.Classify == 2)
                {
                    brand.ClassifyName = "B";
                }else if(brand.Classify == 3)
                {
                    brand.ClassifyName = "C";
                }else{
                    brand.ClassifyName = "";
                }
            }
            // The null check must come first, because Contains on a null Remark would throw.
            // IsEdit is only ever set to true here; when the marker text is absent, the value the
            // DAL returned stays as it is.
            if (dto.Remark != null && dto.Remark.Contains("交控货物清标模板"))
            {
                dto.IsEdit = true;
            }
            return dto;
        }

        /// <summary>
        /// 获取品牌档次评估数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ECBidderCompareDto GetBrandRating(ECClearStepModel model)
        {
            return dal.GetBrandRating(model);
        }
        /// <summary>
        /// 根据环节ID获取字段信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<ECFieldInfoModel> GetFieldInfoByStepID(ECClearStepModel model)
        {
            return dal.GetFieldInfoByStepID(model);
        }
        /// <summary>
        /// 修改字段显示状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateFieldShowStatus(ECFieldInfoModel model)
        {
            return dal.UpdateFieldShowStatus(model);
        }

        /// <summary>
        /// 获取商务文件清标界面数据源
        /// </summary>
        /// <param name="clearDto"></param>
        /// <returns></returns>
        public ECBidderCompareDto GetDataSourceByClearRole(ECClearFieldDto clearDto)
        {
            return dal.GetDataSourceByClearRole(clearDto);
        }
        /// <summary>
        /// 根据标段获取投标单位对应的环节
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<ECBidderModel> GetBidderByBidSection(ECClearStepModel model)
        {
            return dal.GetBidderByBidSection(model);
        }
        /// <summary>
        /// 修改投标单位显示不显示
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateBidderShowStatus(ECBidderModel model)
        {
            return dal.UpdateBidderShowStatus(model);
        }

        /// <summary>
        /// 添加清标环节
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddClearStep(ECClearStepModel model)
        {
            return dal.AddClearStep(model);
        }
        /// <summary>
        /// 修改清标环节
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateClearStep(ECClearStepModel model)
        {
            return dal.UpdateClearStep(model);
        }
        /// <summary>
        /// 删除清标环节
        /// </summary>
        /// <param name="StepID"></param>
        /// <returns></returns>
        public bool DeleteClearStep(string StepID)
        {
            return dal.DeleteClearStep(StepID);
        }
        /// <summary>
        /// 获取环节环节
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<ECClearStepModel> QueryClearStep(ECClearStepModel model)
        {
            // Each step's StepTypeName is the ClearEvalType description for its StepType. The
            // steps are changed in place, and the same list the DAL returned is handed back.
            List<ECClearStepModel> lstStep = dal.QueryClearStep(model);
            foreach (ECClearStepModel step in lstStep)
            {
                step.StepTypeName = BindComboxEnumType<ClearEvalType>.GetDescriptionByValue(step.StepType);
            }
            return lstStep;
        }

        /// <summary>
        /// 获取商务清标响应表
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        public List<ClearResponseTableModel> GetResponseTableList(string stepId)
        {
            return dal.GetResponseTableList(stepId);
        }

        /// <summary>
        /// Overload that filters by the fields of a model instead of by a bare step ID.
        /// </summary>
        public List<ClearResponseTableModel> GetResponseTableList(ClearResponseTableModel mod)
        {
            return dal.GetResponseTableList(mod);
        }

        public bool InsertResponseTable(ClearResponseTableModel dto)
        {
            return dal.InsertResponseTable(dto);
        }

        public bool UpdateResponseTable(ClearResponseTableModel dto)
        {
            return dal.UpdateResponseTable(dto);
        }

        public bool DeleteResponseTable(string id)
        {
            return dal.DeleteResponseTable(id);
        }

        /// <summary>
        /// 删除某环节下所有清标响应表条目
        /// </summary>
        /// <param name="stepID"></param>
        /// <returns></returns>
        public bool DeleteAllResponseTable(string stepID)
        {
            return dal.DeleteAllResponseTable(stepID);
        }

        public bool ChangeSortNumber(string id1, string id2)
        {
            return dal.ChangeSortNumber(id1, id2);
        }
        /// <summary>
        /// 获取标段设备清标步骤
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ECEntityModel GetClearEvalStepByBidSection(ECBidSectionInfoModel model)
        {
            return dal.GetClearEvalStepByBidSection(model);
        }

        public List<ECClearStepModel> GetECStepByBidSectionID(ECBidSectionInfoModel model)
        {
            return this.dal.GetECStepByBidSectionID(model);
        }

        /// <summary>
        /// Batch overload that passes the whole list to the DAL in one call.
        /// </summary>
        public  bool InsertResponseTable(List<ClearResponseTableModel> lst)
        {
            return this.dal.InsertResponseTable(lst);
        }

        public List<ClearResponseTableValueModel> GetResponseTableValue(ClearResponseTableValueModel dto)
        {
            return this.dal.GetResponseTableValue(dto);
        }
        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="entity">SyncSource:源，SyncDest:目标</param>
        /// <returns></returns>
        public bool SyncClearEvalStepByBidSection(ECSyncClearStepModel entity)
        {
            // Reads the source section's full tree and points it at the destination section. The
            // DAL must return a model with non-null lists here, or the loops below throw.
            ECEntityModel model = dal.GetClearEvalStepByBidSection(entity.SyncSource);
            model.ECBidSection = entity.SyncDest;

            foreach(var step in model.lstECStep)
            {
                // One new GUID per step serves as the step's new StepID and as the StepID of every
                // field, result and response row under it, which keeps the copied children linked
                // to the copied step.
                string uuid = Guid.NewGuid().ToString();
                // StepType 2 steps carry field definitions and results, and StepType 1 steps carry
                // response table rows. Steps of any other type get only the step-level
                // reassignment below.
                if(step.StepType == 2)
                {
                    foreach(ECFieldInfoModel info in step.lstECFieldInfo)
                    {
                        // The field gets two new GUIDs: a row ID, and a FieldID that its result
                        // rows share so they still point at it.
                        string uuidFieldID = Guid.NewGuid().ToString();
                        info.ID = Guid.NewGuid().ToString();
                        info.BidSectionID = entity.SyncDest.BidSectionID;
                        info.IsPrePart = entity.SyncDest.IsPrePart;
                        // Results are matched on the field's old FieldID and StepID, so this
                        // lookup has to run before those are overwritten. Results already
                        // rewritten for an earlier field now carry the new step GUID and are not
                        // matched again.
                        var lstField = step.lstECFieldResult.Where(s => s.FieldID == info.FieldID && s.StepID == info.StepID).ToList();
                        foreach(var field in lstField)
                        {
                            field.ID = Guid.NewGuid().ToString();
                            field.FieldID = uuidFieldID;
                            field.StepID = uuid;
                            field.BidSectionID = entity.SyncDest.BidSectionID;
                            field.IsPrePart = entity.SyncDest.IsPrePart;
                        }
                        info.FieldID = uuidFieldID;
                        info.StepID = uuid;
                    }
                }else if(step.StepType == 1)
                {
                    // Each row's old ID is used to find its children before item.ID changes. For
                    // example, parent "p1" with child ItemParentID "p1": the child is repointed to
                    // the new GUID, and then the parent takes that same GUID. This works whether a
                    // child comes before or after its parent in the list.
                    foreach (var item in step.ClearResponseTableList)
                    {
                        item.BidSectionID = entity.SyncDest.BidSectionID;
                        item.IsPrePart = entity.SyncDest.IsPrePart;
                        item.StepID = uuid;
                        string uuidTable = Guid.NewGuid().ToString();
                        var lstChild = step.ClearResponseTableList.Where(s => s.ItemParentID == item.ID).ToList();
                        foreach(var child in lstChild)
                        {
                            child.ItemParentID = uuidTable;
                        }
                        item.ID = uuidTable;
                    }
                }
                step.BidSectionID = entity.SyncDest.BidSectionID;
                step.IsPrePart = entity.SyncDest.IsPrePart;
                step.StepID = uuid;
            }

            // The success flag comes straight from the DAL write. Unlike ImportBidderECEntity,
            // this method catches no exceptions, so they reach the caller.
            bool flag = dal.SyncClearEvalStepByBidSection(model);
            return flag;
        }

        /// <summary>
        /// 导入投标单位的数据
        /// </summary>
        /// <param name="EntityModel"></param>
        /// <returns></returns>
        public bool ImportBidderECEntity(ECEntityModel EntityModel)
        {
            // The second import runs only if the first returns without throwing. The flag becomes
            // true once both calls complete, and the DAL return values are not checked. An
            // exception from either call is logged and reported as false.
            bool flag = false;
            try
            {
                dal.ImportBidderECEntity(EntityModel);
                dal.ImportBidderECEntityToMedicalConsumablesDB(EntityModel);
                flag = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                flag = false;
            }
            return flag;
        }

        public List <MedicalCodeModel> GetChildNodeMedicalCode(MedicalCodeModel model)
        {
            return dal.GetChildNodeMedicalCode(model);
        }

        public List<MedicalCodeLevel> GetMedicalCodeLevel(MedicalCodeLevel model)
        {
            // Levels are written in place onto the items the DAL returned.
            List<MedicalCodeLevel> lstlevel = dal.GetMedicalCodeLevel(model);
            foreach (MedicalCodeLevel level in lstlevel)
            {
                // Items with a null or empty name keep whatever Level1 to Level3 values the DAL
                // gave them.
                if (string.IsNullOrEmpty(level.ProductName))
                {
                    continue;
                }
                // Empty segments are dropped, so "a////b//c" still gives three parts. A name with
                // fewer than three parts fills only the levels it has, and any parts after the
                // third are ignored.
                string[] strArr = level.ProductName.Split(new string[] { "//" }, StringSplitOptions.RemoveEmptyEntries);
                if (strArr.Length > 0) level.Level1 = strArr[0];
                if (strArr.Length > 1) level.Level2 = strArr[1];
                if (strArr.Length > 2) level.Level3 = strArr[2];
            }
            return lstlevel;
        }

        public bool InsertBrandClassify(BrandClassifyModel model)
        {
            return dal.InsertBrandClassify(model);
        }

        public bool UpdateListBrandClassify(List<BrandClassifyModel> lstBrandClassify)
        {
            return dal.UpdateListBrandClassify(lstBrandClassify);
        }

        public bool SyncTechnologyScore(BrandClassifyModel model)
        {
            return dal.SyncTechnologyScore(model);
        }

        /// <summary>
        /// 修改清标结果中的废标明细内容
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateECFieldResult(ECFieldResultModel model)
        {
            return dal.UpdateECFieldResult(model);
        }

        /// <summary>
        /// Returns the DAL list with no post-processing.
        /// </summary>
        public List<ECExperterReportModel> GetECExperterList(ECExperterReportModel model)
        {
            return dal.GetECExperterList(model);
        }
    }
}
