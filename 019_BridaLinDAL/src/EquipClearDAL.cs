using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using Dapper;
using Maticsoft.DBUtility;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:EquipClearDAL
    /// </summary>
    public class EquipClearDAL : IEquipClearDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 增加数据（AddBidSection）
        /// </summary>
        public bool AddBidSection(ECBidSectionInfoModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ECBidSectionInfo (`AudioTypeName`,`OpenDate`,`SortNumber`,`Selected`,`StepType`,`ProjectName`,`ProjectNumber`,`TenderName`) VALUES (@AudioTypeName,@OpenDate,@SortNumber,@Selected,@StepType,@ProjectName,@ProjectNumber,@TenderName)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 增加数据（AddClearStep）
        /// </summary>
        public bool AddClearStep(ECClearStepModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ECClearStep (`StepID`,`StepName`,`StepType`,`StepTypeName`,`BidSectionID`,`IsPrePart`,`SortNumber`,`Creator`,`CreateTime`,`Remark`,`TemplateType`) VALUES (@StepID,@StepName,@StepType,@StepTypeName,@BidSectionID,@IsPrePart,@SortNumber,@Creator,@CreateTime,@Remark,@TemplateType)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 增加数据（AddFieldInfo）
        /// </summary>
        public bool AddFieldInfo(List<ECFieldInfoModel> list)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ECFieldInfo (`RoleType`,`bShow`,`bCompareField`,`IsMust`,`IsSelect`,`IsEdit`,`IsRelation`,`Algorithm`,`StepID`,`IsPrePart`,`FieldTypeName`,`ClearStageTypeName`,`IsFieldNameModify`,`IsPrimaryField`) VALUES (@RoleType,@bShow,@bCompareField,@IsMust,@IsSelect,@IsEdit,@IsRelation,@Algorithm,@StepID,@IsPrePart,@FieldTypeName,@ClearStageTypeName,@IsFieldNameModify,@IsPrimaryField)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 增加数据（AddFieldResultInfo）
        /// </summary>
        public bool AddFieldResultInfo(ECBidderResultDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ECBidderResult (`BidderID`,`BidderName`,`BidSectionID`) VALUES (@BidderID,@BidderName,@BidSectionID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 处理数据（ChangeSortNumber）：参数类型没有可写入的列，不写库
        /// </summary>
        public bool ChangeSortNumber(string id1, string id2)
        {
            return false;
        }

        /// <summary>
        /// 删除数据（DelFieldInfoList）
        /// </summary>
        public bool DelFieldInfoList(List<ECFieldInfoModel> list)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM tb_ECFieldInfo WHERE StepID=@StepID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 删除数据（DeleteAllResponseTable）：参数类型没有可写入的列，不写库
        /// </summary>
        public bool DeleteAllResponseTable(string stepID)
        {
            return false;
        }

        /// <summary>
        /// 删除数据（DeleteBidSectionByID）：参数类型没有可写入的列，不写库
        /// </summary>
        public bool DeleteBidSectionByID(ECBidSectionInfoModel model)
        {
            return false;
        }

        /// <summary>
        /// 删除数据（DeleteClearStep）：参数类型没有可写入的列，不写库
        /// </summary>
        public bool DeleteClearStep(string stepID)
        {
            return false;
        }

        /// <summary>
        /// 删除数据（DeleteResponseTable）：参数类型没有可写入的列，不写库
        /// </summary>
        public bool DeleteResponseTable(string id)
        {
            return false;
        }

        /// <summary>
        /// 获取数据（GetBidderByBidSection）
        /// </summary>
        public List<ECBidderModel> GetBidderByBidSection(ECClearStepModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ECBidder WHERE (@BidSectionID IS NULL OR BidSectionID=@BidSectionID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ECBidderModel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetBrandRating）
        /// </summary>
        public ECBidderCompareDto GetBrandRating(ECClearStepModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ECBidderCompare LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ECBidderCompareDto>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetChildNodeMedicalCode）
        /// </summary>
        public List<MedicalCodeModel> GetChildNodeMedicalCode(MedicalCodeModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_MedicalCode");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<MedicalCodeModel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetClearEvalStepByBidSection）
        /// </summary>
        public ECEntityModel GetClearEvalStepByBidSection(ECBidSectionInfoModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ECEntity LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ECEntityModel>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetDataSourceByClearRole）
        /// </summary>
        public ECBidderCompareDto GetDataSourceByClearRole(ECClearFieldDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ECBidderCompare LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ECBidderCompareDto>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetECExperterList）
        /// </summary>
        public List<ECExperterReportModel> GetECExperterList(ECExperterReportModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ECExperterReport");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ECExperterReportModel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetECStepByBidSectionID）
        /// </summary>
        public List<ECClearStepModel> GetECStepByBidSectionID(ECBidSectionInfoModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ECClearStep");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ECClearStepModel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetEquipClearDataSource）
        /// </summary>
        public ECBidderCompareDto GetEquipClearDataSource(ECClearStepModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ECBidderCompare LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ECBidderCompareDto>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetEquipClearDataSourceEx）
        /// </summary>
        public ECBidderCompareDto GetEquipClearDataSourceEx(ECClearStepModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ECBidderCompare LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ECBidderCompareDto>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetFieldInfoByStepID）
        /// </summary>
        public List<ECFieldInfoModel> GetFieldInfoByStepID(ECClearStepModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ECFieldInfo WHERE (@StepID IS NULL OR StepID=@StepID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ECFieldInfoModel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetList）
        /// </summary>
        public List<ECBidSectionInfoModel> GetList(ECBidSectionInfoModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ECBidSectionInfo");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ECBidSectionInfoModel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetMedicalCodeLevel）
        /// </summary>
        public List<MedicalCodeLevel> GetMedicalCodeLevel(MedicalCodeLevel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_MedicalCodeLevel");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<MedicalCodeLevel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetResponseTableList）
        /// </summary>
        public List<ClearResponseTableModel> GetResponseTableList(string stepID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ClearResponseTable WHERE StepID=@stepID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ClearResponseTableModel>(strSql.ToString(), new { stepID }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetResponseTableList，按环节、标段、投标人）
        /// </summary>
        public List<ClearResponseTableModel> GetResponseTableList(ClearResponseTableModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ClearResponseTable WHERE (@StepID IS NULL OR StepID=@StepID) AND (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) AND (@BidderID IS NULL OR BidderID=@BidderID) ORDER BY SortNumber");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ClearResponseTableModel>(strSql.ToString(), new { model.StepID, model.BidSectionID, model.BidderID }).ToList();
            }
        }

        /// <summary>
        /// 批量增加数据（InsertResponseTable）
        /// </summary>
        public bool InsertResponseTable(List<ClearResponseTableModel> list)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ClearResponseTable (ID,ItemName,ItemParentID,StepID,BidSectionID,IsPrePart,SortNumber,MaxLength,Remark,IsCatalog,Level,Creator,CreateTime,Updator,UpdateTime,BidderID,BidderName,Value) VALUES (@ID,@ItemName,@ItemParentID,@StepID,@BidSectionID,@IsPrePart,@SortNumber,@MaxLength,@Remark,@IsCatalog,@Level,@Creator,@CreateTime,@Updator,@UpdateTime,@BidderID,@BidderName,@Value)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 获取数据（GetResponseTableValue）
        /// </summary>
        public List<ClearResponseTableValueModel> GetResponseTableValue(ClearResponseTableValueModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ClearResponseTableValue WHERE (@ID IS NULL OR ID=@ID) AND (@ItemID IS NULL OR ItemID=@ItemID) AND (@StepID IS NULL OR StepID=@StepID) AND (@BidderID IS NULL OR BidderID=@BidderID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ClearResponseTableValueModel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 处理数据（ImportBidderECEntity）：参数类型没有可写入的列，不写库
        /// </summary>
        public void ImportBidderECEntity(ECEntityModel model)
        {
            return;
        }

        /// <summary>
        /// 处理数据（ImportBidderECEntityToMedicalConsumablesDB）：参数类型没有可写入的列，不写库
        /// </summary>
        public void ImportBidderECEntityToMedicalConsumablesDB(ECEntityModel model)
        {
            return;
        }

        /// <summary>
        /// 增加数据（InsertBrandClassify）
        /// </summary>
        public bool InsertBrandClassify(BrandClassifyModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_BrandClassify (`ID`,`StepID`,`FieldID`,`ListID`,`ExpertID`,`BrandName`,`Classify`,`ClassifyName`,`Score`,`TotalScore`,`TechnologyItemID`) VALUES (@ID,@StepID,@FieldID,@ListID,@ExpertID,@BrandName,@Classify,@ClassifyName,@Score,@TotalScore,@TechnologyItemID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 增加数据（InsertResponseTable）
        /// </summary>
        public bool InsertResponseTable(ClearResponseTableModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ClearResponseTable (`ID`,`ItemName`,`ItemParentID`,`StepID`,`BidSectionID`,`IsPrePart`,`SortNumber`,`MaxLength`,`Remark`,`IsCatalog`,`Level`,`Creator`,`CreateTime`,`Updator`,`UpdateTime`,`BidderID`,`BidderName`,`Value`) VALUES (@ID,@ItemName,@ItemParentID,@StepID,@BidSectionID,@IsPrePart,@SortNumber,@MaxLength,@Remark,@IsCatalog,@Level,@Creator,@CreateTime,@Updator,@UpdateTime,@BidderID,@BidderName,@Value)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 查询数据（QueryClearStep）
        /// </summary>
        public List<ECClearStepModel> QueryClearStep(ECClearStepModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ECClearStep WHERE (@StepID IS NULL OR StepID=@StepID) AND (@BidSectionID IS NULL OR BidSectionID=@BidSectionID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ECClearStepModel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 同步数据（SyncClearEvalStepByBidSection）：参数类型没有可写入的列，不写库
        /// </summary>
        public bool SyncClearEvalStepByBidSection(ECEntityModel model)
        {
            return false;
        }

        /// <summary>
        /// 同步数据（SyncTechnologyScore）
        /// </summary>
        public bool SyncTechnologyScore(BrandClassifyModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_BrandClassify (`ID`,`StepID`,`FieldID`,`ListID`,`ExpertID`,`BrandName`,`Classify`,`ClassifyName`,`Score`,`TotalScore`,`TechnologyItemID`) VALUES (@ID,@StepID,@FieldID,@ListID,@ExpertID,@BrandName,@Classify,@ClassifyName,@Score,@TotalScore,@TechnologyItemID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateBidSectionByID）：参数类型没有可写入的列，不写库
        /// </summary>
        public bool UpdateBidSectionByID(ECBidSectionInfoModel model)
        {
            return false;
        }

        /// <summary>
        /// 更新数据（UpdateBidderShowStatus）
        /// </summary>
        public bool UpdateBidderShowStatus(ECBidderModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_ECBidder SET `BidderID`=@BidderID,`BidderName`=@BidderName WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateClearStep）
        /// </summary>
        public bool UpdateClearStep(ECClearStepModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_ECClearStep SET `StepName`=@StepName,`StepType`=@StepType,`StepTypeName`=@StepTypeName,`BidSectionID`=@BidSectionID,`IsPrePart`=@IsPrePart,`SortNumber`=@SortNumber,`Creator`=@Creator,`CreateTime`=@CreateTime,`Remark`=@Remark,`TemplateType`=@TemplateType WHERE `StepID`=@StepID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateECFieldResult）
        /// </summary>
        public bool UpdateECFieldResult(ECFieldResultModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_ECFieldResult SET `FieldName`=@FieldName,`IsPrePart`=@IsPrePart,`SortNumber`=@SortNumber,`StateCode`=@StateCode,`UserAddRowIndex`=@UserAddRowIndex,`RelationListID`=@RelationListID WHERE `StepID`=@StepID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateFieldShowStatus）
        /// </summary>
        public bool UpdateFieldShowStatus(ECFieldInfoModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_ECFieldInfo SET `bCompareField`=@bCompareField,`FieldTypeName`=@FieldTypeName,`IsFieldNameModify`=@IsFieldNameModify,`IsPrimaryField`=@IsPrimaryField WHERE `StepID`=@StepID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateListBrandClassify）
        /// </summary>
        public bool UpdateListBrandClassify(List<BrandClassifyModel> list)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_BrandClassify SET `Classify`=@Classify,`ClassifyName`=@ClassifyName WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateListFieldInfo）
        /// </summary>
        public bool UpdateListFieldInfo(List<ECFieldInfoModel> list)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_ECFieldInfo SET `bCompareField`=@bCompareField,`FieldTypeName`=@FieldTypeName,`IsFieldNameModify`=@IsFieldNameModify,`IsPrimaryField`=@IsPrimaryField WHERE `StepID`=@StepID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateResponseTable）
        /// </summary>
        public bool UpdateResponseTable(ClearResponseTableModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_ClearResponseTable SET `ItemName`=@ItemName,`ItemParentID`=@ItemParentID,`StepID`=@StepID,`BidSectionID`=@BidSectionID,`IsPrePart`=@IsPrePart,`SortNumber`=@SortNumber,`MaxLength`=@MaxLength,`Remark`=@Remark,`IsCatalog`=@IsCatalog,`Level`=@Level,`Creator`=@Creator,`CreateTime`=@CreateTime,`Updator`=@Updator,`UpdateTime`=@UpdateTime,`BidderID`=@BidderID,`BidderName`=@BidderName,`Value`=@Value WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
