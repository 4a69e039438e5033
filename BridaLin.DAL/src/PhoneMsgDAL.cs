/*
 * Stores, changes, removes and looks up SMS message rows in tb_PhoneMsg through Dapper. Each
 * method builds one parameterized SQL statement, then opens its own connection from the DBHelper
 * field and disposes it when the call ends, so calls share no connection or transaction and need
 * no set order. Write methods report success as at least one affected row.
 */
using System.Text;
using BridaLin.Model;
using Maticsoft.DBUtility;
using Dapper;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using System.Linq;
using BridaLin.Log.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.DAL
{
    public class PhoneMsgDAL : IPhoneMsgDAL
    {
        private readonly DBHelper dbHelper = new DBHelper();

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(PhoneMsgModel model)
        {
            var sql = new StringBuilder();
            // CreateTime is not bound from the model: getdate() stamps it with the database
            // server's clock at insert time, so any CreateTime set on the model is ignored.
            sql.Append("insert into [tb_PhoneMsg](PhoneMsgID,MsgTemplateID,ProjectId,ProjectName,SendCompanyId,ModuleCode,MsgContent,PhoneNo,CompanyId,BidSectionID,Creator, CreateTime) values (@PhoneMsgID,@MsgTemplateID,@ProjectId,@ProjectName,@SendCompanyId,@ModuleCode,@MsgContent,@PhoneNo,@CompanyId,@BidSectionID,@Creator, getdate())");

            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sql.ToString(), model) > 0;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(PhoneMsgModel model)
        {
            var sql = new StringBuilder();
            // Only these columns change, so BidSectionID, Creator and CreateTime keep their
            // inserted values; the row is picked by the PhoneMsgID carried in the model.
            sql.Append("update [tb_PhoneMsg] set MsgTemplateID=@MsgTemplateID,ProjectId=@ProjectId,ProjectName=@ProjectName,SendCompanyId=@SendCompanyId,ModuleCode=@ModuleCode,MsgContent=@MsgContent,PhoneNo=@PhoneNo,CompanyId=@CompanyId where phonemsgid=@phonemsgid");

            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sql.ToString(), model) > 0;
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string phonemsgid)
        {
            var sql = new StringBuilder();
            sql.Append("delete from [tb_PhoneMsg]  where phonemsgid =@phonemsgid");
            using (var conn = dbHelper.OpenConnection())
            {
                // Returns false when no row has that id, for example one already deleted.
                return conn.Execute(sql.ToString(), new { phonemsgid }) > 0;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public PhoneMsgModel GetModel(string phoneno, string bidsectionid)
        {
            var sql = new StringBuilder();
            sql.Append("select * from [tb_PhoneMsg]  where phoneno =@phoneno and bidsectionid =@bidsectionid");

            using (var conn = dbHelper.OpenConnection())
            {
                // With no ORDER BY, a phone number holding several rows for one bid section yields
                // whichever row the server returns first; null when none match.
                return conn.Query<PhoneMsgModel>(sql.ToString(), new { phoneno, bidsectionid }).FirstOrDefault();
            }
        }
        #endregion  BasicMethod

    }
}
