/*
 * Stores and reads tb_Deposit rows, keyed by DepositID, with Dapper over connections opened per
 * call from a per-instance DBHelper. Insert, Update and Delete report whether a row was affected.
 * MultiDelete commits its deletes only when every ID removed a row. GetModel returns the row for
 * one DepositID, or null if none exists.
 */
using System;
using System.Data;
using System.Text;
using Dapper;
using System.Linq;
using Maticsoft.DBUtility;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:Deposit
    /// </summary>
    public class DepositDAL : IDepositDAL
    {
        /// <summary>
        /// Every method opens a new connection through this helper.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        public DepositDAL()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(DepositModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Parameter names match DepositModel properties, and the key DepositID must be
            // supplied by the caller on the model.
            strSql.Append("INSERT INTO tb_Deposit (DepositID,BidSectionID,BidderName,PayAccount,PayDate,Money,IsBasic) VALUES (@DepositID,@BidSectionID,@BidderName,@PayAccount,@PayDate,@Money,@IsBasic)");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                int effectCount = conneciton.Execute(strSql.ToString(), model);
                return effectCount > 0 ? true : false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DepositModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // The row is matched by DepositID, and every column, including Money and IsBasic, is
            // overwritten from the model.
            strSql.Append("UPDATE tb_Deposit SET DepositID=@DepositID,BidSectionID=@BidSectionID,BidderName=@BidderName,PayAccount=@PayAccount,PayDate=@PayDate,Money=@Money,IsBasic=@IsBasic Where DepositID=@DepositID");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                int effectCount = conneciton.Execute(strSql.ToString(), model);
                return effectCount > 0 ? true : false;
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete tb_Deposit where DepositID=@id");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                // The Guid is bound as a string, while GetModel binds the Guid value itself.
                int effectCount = conneciton.Execute(strSql.ToString(),new {id=id.ToString() });
                return effectCount > 0 ? true : false;
            }
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string strSql = "delete tb_Deposit where DepositID=@id";

            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {                
                using (IDbTransaction transaction = conneciton.BeginTransaction())
                {
                    int count = 0;
                    foreach (var id in ids)
                    {
                        count+= conneciton.Execute(strSql, new { id = id }, transaction);                       
                    }
                    // The transaction commits only when the deleted-row count equals ids.Length. A
                    // repeated or missing id lowers the count and rolls every delete back, and an
                    // empty array returns true.
                    result = count == ids.Length ? true : false;
                    if (result == true)
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                    conneciton.Close();
                }
                return result;
            }
        }
        /// <summary>
        /// 获得数据实体模型
        /// </summary>
        public DepositModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select DepositID,BidSectionID,BidderName,PayAccount,PayDate,Money,IsBasic from tb_Deposit  where DepositID=@id");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                // Returns null when no deposit has this DepositID.
                return conneciton.Query<DepositModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
                
            }
        }
    }
}
