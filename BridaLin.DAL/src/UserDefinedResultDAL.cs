/*
 * Persists tb_UserDefinedResult rows keyed by ID, each carrying a Result for a BidSectionID,
 * EvalNodeId, ExpertId and BidderId, and maps them to and from UserDefinedResultModel with Dapper.
 * Insert, Update and both deletes turn the affected row count into a bool, and GetModel returns
 * null for an unknown ID. The two PageList overloads only build a paging descriptor for the shared
 * DBHelper. Each method that queries directly opens and disposes its own connection through
 * OpenConnection(0).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Maticsoft.DBUtility;
using Dapper;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
namespace BridaLin.DAL
{
    /// <summary>
    /// 自定义结果数据层
    /// </summary>
    public class UserDefinedResultDAL : IDAL.IUserDefinedResultDAL
    {
        #region CURD
        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        readonly DBHelper dbHelper = new DBHelper();
         /// <summary>
         /// All ten values come from same-named model properties, so the model must be fully
         /// filled, audit fields included; true once a row is inserted.
         /// </summary>
         public bool Insert(Model.UserDefinedResultModel model)
        {
            var strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_UserDefinedResult (ID,BidSectionID,EvalNodeId,ExpertId,BidderId,Result,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@BidSectionID,@EvalNodeId,@ExpertId,@BidderId,@Result,@Creator,@CreateTime,@Updator,@UpdateTime)");
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                var value = GetConnection.Execute(strSql.ToString(), model);
                var result = value > 0 ? true : false;
                return result;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(Model.UserDefinedResultModel model)
        {
            var strSql = new StringBuilder();
            // ID is assigned its own value since @ID also picks the row, so the key never changes;
            // false when no row has that ID.
            strSql.Append("UPDATE tb_UserDefinedResult SET ID=@ID,BidSectionID=@BidSectionID,EvalNodeId=@EvalNodeId,ExpertId=@ExpertId,BidderId=@BidderId,Result=@Result,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                var value = GetConnection.Execute(strSql.ToString(), model);
                var result = value > 0 ? true : false;
                return result;
            }
        }
        /// <summary>
        /// 根据model主键删除一条数据-不推荐使用，因为参数太多的话不利于模块的复用扩展
        /// </summary>
        /// <returns></returns>
        public bool Delete(Guid id)
        {
            var strSql = new StringBuilder();
            strSql.Append("delete from tb_UserDefinedResult where ID=@id");
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                // Bound as the Guid's string form, whereas GetModel binds the Guid value itself;
                // false when no row was deleted.
                var value = GetConnection.Execute(strSql.ToString(), new { id = id.ToString() });
                var result = value > 0 ? true : false;
                return result;
            }
        }

        /// <summary>
        /// 根据model主键删除多条数据-不推荐使用，因为参数太多的话不利于模块的复用扩展
        /// </summary>
        /// <returns></returns>
        public bool MultiDelete(string[] ids)
        {
            var result = false;
            var strSql = "delete from tb_UserDefinedResult where ID=@ID";
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                using (var trans = GetConnection.BeginTransaction())
                {
                    var value = 0;
                    // The deletes share one transaction and commit only if their total equals
                    // ids.Length: {p, q, r} with r already gone sums to 2, so p and q are restored
                    // by the rollback and false is returned. A duplicated ID also rolls back, and
                    // an empty array commits and returns true.
                    foreach (var id in ids)
                        value +=  GetConnection.Execute(strSql, new { ID = id }, trans);
                    result = (value == ids.Length) ? true : false; //之所以这样写是保险，因为智能删除框架的批量删除只支持一个表中的某个条件为主键的数据
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                    GetConnection.Close();
                }
                return result;
            }
        }

        /// <summary>
        /// 查询一条数据
        /// </summary>
        /// <param name="id">主键ID</param>
        public Model.UserDefinedResultModel GetModel(Guid id)
        {
            var strSql = new StringBuilder();
            strSql.Append("select ID,BidSectionID,EvalNodeId,ExpertId,BidderId,Result,Creator,CreateTime,Updator,UpdateTime from tb_UserDefinedResult  where ID=@id");
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                // Null when no row has this ID.
                var model = GetConnection.Query<Model.UserDefinedResultModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
                return model;
            }
        }
       
        /// <summary>
        /// 分页获取数据
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public IEnumerable<Model.UserDefinedResultModel> PageList(UserDefinedResultVM vm,ref int total)
        {
            
            // Only page index, page size, the fixed ID ASC order and the table name reach the
            // helper; no other vm field filters the rows, and total is passed by reference for the
            // helper to set.
            var ppModel = new PPModel() { PageIndex = vm.PageIndex, PageSize = vm.PageSize, Order = " ID ASC", TableName = "tb_UserDefinedResult" };
            var result = dbHelper.PageList<Model.UserDefinedResultModel>(ppModel, ref total);
            return result;
        }


        public IEnumerable<BridaLin.ViewModel.UserDefinedResultVM> PageList(BridaLin.ViewModel.UserDefinedResultVM vm)
        {
            // vm.TotalNum seeds ppModel.TotalNum and, after the call, is replaced by whatever the
            // helper leaves in ppModel.TotalNum, so the caller's vm carries the total back.
            var ppModel = new PPModel() { PageIndex = vm.PageIndex, PageSize = vm.PageSize, TotalNum = vm.TotalNum, Order = " ID ASC", TableName = "tb_UserDefinedResult" };
            var result = dbHelper.PageList<BridaLin.ViewModel.UserDefinedResultVM>(ppModel);
            vm.TotalNum = ppModel.TotalNum;
            return result;
        }

        #endregion

    }
}
