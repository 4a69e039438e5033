/*
 * Manages scoring-item rows in tb_EvalConformItem with Dapper, each method opening and disposing
 * its own connection from dbHelper. Single writes succeed when any row is affected. BatchInsert
 * and MultiDelete each loop inside one transaction and commit only when the affected-row total
 * equals the input size. UpdateMaxNumGetListByStepID is a query whose filters switch on or off
 * according to which properties of the model are null. The two PageList overloads page the table
 * in ascending ID order through dbHelper.
 */
using BridaLin.QueryDTO;
using Dapper;
using Maticsoft.DBUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.DAL
{
    ///<summary>
    /// 评分节点配置数据层
    ///</summary>
    public class EvalConformItemDAL : IEvalConformItemDAL
    {
        /// <summary>
        /// Holds no connection itself; each method gets a new one from this helper.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        public EvalConformItemDAL()
        { }

        public bool Insert(EvalConformItemModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // BatchInsert repeats this exact column list, so the two statements must be kept in
            // step.
            strSql.Append("INSERT INTO tb_EvalConformItem (ID,StepID,EvalMethodID,ItemName,ItemParentID,SortNumber,DeviationID,DeviationType,MaxNum,Description,Remark,IsCatalog,Level,IsSubmit,Creator,CreateTime,Updator,UpdateTime,ChapterID) VALUES (@ID,@StepID,@EvalMethodID,@ItemName,@ItemParentID,@SortNumber,@DeviationID,@DeviationType,@MaxNum,@Description,@Remark,@IsCatalog,@Level,@IsSubmit,@Creator,@CreateTime,@Updator,@UpdateTime,@ChapterID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Execute(strSql.ToString(), model) > 0;
        }


        /// <summary>
        /// Either every item in the list is inserted or the transaction is rolled back. An empty
        /// list commits with 0 rows and returns true.
        /// </summary>
        public bool BatchInsert(List<EvalConformItemModel> list)
        {
            bool isSuc = false;
            string strSql = "INSERT INTO tb_EvalConformItem (ID,StepID,EvalMethodID,ItemName,ItemParentID,SortNumber,DeviationID,DeviationType,MaxNum,Description,Remark,IsCatalog,Level,IsSubmit,Creator,CreateTime,Updator,UpdateTime,ChapterID) VALUES (@ID,@StepID,@EvalMethodID,@ItemName,@ItemParentID,@SortNumber,@DeviationID,@DeviationType,@MaxNum,@Description,@Remark,@IsCatalog,@Level,@IsSubmit,@Creator,@CreateTime,@Updator,@UpdateTime,@ChapterID)";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int rows = 0;
                    foreach (var model in list)
                    {
                        // All inserts share trans, so none of them is kept unless the commit below
                        // runs.
                        rows = rows + conn.Execute(strSql.ToString(), model, trans);
                    }
                    // For example, with four items and four rows inserted, the batch commits. If
                    // the total falls short, everything rolls back and false is returned.
                    isSuc = (rows == list.Count);
                    if (isSuc)
                        trans.Commit();
                    else
                        trans.Rollback();
                }
                return isSuc;
            }
        }

        public bool Update(EvalConformItemModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // The WHERE clause matches on ID while SET also assigns ID, so the key stays the same.
            // An unknown ID returns false.
            strSql.Append("UPDATE tb_EvalConformItem SET ID=@ID,StepID=@StepID,EvalMethodID=@EvalMethodID,ItemName=@ItemName,ItemParentID=@ItemParentID,SortNumber=@SortNumber,DeviationID=@DeviationID,DeviationType=@DeviationType,MaxNum=@MaxNum,Description=@Description,Remark=@Remark,IsCatalog=@IsCatalog,Level=@Level,IsSubmit=@IsSubmit,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,ChapterID=@ChapterID Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Execute(strSql.ToString(), model) > 0;
        }

        public bool Delete(System.Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_EvalConformItem where ID=@id");
            // The id is bound as a string rather than as the Guid value.
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Execute(strSql.ToString(), new { id = id.ToString() }) > 0;
        }

        public bool MultiDelete(string[] ids)
        {
            bool isSuc = false;
            string strSql = "delete from tb_EvalConformItem where ID=@id";

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int num = 0;
                    foreach (var id in ids)
                    {
                        num = num + conn.Execute(strSql, new { id = id }, trans);
                    }

                    // A batch where any id, or any repeat of an id, deletes nothing makes num less
                    // than ids.Length, which undoes every delete in the batch.
                    isSuc = (num == ids.Length);
                    if (isSuc)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();
                }
                return isSuc;
            }
        }

        public EvalConformItemModel GetModel(System.Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,StepID,EvalMethodID,ItemName,ItemParentID,SortNumber,DeviationID,DeviationType,MaxNum,Description,Remark,IsCatalog,Level,IsSubmit,Creator,CreateTime,Updator,UpdateTime,ChapterID from tb_EvalConformItem ");
            strSql.Append(" where ID=@id");
            // Gives the default when no row has that ID.
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Query<EvalConformItemModel>(strSql.ToString(), new { id = (System.Guid)id }).FirstOrDefault();
        }

        /// <summary>
        /// 分页列表
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public IEnumerable<EvalConformItemModel> PageList(EvalConformItemVM vm, ref int total)
        {
            // Only page position comes from vm, and the order is fixed to ID ascending.
            PPModel pageParm = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_EvalConformItem"
            };
            return dbHelper.PageList<EvalConformItemModel>(pageParm, ref total);
        }

        public IEnumerable<EvalConformItemVM> PageList(EvalConformItemVM vm)
        {
            PPModel pageParm = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_EvalConformItem"
            };
            IEnumerable<EvalConformItemVM> lst = dbHelper.PageList<EvalConformItemVM>(pageParm);
            // The total is copied back from pageParm, so callers read it from vm after the call.
            vm.TotalNum = pageParm.TotalNum;
            return lst;
        }
        /// <summary>
        /// 更新数据（UpdateMaxNumGetListByStepID）
        /// </summary>
        public List<EvalConformItemVM> UpdateMaxNumGetListByStepID(EvalConformItemModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Each filter applies only when its parameter is non-null. For example, a model with
            // only StepID set returns every row of that step, and a model with all four null
            // returns the whole table. The model must expose properties for ChapterID, BidderID,
            // ID and StepID to bind these names.
            strSql.Append("SELECT * FROM tb_EvalConformItem WHERE (@ChapterID IS NULL OR ChapterID=@ChapterID) AND (@BidderID IS NULL OR BidderID=@BidderID) AND (@ID IS NULL OR ID=@ID) AND (@StepID IS NULL OR StepID=@StepID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Rows are read into EvalConformItemVM even though the filter values come from
                // EvalConformItemModel.
                return conn.Query<EvalConformItemVM>(strSql.ToString(), model).ToList();
            }
        }
    }
}
