/*
 * Persists and reads tb_ResponseAttach rows, each of which holds an ID, an ItemID and an AttachID,
 * using Dapper on connections that the class's DBHelper opens per call. Insert, Update and Delete
 * return whether any row was affected. MultiDelete keeps its deletes only when each id removed a
 * row. A single PageList overload pages the table in ascending ID order and hands the total back
 * on the view model.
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
    /// ResponseAttachDAL数据访问类
    /// </summary>
    public class ResponseAttachDAL : IResponseAttachDAL
    {
        /// <summary>
        /// Each method here takes its own connection from this helper and releases it at the end of
        /// its using block.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(ResponseAttachModel model)
        {
            StringBuilder sbSql = new StringBuilder();
            // All three values, including the ID key, come from the model's properties of the same
            // names.
            sbSql.Append("INSERT INTO tb_ResponseAttach (ID,ItemID,AttachID) VALUES (@ID,@ItemID,@AttachID)");

            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sbSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ResponseAttachModel model)
        {
            StringBuilder sbSql = new StringBuilder();
            // Setting ID to @ID while matching on ID leaves the key unchanged; only ItemID and
            // AttachID can actually change.
            sbSql.Append("UPDATE tb_ResponseAttach SET ID=@ID,ItemID=@ItemID,AttachID=@AttachID Where ID=@ID");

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
            sbSql.Append("delete from tb_ResponseAttach where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // Returns false when no row carried this ID.
                return conn.Execute(sbSql.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string strSql = "delete from tb_ResponseAttach where ID=@id";
            using (var conn = dbHelper.OpenConnection())
            {
                using (var ideTrans = conn.BeginTransaction())
                {
                    // The deletes share one transaction. For example, ids {"x","y"} where only x
                    // exists gives 1 + 0 = 1, which is not equal to 2, so x's delete is rolled
                    // back and false is returned. An empty array commits nothing and returns true.
                    int effectNum = 0;
                    foreach (string id in ids)
                    {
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
        public ResponseAttachModel GetModel(System.Guid id)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("select ID,ItemID,AttachID from tb_ResponseAttach  where ID=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault gives null when the ID is not found.
                return conn.Query<ResponseAttachModel>(sbSql.ToString(), new { id = id }).FirstOrDefault();
            }


        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<ResponseAttachVM> PageList(ResponseAttachVM vm)
        {
            PPModel ppModel = new PPModel();
            ppModel.PageIndex = vm.PageIndex;
            ppModel.PageSize = vm.PageSize;
            // The caller's TotalNum is passed in, and the value left in ppModel by
            // DBHelper.PageList is written back to vm after the call; no vm field other than the
            // paging values affects which rows are read.
            ppModel.TotalNum = vm.TotalNum;
            ppModel.Order = " ID ASC";
            ppModel.TableName = "tb_ResponseAttach";
            var result = dbHelper.PageList<ResponseAttachVM>(ppModel);
            vm.TotalNum = ppModel.TotalNum;
            return result;

        }
        #endregion  基本方法

        #region  扩展方法

        #endregion  扩展方法
    }
}
