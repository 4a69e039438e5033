/*
 * Provides insert, update, delete, single lookup and paged listing for tb_Enum, keyed on EnumID.
 * Every call opens and disposes its own connection from the shared dbHelper field. MultiDelete
 * groups its deletes in one transaction whose outcome depends on the total affected-row count. The
 * two PageList overloads return the total count differently: one through a ref argument and one
 * through the view model.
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
    /// 电算枚举数据层
    //枚举代码   
    //枚举值
    //枚举名称
    //枚举中文说明
    //枚举分组
    ///</summary>
    public class EnumDAL : IEnumDAL
    {
        /// <summary>
        /// Only a source of connections is kept here; no connection or transaction outlives a
        /// single method call.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        public EnumDAL()
        { }

        public bool Insert(EnumModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column is bound by name from EnumModel, EnumID included, so the caller must
            // supply the key before inserting.
            strSql.Append("INSERT INTO tb_Enum (EnumID,EnumValue,EnumExplainEnglish,EnumExplainChinese,EnumGroup,EnumDescription) VALUES (@EnumID,@EnumValue,@EnumExplainEnglish,@EnumExplainChinese,@EnumGroup,@EnumDescription)");
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Execute(strSql.ToString(), model) > 0;
        }

        public bool Update(EnumModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // EnumID appears both in SET and in WHERE, so this can change only the other columns
            // of an existing row. A missing key returns false.
            strSql.Append("UPDATE tb_Enum SET EnumID=@EnumID,EnumValue=@EnumValue,EnumExplainEnglish=@EnumExplainEnglish,EnumExplainChinese=@EnumExplainChinese,EnumGroup=@EnumGroup,EnumDescription=@EnumDescription Where EnumID=@EnumID");
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Execute(strSql.ToString(), model) > 0;
        }

        public bool Delete(System.Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_Enum where EnumID=@id");
            // The key is bound as a string, which is compared against the EnumID column.
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Execute(strSql.ToString(), new { id = id.ToString() }) > 0;
        }

        public bool MultiDelete(string[] ids)
        {
            bool isSuc = false;
            string strSql = "delete from tb_Enum where EnumID=@id";

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int num = 0;
                    foreach (var id in ids)
                    {
                        num = num + conn.Execute(strSql, new { id = id }, trans);
                    }

                    // Success needs exactly one deleted row per id. For example, ids {a, b} where
                    // b is absent give num 1, so the delete of a is rolled back as well.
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

        public EnumModel GetModel(System.Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select EnumID,EnumValue,EnumExplainEnglish,EnumExplainChinese,EnumGroup,EnumDescription from tb_Enum ");
            strSql.Append(" where EnumID=@id");
            // Binds the Guid value directly and yields the default when nothing matches.
            using (IDbConnection conn = dbHelper.OpenConnection())
                return conn.Query<EnumModel>(strSql.ToString(), new { id = (System.Guid)id }).FirstOrDefault();
        }

        /// <summary>
        /// 分页列表
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public IEnumerable<EnumModel> PageList(EnumVM vm, ref int total)
        {
            // The order is fixed to EnumID ascending, and only the page position comes from vm.
            PPModel pageParm = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " EnumID ASC",
                TableName = "tb_Enum"
            };
            // The count comes back through the ref argument rather than through vm.
            return dbHelper.PageList<EnumModel>(pageParm, ref total);
        }

        public IEnumerable<EnumVM> PageList(EnumVM vm)
        {
            PPModel pageParm = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " EnumID ASC",
                TableName = "tb_Enum"
            };
            IEnumerable<EnumVM> lst = dbHelper.PageList<EnumVM>(pageParm);
            // vm.TotalNum is refreshed from pageParm after the call, because the count travels
            // back through that object.
            vm.TotalNum = pageParm.TotalNum;
            return lst;
        }
    }
}
