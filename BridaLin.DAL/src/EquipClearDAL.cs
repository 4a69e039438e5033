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
            strSql.Append("INSERT INTO tb_ECBidSectionInfo (`ID`,`BidSectionID`,`IsPrePart`,`AudioTypeName`,`BidSectionNumber`,`BidSectionName`,`Number`,`OpenDate`,`ProjectID`,`CreateTime`,`Creator`,`SortNumber`,`Selected`,`StepType`,`ProjectName`,`ProjectNumber`,`TenderName`) VALUES (@ID,@BidSectionID,@IsPrePart,@AudioTypeName,@BidSectionNumber,@BidSectionName,@Number,@OpenDate,@ProjectID,@CreateTime,@Creator,@SortNumber,@Selected,@StepType,@ProjectName,@ProjectNumber,@TenderName)");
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
            strSql.Append("INSERT INTO tb_ECFieldInfo (`ID`,`FieldID`,`FieldName`,`SortNumber`,`ClearStageType`,`FieldType`,`IsShow`,`IsCompareField`,`BidSectionID`,`CreateTime`,`Creator`,`RoleType`,`bShow`,`bCompareField`,`IsMust`,`IsSelect`,`IsEdit`,`IsRelation`,`Algorithm`,`StepID`,`IsPrePart`,`FieldTypeName`,`ClearStageTypeName`,`IsFieldNameModify`,`IsPrimaryField`) VALUES (@ID,@FieldID,@FieldName,@SortNumber,@ClearStageType,@FieldType,@IsShow,@IsCompareField,@BidSectionID,@CreateTime,@Creator,@RoleType,@bShow,@bCompareField,@IsMust,@IsSelect,@IsEdit,@IsRelation,@Algorithm,@StepID,@IsPrePart,@FieldTypeName,@ClearStageTypeName,@IsFieldNameModify,@IsPrimaryField)");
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
        /// 交换两行响应表的排序号
        /// </summary>
        public bool ChangeSortNumber(string id1, string id2)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            using (IDbTransaction trans = conn.BeginTransaction())
            {
                int? sort1 = conn.ExecuteScalar<int?>("SELECT SortNumber FROM tb_ClearResponseTable WHERE ID=@id", new { id = id1 }, trans);
                int? sort2 = conn.ExecuteScalar<int?>("SELECT SortNumber FROM tb_ClearResponseTable WHERE ID=@id", new { id = id2 }, trans);
                int iResult = conn.Execute("UPDATE tb_ClearResponseTable SET SortNumber=@sort WHERE ID=@id", new[] { new { sort = sort2, id = id1 }, new { sort = sort1, id = id2 } }, trans);
                trans.Commit();
                return iResult == 2;
            }
        }

        /// <summary>
        /// 删除数据（DelFieldInfoList）
        /// </summary>
        public bool DelFieldInfoList(List<ECFieldInfoModel> list)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM tb_ECFieldInfo WHERE ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 删除环节的全部响应表行
        /// </summary>
        public bool DeleteAllResponseTable(string stepID)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute("DELETE FROM tb_ClearResponseTable WHERE StepID=@stepID", new { stepID }) > 0;
            }
        }

        /// <summary>
        /// 删除数据（DeleteBidSectionByID）
        /// </summary>
        public bool DeleteBidSectionByID(ECBidSectionInfoModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM tb_ECBidSectionInfo WHERE ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 删除清标环节及其字段、结果行和响应表
        /// </summary>
        public bool DeleteClearStep(string stepID)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            using (IDbTransaction trans = conn.BeginTransaction())
            {
                conn.Execute("DELETE FROM tb_ECFieldInfo WHERE StepID=@stepID", new { stepID }, trans);
                conn.Execute("DELETE FROM tb_ECFieldResult WHERE StepID=@stepID", new { stepID }, trans);
                conn.Execute("DELETE FROM tb_ClearResponseTable WHERE StepID=@stepID", new { stepID }, trans);
                int iResult = conn.Execute("DELETE FROM tb_ECClearStep WHERE StepID=@stepID", new { stepID }, trans);
                trans.Commit();
                return iResult > 0;
            }
        }

        /// <summary>
        /// 删除一行响应表
        /// </summary>
        public bool DeleteResponseTable(string id)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute("DELETE FROM tb_ClearResponseTable WHERE ID=@id", new { id }) > 0;
            }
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
        /// 获取标段的清标实体（标段、各环节及其字段、招标人结果行、响应表）
        /// </summary>
        public ECEntityModel GetClearEvalStepByBidSection(ECBidSectionInfoModel model)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                ECEntityModel entity = new ECEntityModel();
                entity.ECBidSection = conn.Query<ECBidSectionInfoModel>("SELECT * FROM tb_ECBidSectionInfo WHERE BidSectionID=@BidSectionID AND IsPrePart=@IsPrePart", new { model.BidSectionID, model.IsPrePart }).FirstOrDefault() ?? model;
                entity.lstECStep = conn.Query<ECClearStepModel>("SELECT * FROM tb_ECClearStep WHERE BidSectionID=@BidSectionID AND IsPrePart=@IsPrePart ORDER BY SortNumber", new { model.BidSectionID, model.IsPrePart }).ToList();
                foreach (ECClearStepModel step in entity.lstECStep)
                {
                    step.lstECFieldInfo = conn.Query<ECFieldInfoModel>("SELECT * FROM tb_ECFieldInfo WHERE StepID=@StepID ORDER BY SortNumber", new { step.StepID }).ToList();
                    step.lstECFieldResult = conn.Query<ECFieldResultModel>("SELECT * FROM tb_ECFieldResult WHERE StepID=@StepID AND RoleType=2 ORDER BY RowIndex,ColIndex", new { step.StepID }).ToList();
                    step.ClearResponseTableList = conn.Query<ClearResponseTableModel>("SELECT * FROM tb_ClearResponseTable WHERE StepID=@StepID AND (BidderID IS NULL OR BidderID='') ORDER BY SortNumber", new { step.StepID }).ToList();
                }
                return entity;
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
            strSql.Append("SELECT * FROM tb_ECClearStep WHERE (@BidSectionID IS NULL OR BidSectionID=@BidSectionID)");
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
            strSql.Append("SELECT * FROM tb_ECFieldInfo WHERE (@StepID IS NULL OR StepID=@StepID) AND (@BidSectionID IS NULL OR BidSectionID=@BidSectionID)");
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
            strSql.Append("SELECT * FROM tb_ECBidSectionInfo WHERE (@ID IS NULL OR ID=@ID) AND (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) AND (@ProjectID IS NULL OR ProjectID=@ProjectID)");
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

        private const string ECStepInsertSql = "INSERT INTO tb_ECClearStep (StepID,StepName,StepType,BidSectionID,IsPrePart,SortNumber,Creator,CreateTime,Remark,TemplateType) VALUES (@StepID,@StepName,@StepType,@BidSectionID,@IsPrePart,@SortNumber,@Creator,@CreateTime,@Remark,@TemplateType)";
        private const string ECFieldInfoInsertSql = "INSERT INTO tb_ECFieldInfo (ID,FieldID,FieldName,SortNumber,ClearStageType,FieldType,IsShow,IsMust,IsEdit,IsRelation,Algorithm,BidSectionID,CreateTime,Creator,StepID,IsPrePart) VALUES (@ID,@FieldID,@FieldName,@SortNumber,@ClearStageType,@FieldType,@IsShow,@IsMust,@IsEdit,@IsRelation,@Algorithm,@BidSectionID,@CreateTime,@Creator,@StepID,@IsPrePart)";
        private const string ECFieldResultInsertSql = "INSERT INTO tb_ECFieldResult (ID,ListID,FieldID,RowIndex,ColIndex,`Value`,BidSectionID,IsPrePart,StepID,BidderID,BidderName,RoleType,CreateTime,Creator) VALUES (@ID,@ListID,@FieldID,@RowIndex,@ColIndex,@Value,@BidSectionID,@IsPrePart,@StepID,@BidderID,@BidderName,@RoleType,@CreateTime,@Creator)";
        private const string ECResponseInsertSql = "INSERT INTO tb_ClearResponseTable (ID,ItemName,ItemParentID,StepID,BidSectionID,IsPrePart,SortNumber,MaxLength,Remark,IsCatalog,`Level`,Creator,CreateTime,Updator,UpdateTime,BidderID,BidderName,`Value`) VALUES (@ID,@ItemName,@ItemParentID,@StepID,@BidSectionID,@IsPrePart,@SortNumber,@MaxLength,@Remark,@IsCatalog,@Level,@Creator,@CreateTime,@Updator,@UpdateTime,@BidderID,@BidderName,@Value)";

        /// <summary>
        /// 导入投标人的清标数据（投标人、各步骤的结果行和响应表），先删后插
        /// </summary>
        public void ImportBidderECEntity(ECEntityModel model)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                ImportBidderECEntity(conn, model);
            }
        }

        /// <summary>
        /// 导入投标人的清标数据到医用耗材库（connStringMC）
        /// </summary>
        public void ImportBidderECEntityToMedicalConsumablesDB(ECEntityModel model)
        {
            using (IDbConnection conn = dbHelper.OpenConnectionMC())
            {
                ImportBidderECEntity(conn, model);
            }
        }

        private void ImportBidderECEntity(IDbConnection conn, ECEntityModel model)
        {
            ECBidderModel bidder = model.ECBidderInfo;
            using (IDbTransaction trans = conn.BeginTransaction())
            {
                conn.Execute("DELETE FROM tb_ECBidder WHERE BidSectionID=@BidSectionID AND BidderID=@BidderID AND IsPrePart=@IsPrePart", bidder, trans);
                conn.Execute("INSERT INTO tb_ECBidder (ID,BidderID,BidderName,BidSectionID,IsPrePart,Creator,CreateTime,IsHide,SortNumber) VALUES (@ID,@BidderID,@BidderName,@BidSectionID,@IsPrePart,@Creator,@CreateTime,@IsHide,@SortNumber)", bidder, trans);
                foreach (ECClearStepModel step in model.lstECStep)
                {
                    conn.Execute("DELETE FROM tb_ECFieldResult WHERE StepID=@StepID AND BidderID=@BidderID", new { step.StepID, bidder.BidderID }, trans);
                    conn.Execute(ECFieldResultInsertSql, step.lstECFieldResult ?? new List<ECFieldResultModel>(), trans);
                    conn.Execute("DELETE FROM tb_ClearResponseTable WHERE StepID=@StepID AND BidderID=@BidderID", new { step.StepID, bidder.BidderID }, trans);
                    conn.Execute(ECResponseInsertSql, step.ClearResponseTableList ?? new List<ClearResponseTableModel>(), trans);
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// 同步标段的清标步骤（步骤、字段、招标人结果行、响应表），先删后插
        /// </summary>
        public bool SyncClearEvalStepByBidSection(ECEntityModel model)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            using (IDbTransaction trans = conn.BeginTransaction())
            {
                conn.Execute("DELETE FROM tb_ECClearStep WHERE BidSectionID=@BidSectionID AND IsPrePart=@IsPrePart", model.ECBidSection, trans);
                foreach (ECClearStepModel step in model.lstECStep)
                {
                    step.CreateTime = DateTime.Now;
                    conn.Execute(ECStepInsertSql, step, trans);
                    conn.Execute("DELETE FROM tb_ECFieldInfo WHERE StepID=@StepID", step, trans);
                    conn.Execute(ECFieldInfoInsertSql, step.lstECFieldInfo ?? new List<ECFieldInfoModel>(), trans);
                    conn.Execute("DELETE FROM tb_ECFieldResult WHERE StepID=@StepID AND RoleType=2", step, trans);
                    conn.Execute(ECFieldResultInsertSql, step.lstECFieldResult ?? new List<ECFieldResultModel>(), trans);
                    conn.Execute("DELETE FROM tb_ClearResponseTable WHERE StepID=@StepID AND (BidderID IS NULL OR BidderID='')", step, trans);
                    conn.Execute(ECResponseInsertSql, step.ClearResponseTableList ?? new List<ClearResponseTableModel>(), trans);
                }
                trans.Commit();
                return true;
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
        /// 更新数据（UpdateBidSectionByID）
        /// </summary>
        public bool UpdateBidSectionByID(ECBidSectionInfoModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_ECBidSectionInfo SET `BidSectionID`=@BidSectionID,`BidSectionNumber`=@BidSectionNumber,`BidSectionName`=@BidSectionName WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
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
            strSql.Append("UPDATE tb_ECFieldResult SET `ListID`=@ListID,`FieldID`=@FieldID,`FieldName`=@FieldName,`RowIndex`=@RowIndex,`ColIndex`=@ColIndex,`Value`=@Value,`BidSectionID`=@BidSectionID,`IsPrePart`=@IsPrePart,`BidderID`=@BidderID,`BidderName`=@BidderName,`RoleType`=@RoleType,`CreateTime`=@CreateTime,`Creator`=@Creator,`SortNumber`=@SortNumber,`StepID`=@StepID,`StateCode`=@StateCode,`UserAddRowIndex`=@UserAddRowIndex,`RelationListID`=@RelationListID WHERE `ID`=@ID");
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
            strSql.Append("UPDATE tb_ECFieldInfo SET `FieldID`=@FieldID,`FieldName`=@FieldName,`FieldType`=@FieldType,`IsCompareField`=@IsCompareField,`bCompareField`=@bCompareField,`FieldTypeName`=@FieldTypeName,`IsFieldNameModify`=@IsFieldNameModify,`IsPrimaryField`=@IsPrimaryField WHERE `ID`=@ID");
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
            strSql.Append("UPDATE tb_ECFieldInfo SET `FieldID`=@FieldID,`FieldName`=@FieldName,`FieldType`=@FieldType,`IsCompareField`=@IsCompareField,`bCompareField`=@bCompareField,`FieldTypeName`=@FieldTypeName,`IsFieldNameModify`=@IsFieldNameModify,`IsPrimaryField`=@IsPrimaryField WHERE `ID`=@ID");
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
