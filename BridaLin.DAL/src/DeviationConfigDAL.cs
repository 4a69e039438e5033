/*
 * Reads and writes rows of tb_DeviationConfig through Dapper. Each method opens its own connection
 * from dbHelper and disposes it before returning. Single-row writes report success when Dapper's
 * affected-row count is above zero. MultiDelete runs every delete inside one transaction and
 * commits only when each id removed a row. Both PageList overloads hand the paging work to
 * dbHelper with a fixed table name and ascending ID order.
 */
using Dapper;
using Maticsoft.DBUtility;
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
    /// 偏离配置数据层
    //确认类型：检查项,标准项
    //偏离类型：偏离项和备注项,偏离项,备注项
    //偏离配置类型：优先,符合性审查项必须满足技术标准和要求
    //优先配置：优先时,用到此配置列表与检查项关联,列表中条数必须大于等于最低满足的个数
    ///</summary>
    public class DeviationConfigDAL : IDeviationConfigDAL
    {
        /// <summary>
        /// Each DAL instance has its own helper, and every method asks it for a fresh connection,
        /// so no connection is held between calls.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        public DeviationConfigDAL()
        { }

        public bool Insert(DeviationConfigModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Dapper fills each @-name from the model property of the same name. True means at
            // least one row was written.
            strSql.Append("INSERT INTO tb_DeviationConfig (ID,ConformItemID,MaxNum,DeviationType,DeviationConfigType,MeetItemArray,Description,Creator,CreateTime,Updator,UpdateTime,Remark) VALUES (@ID,@ConformItemID,@MaxNum,@DeviationType,@DeviationConfigType,@MeetItemArray,@Description,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark)");
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Execute(strSql.ToString(), model) > 0;
        }

        public bool Update(DeviationConfigModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // The row is matched on ID, and ID is also written back with its own value. If no row
            // has that ID, nothing is affected and the method returns false.
            strSql.Append("UPDATE tb_DeviationConfig SET ID=@ID,ConformItemID=@ConformItemID,MaxNum=@MaxNum,DeviationType=@DeviationType,DeviationConfigType=@DeviationConfigType,MeetItemArray=@MeetItemArray,Description=@Description,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,Remark=@Remark Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Execute(strSql.ToString(), model) > 0;
        }

        public bool Delete(System.Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_DeviationConfig where ID=@id");
            // The Guid is bound in its string form here, while GetModel binds the Guid value
            // itself.
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Execute(strSql.ToString(), new { id = id.ToString() }) > 0;
        }

        public bool MultiDelete(string[] ids)
        {
            bool isSuc = false;
            string strSql = "delete from tb_DeviationConfig where ID=@id";

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int num = 0;
                    foreach (var id in ids)
                    {
                        num = num + conn.Execute(strSql, new { id = id }, trans);
                    }

                    // The transaction commits only when the summed row count equals the number of
                    // ids. With three ids where one matches nothing, num is 2, so all three
                    // deletes roll back and false is returned. A repeated id fails the same way,
                    // because its second delete affects 0 rows. An empty array gives 0 == 0 and
                    // returns true.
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

        public DeviationConfigModel GetModel(System.Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,ConformItemID,MaxNum,DeviationType,DeviationConfigType,MeetItemArray,Description,Creator,CreateTime,Updator,UpdateTime,Remark from tb_DeviationConfig ");
            strSql.Append(" where ID=@id");
            // Returns the first row with that ID, or the type's default when no row matches.
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Query<DeviationConfigModel>(strSql.ToString(), new { id = (System.Guid)id }).FirstOrDefault();
        }

        /// <summary>
        /// 分页列表
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public IEnumerable<DeviationConfigModel> PageList(DeviationConfigVM vm, ref int total)
        {
            // Only PageIndex and PageSize are taken from vm, so no other field of vm narrows the
            // query.
            PPModel pageParm = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_DeviationConfig"
            };
            // total is passed on by reference, so any count dbHelper writes into it reaches the
            // caller.
            return dbHelper.PageList<DeviationConfigModel>(pageParm, ref total);
        }

        public IEnumerable<DeviationConfigVM> PageList(DeviationConfigVM vm)
        {
            PPModel pageParm = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_DeviationConfig"
            };
            IEnumerable<DeviationConfigVM> lst = dbHelper.PageList<DeviationConfigVM>(pageParm);
            // The count is copied back so callers read it from vm. If dbHelper leaves
            // pageParm.TotalNum unchanged, vm keeps the value it came in with.
            vm.TotalNum = pageParm.TotalNum;
            return lst;
        }
    }
}
