/*
 * Handles insert, update, delete, lookup and paging for tb_Resolution rows using Dapper over
 * connections that the class's DBHelper opens per call. Writes report success as a bool derived
 * from Dapper's affected-row count. Batch deletion wraps the per-id deletes in a single
 * transaction and commits only when the number of rows removed equals the number of ids given.
 * Paging builds a PPModel naming the table and an ascending ID order, and then delegates to
 * DBHelper.PageList.
 */
using Dapper;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Maticsoft.DBUtility;
using BridaLin.Model;
using BridaLin.IDAL;
using BridaLin.ViewModel;


namespace BridaLin.DAL
{
    /// <summary>
    /// ResolutionDAL数据访问类
    /// </summary>
    public class ResolutionDAL : IResolutionDAL
    {
        /// <summary>
        /// Each method draws a fresh connection from this helper inside a using block, so no
        /// connection is held between calls.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(ResolutionModel model)
        {
            StringBuilder sbSql = new StringBuilder();
            // Parameters are filled from ResolutionModel properties by name, so the model has to
            // carry ID, the audit fields (Creator, CreateTime, Updator, UpdateTime) and every
            // other column value itself.
            sbSql.Append("INSERT INTO tb_Resolution (ID,BidSectionID,Title,Content,Promoter,Stage,Creator,CreateTime,Updator,UpdateTime,Remark) VALUES (@ID,@BidSectionID,@Title,@Content,@Promoter,@Stage,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark)");


            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sbSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ResolutionModel model)
        {
            StringBuilder sbSql = new StringBuilder();
            // Every column, including CreateTime and Creator, is overwritten from the model, so a
            // caller must load the existing values first or they are replaced by whatever the
            // model holds.
            sbSql.Append("UPDATE tb_Resolution SET ID=@ID,BidSectionID=@BidSectionID,Title=@Title,Content=@Content,Promoter=@Promoter,Stage=@Stage,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,Remark=@Remark Where ID=@ID");


            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sbSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>	
        public bool Delete(System.Guid id)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete from tb_Resolution where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // The result is true only if at least one row with this ID was deleted; a missing
                // row gives false rather than an error.
                return conn.Execute(sbSql.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string strSql = "delete from tb_Resolution where ID=@id";
            using (var conn = dbHelper.OpenConnection())
            {
                using (var ideTrans = conn.BeginTransaction())
                {
                    int effectNum = 0;
                    foreach (string id in ids)
                    {
                        // Each delete runs inside ideTrans. The sum must equal ids.Length for the
                        // commit, so one id that matches no row, or a repeated id, rolls back
                        // every delete in the batch. An empty array sums to 0 and returns true.
                        effectNum = effectNum + conn.Execute(strSql, new { id = id }, ideTrans);
                    }
                    result = effectNum == ids.Length ? true : false;
                    if (result)
                    {
                        ideTrans.Commit();
                    }
                    else
                    {
                        ideTrans.Rollback();
                    }
                    conn.Close();
                }
                return result;
            }

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ResolutionModel GetModel(System.Guid id)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("select ID,BidSectionID,Title,Content,Promoter,Stage,Creator,CreateTime,Updator,UpdateTime,Remark from tb_Resolution  where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // Returns null when no row matches, so callers must check before using the result.
                return conn.Query<ResolutionModel>(sbSql.ToString(), new { id = id }).FirstOrDefault();
            }


        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<ResolutionModel> PageList(ResolutionVM vm, ref int total)
        {
            PPModel ppModel = new PPModel();
            ppModel.PageIndex = vm.PageIndex;
            ppModel.PageSize = vm.PageSize;
            // Only paging values come from vm; rows are not filtered and are returned in ascending
            // ID order.
            ppModel.Order = " ID ASC";
            ppModel.TableName = "tb_Resolution";
            return dbHelper.PageList<ResolutionModel>(ppModel, ref total);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<ResolutionVM> PageList(ResolutionVM vm)
        {
            PPModel ppModel = new PPModel();
            ppModel.PageIndex = vm.PageIndex;
            ppModel.PageSize = vm.PageSize;
            // vm.TotalNum is sent in and then replaced with ppModel.TotalNum after
            // DBHelper.PageList returns, so the caller reads the total from the same view model it
            // passed.
            ppModel.TotalNum = vm.TotalNum;
            ppModel.Order = " ID ASC";
            ppModel.TableName = "tb_Resolution";
            var result = dbHelper.PageList<ResolutionVM>(ppModel);
            vm.TotalNum = ppModel.TotalNum;
            return result;

        }
        #endregion  基本方法

        #region  扩展方法

        #endregion  扩展方法
    }
}
