/*
 * Persists evaluation records in tb_ExperterRecord, each linking an expert to a bid section along
 * with signing, leader, submission and evaluation-step state. Different methods write different
 * column sets of the same row. Update and UpdateList write the core columns, UpdateRateContent
 * writes only RateContent, ESignFinish writes a wider set including the e-sign and committee
 * columns, and the small updaters touch a single column each. The method a caller picks therefore
 * decides which columns stay untouched. UpdateList and MultiDelete run in a transaction and
 * succeed only if every statement affected one row.
 */
using BridaLin.QueryDTO;
using Maticsoft.DBUtility;
using System;
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using Dapper;
using System.Linq;
using System.Text;
using System.Data;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:ExperterRecord
    /// </summary>
    public class ExperterRecordDAL : IExperterRecordDAL
    {
        /// <summary>
        /// Holds no connection; every method opens and disposes its own connection inside a using
        /// block.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        public ExperterRecordDAL()
        { }
        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(ExperterRecordModel model)
        {
            StringBuilder mySql = new StringBuilder();
            // ID, dates and audit fields all come from the model. RateContent and the e-sign
            // columns are not written, so they start with whatever the table gives them.
            mySql.Append("INSERT INTO tb_ExperterRecord (ID,HideName,ExperterID,BidSectionID,IsSign,IsLeader,IsCustomer,EvaluationDate,IsSubmit,Creator,CreateTime,Updator,UpdateTime,EvalNodeStepID,EvalState,IsSignture,RecommendID) VALUES (@ID,@HideName,@ExperterID,@BidSectionID,@IsSign,@IsLeader,@IsCustomer,@EvaluationDate,@IsSubmit,@Creator,@CreateTime,@Updator,@UpdateTime,@EvalNodeStepID,@EvalState,@IsSignture,@RecommendID)");

            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                return conn.Execute(mySql.ToString(), model) > 0 ? true : false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ExperterRecordModel model)
        {
            StringBuilder mySql = new StringBuilder();
            // ID is set to itself, and Creator and CreateTime are overwritten from the model.
            // RateContent and the e-sign columns are not in the list, so this update leaves them
            // as stored.
            mySql.Append("UPDATE tb_ExperterRecord SET ID=@ID,HideName=@HideName,ExperterID=@ExperterID,BidSectionID=@BidSectionID,IsSign=@IsSign,IsLeader=@IsLeader,IsCustomer=@IsCustomer,EvaluationDate=@EvaluationDate,IsSubmit=@IsSubmit,Creator=@Creator,CreateTime=@CreateTime,RecommendID=@RecommendID,Updator=@Updator,UpdateTime=@UpdateTime,EvalNodeStepID=@EvalNodeStepID,EvalState=@EvalState,IsSignture=@IsSignture Where ID=@ID");

            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                return conn.Execute(mySql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 得到评标评语
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public string GetRateContent(string recordID)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("select RateContent from tb_ExperterRecord ");
            mySql.Append(" where ID=@ID;");
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                // ExecuteScalar reads the first column of the first row. An unknown ID gives null,
                // and so does a stored NULL.
                return conn.ExecuteScalar<string>(mySql.ToString(), new { ID = recordID });
            }
        }

        /// <summary>
        /// 专家录入评标评语
        /// </summary>
        /// <param name="expertRecord"></param>
        /// <returns></returns>
        public bool UpdateRateContent(ExperterRecordVM expertRecord)
        {
            StringBuilder mySql = new StringBuilder();
            // Writes only RateContent, so this method and Update never overwrite each other's
            // columns.
            mySql.Append("UPDATE tb_ExperterRecord SET  RateContent=@RateContent Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                return conn.Execute(mySql.ToString(), expertRecord) > 0 ? true : false;
            }
        }

        public bool UpdateList(List<ExperterRecordModel> listRecord)
        {
            StringBuilder mySql = new StringBuilder();
            // Same column list as Update, applied once per record in the list.
            mySql.Append("UPDATE tb_ExperterRecord SET ID=@ID,HideName=@HideName,ExperterID=@ExperterID,BidSectionID=@BidSectionID,IsSign=@IsSign,IsLeader=@IsLeader,IsCustomer=@IsCustomer,EvaluationDate=@EvaluationDate,IsSubmit=@IsSubmit,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,EvalNodeStepID=@EvalNodeStepID,EvalState=@EvalState,IsSignture=@IsSignture,RecommendID=@RecommendID Where ID=@ID");
            bool result = false;
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int returnValue = 0;
                    foreach (ExperterRecordModel model in listRecord)
                    {
                        // Every record's update runs in the same transaction, so the batch is
                        // applied as a whole or not at all.
                        returnValue += conn.Execute(mySql.ToString(), model, trans);
                    }
                    // Three records where one ID no longer exists give 1 + 1 + 0 = 2 ≠ 3, so all
                    // changes roll back and false is returned. An empty list gives 0 == 0,
                    // commits, and returns true.
                    result = returnValue == listRecord.Count ? true : false;
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();
                }
                return result;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("delete from tb_ExperterRecord where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                // The Guid is bound as its string text.
                return conn.Execute(mySql.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }

        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string strSql = "delete from tb_ExperterRecord where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int returnValue = 0;
                    foreach (string id in ids)
                    {
                        returnValue += conn.Execute(strSql, new { id = id }, trans);
                    }
                    // Duplicate or unknown IDs make the sum smaller than ids.Length, which rolls
                    // back every delete in the batch.
                    result = returnValue == ids.Length ? true : false;
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();
                }
                return result;
            }
        }





        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ExperterRecordModel GetModel(Guid id)
        {
            StringBuilder mySql = new StringBuilder();
            // RateContent and the e-sign columns are not selected, so those properties keep their
            // defaults on the returned model; GetRateContent reads RateContent on its own. The
            // result is null when no row matches.
            mySql.Append("select ID,HideName,ExperterID,BidSectionID,IsSign,IsLeader,IsCustomer,EvaluationDate,IsSubmit,Creator,CreateTime,Updator,UpdateTime,EvalNodeStepID,EvalState,IsSignture,RecommendID from tb_ExperterRecord ");
            mySql.Append(" where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection(BaseDAL.ConnTypeDef.Local_SqlServer))
            {
                return conn.Query<ExperterRecordModel>(mySql.ToString(), new { id = id }).FirstOrDefault();
            }
        }



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<ExperterRecordModel> PageList(ExperterRecordVM vm, ref int total)
        {
            // Only PageIndex and PageSize come from vm, and rows are ordered by ID ascending.
            // total is handed by ref to DBHelper.PageList so it can be set there.
            PPModel m = new PPModel();

            m.PageIndex = vm.PageIndex;
            m.PageSize = vm.PageSize;
            m.Order = " ID ASC";
            m.TableName = "tb_ExperterRecord";
            return dbHelper.PageList<ExperterRecordModel>(m, ref total);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<ExperterRecordVM> PageList(ExperterRecordVM vm)
        {
            PPModel m = new PPModel();

            m.PageIndex = vm.PageIndex;
            m.PageSize = vm.PageSize;
            m.TotalNum = vm.TotalNum;
            m.Order = " ID ASC";
            m.TableName = "tb_ExperterRecord";
            var result= dbHelper.PageList<ExperterRecordVM>(m);
            // Copies m.TotalNum, as left by DBHelper.PageList, back onto the caller's view model.
            vm.TotalNum = m.TotalNum;
            return result;
        }

        #endregion  基本方法
        /// <summary>
        /// 处理数据（ESignFinish）
        /// </summary>
        public bool ESignFinish(ExperterRecordModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Writes nearly every column of the record, including the step list, click-over flag,
            // committee and expert types, the e-sign sort, status, account, URL and flow fields,
            // and HSTName. RateContent is left alone. Each listed column takes the model's current
            // value, nulls included, so the model must carry the full record before this call.
            strSql.Append("UPDATE tb_ExperterRecord SET `ExperterID`=@ExperterID,`BidSectionID`=@BidSectionID,`HideName`=@HideName,`IsSign`=@IsSign,`IsLeader`=@IsLeader,`IsCustomer`=@IsCustomer,`EvaluationDate`=@EvaluationDate,`IsSubmit`=@IsSubmit,`Creator`=@Creator,`CreateTime`=@CreateTime,`Updator`=@Updator,`UpdateTime`=@UpdateTime,`EvalNodeStepID`=@EvalNodeStepID,`EvalStepIDList`=@EvalStepIDList,`EvalState`=@EvalState,`IsClickOver`=@IsClickOver,`IsSignture`=@IsSignture,`RecommendID`=@RecommendID,`CommitteeType`=@CommitteeType,`ExpertType`=@ExpertType,`ESignSort`=@ESignSort,`ESignStatus`=@ESignStatus,`ESignAccountId`=@ESignAccountId,`ESignOnlineUrl`=@ESignOnlineUrl,`ESignFlowId`=@ESignFlowId,`HSTName`=@HSTName WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 处理数据（ESignUpdateExperterRecord）
        /// </summary>
        public bool ESignUpdateExperterRecord(ExperterRecordModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Only ExperterID changes, reassigning the record to another expert. The rest of the
            // model is not read.
            strSql.Append("UPDATE tb_ExperterRecord SET `ExperterID`=@ExperterID WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 判断数据（IsExperterAudit）
        /// </summary>
        public bool IsExperterAudit(string experterID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM tb_ExperterRecord WHERE ExperterID=@experterID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // True when the expert appears on at least one record; no rows gives a count of 0
                // and false.
                return conn.ExecuteScalar<int>(strSql.ToString(), new { experterID }) > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateHSTNameByRecordId）
        /// </summary>
        public bool UpdateHSTNameByRecordId(ExperterRecordModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Only HSTName changes; the rest of the model is not read.
            strSql.Append("UPDATE tb_ExperterRecord SET `HSTName`=@HSTName WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
