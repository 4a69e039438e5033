/*
 * Keeps SMS content templates in tb_PhoneMsgTemplate, each row tying a template id to an agency.
 * Each method runs one parameterized Dapper statement on a connection it opens and disposes
 * itself, so calls are independent of each other. Insert, Update and Delete return true when at
 * least one row was affected.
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
    public class PhoneMsgTemplateDAL : IPhoneMsgTemplateDAL
    {
        private readonly DBHelper dbHelper = new DBHelper();

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(PhoneMsgTemplateModel model)
        {
            var sql = new StringBuilder();
            sql.Append("insert into [tb_PhoneMsgTemplate](MsgTemplateID,AgencyID,MsgContentTemplate,AgencyName) values (@MsgTemplateID,@AgencyID,@MsgContentTemplate,@AgencyName)");

            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sql.ToString(), model) > 0;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(PhoneMsgTemplateModel model)
        {
            var sql = new StringBuilder();
            // MsgTemplateID appears only in the WHERE clause and is never changed; the other three
            // columns are written exactly as the model holds them.
            sql.Append("update [tb_PhoneMsgTemplate] set AgencyID=@AgencyID,MsgContentTemplate=@MsgContentTemplate,AgencyName=@AgencyName where msgtemplateid=@msgtemplateid");

            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sql.ToString(), model) > 0;
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string msgtemplateid)
        {
            var sql = new StringBuilder();
            sql.Append("delete from [tb_PhoneMsgTemplate]  where msgtemplateid =@msgtemplateid");
            using (var conn = dbHelper.OpenConnection())
            {
                // Returns false when no template has that id.
                return conn.Execute(sql.ToString(), new { msgtemplateid }) > 0;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public PhoneMsgTemplateModel GetModel(string AgencyID)
        {
            var sql = new StringBuilder();
            sql.Append("select * from [tb_PhoneMsgTemplate]  where agencyid =@agencyid");

            using (var conn = dbHelper.OpenConnection())
            {
                // Looks a template up by agency, not by template id; with no ORDER BY, an agency
                // holding several templates gets whichever row the server returns first, and null
                // when it has none.
                return conn.Query<PhoneMsgTemplateModel>(sql.ToString(), new { AgencyID }).FirstOrDefault();
            }
        }
        #endregion  BasicMethod

    }
}
