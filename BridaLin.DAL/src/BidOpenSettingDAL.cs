/*
 * Reads and writes rows of tb_BidOpenSetting keyed by OpenSetID, using Dapper over connections
 * taken from the dbHelper field. Each method opens its own connection in a using block, binds
 * parameters by property name from a model or an anonymous object, and turns the affected-row
 * count into a bool. MultiDelete puts its deletes in one transaction. Both PageList overloads pass
 * the table name, sort order and page settings to DBHelper.PageList instead of writing SQL
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using Maticsoft.DBUtility;
using Dapper;
using BridaLin.ViewModel;
using System.Data;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:BidOpenSettingModel
    /// </summary>
    public class BidOpenSettingDAL : IBidOpenSettingDAL
    {
        /// <summary>
        /// Each method asks this helper for a fresh connection, so no connection is held between
        /// calls.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(BidOpenSettingModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Dapper fills each @name from the model property of the same name. The model must
            // therefore supply OpenSetID and the audit fields itself; nothing here generates them.
            strSql.Append("INSERT INTO tb_BidOpenSetting (OpenSetID,BidSectionID,StepName,SortID,OpenProcessType,IsSubmit,Remark,OpenTime,Creator,CreateTime,Updator,UpdateTime) VALUES (@OpenSetID,@BidSectionID,@StepName,@SortID,@OpenProcessType,@IsSubmit,@Remark,@OpenTime,@Creator,@CreateTime,@Updator,@UpdateTime)");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                int row = conn.Execute(strSql.ToString(), model);
                // True when at least one row was inserted.
                return row > 0 ? true : false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(BidOpenSettingModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every listed column, including Creator and CreateTime, is overwritten from model. A
            // model read by GetModel and then changed keeps its other values, but a partly filled
            // model writes its empty values over the stored row. Returns false when no row has
            // that OpenSetID.
            strSql.Append("UPDATE tb_BidOpenSetting SET OpenSetID=@OpenSetID,BidSectionID=@BidSectionID,StepName=@StepName,SortID=@SortID,OpenProcessType=@OpenProcessType,IsSubmit=@IsSubmit,Remark=@Remark,OpenTime=@OpenTime,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where OpenSetID=@OpenSetID");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                int row = conn.Execute(strSql.ToString(), model);
                return row > 0 ? true : false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_BidOpenSetting where OpenSetID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                // The Guid is bound as its string form, the hyphenated 36-character text.
                int row = conn.Execute(strSql.ToString(), new { id = id.ToString() });
                return row > 0 ? true : false;
            }
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string sql = "delete from tb_BidOpenSetting where OpenSetID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                // All deletes share one transaction, which commits only if the affected rows equal
                // the number of ids. For three ids where one does not exist, the sum is 2, so all
                // deletes roll back and false is returned. A repeated id deletes nothing the
                // second time and also forces a rollback. An empty array sums to 0 and commits
                // with true.
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int row = 0;
                    foreach (var item in ids)
                    {
                        row += conn.Execute(sql, new { id = item }, trans);
                    }
                    result = row == ids.Length ? true : false;
                    if (result)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        trans.Rollback();
                    }
                    conn.Close();
                }

                return result;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BidOpenSettingModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select OpenSetID,BidSectionID,StepName,SortID,OpenProcessType,IsSubmit,Remark,OpenTime,Creator,CreateTime,Updator,UpdateTime from tb_BidOpenSetting  where OpenSetID=@id");

            using (IDbConnection conn = dbHelper.OpenConnection(DBConnEnum.Read))
            {
                // Returns null when no row matches.
                return conn.Query<BidOpenSettingModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }


        /// <summary>
        /// 分页（加入TotalNum和PageCount）
        /// </summary>
        public IEnumerable<BidOpenSettingModel> PageList(BidOpenSettingVM vm, ref int total)
        {
            // Only the page index and size are taken from vm, and rows are ordered by OpenSetID.
            // total is passed by ref, so whatever DBHelper.PageList assigns to it reaches the
            // caller.
            PPModel pp = new PPModel();
            pp.PageIndex = vm.PageIndex;
            pp.PageSize = vm.PageSize;
            pp.Order = " OpenSetID ASC";
            pp.TableName = "tb_BidOpenSetting";
            return dbHelper.PageList<BidOpenSettingModel>(pp, ref total);
        }

        /// <summary>
        /// 分页（加入TotalNum和PageCount）
        /// </summary>
        public IEnumerable<BidOpenSettingVM> PageList(BidOpenSettingVM vm)
        {
            PPModel pp = new PPModel();
            pp.PageIndex = vm.PageIndex;
            pp.PageSize = vm.PageSize;
            // TotalNum goes in on pp and is copied back to vm after the call, so the caller reads
            // the count from vm rather than from a return value.
            pp.TotalNum = vm.TotalNum;
            pp.Order = " OpenSetID ASC";
            pp.TableName = "tb_BidOpenSetting";
            var list = dbHelper.PageList<BidOpenSettingVM>(pp);
            vm.TotalNum = pp.TotalNum;
            return list;
        }
    }
}
