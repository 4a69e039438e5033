using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using Dapper;
using Maticsoft.DBUtility;

namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:ContactManageDAL
    /// </summary>
    public class ContactManageDAL : IContactManageDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 获取数据（GetModel）
        /// </summary>
        public ContactManageModel GetModel(object phoneNo, object bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ContactManage LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ContactManageModel>(strSql.ToString(), phoneNo).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetModels）
        /// </summary>
        public List<ContactManageModel> GetModels(string bidsectionid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ContactManage WHERE Bidsectionid=@bidsectionid");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ContactManageModel>(strSql.ToString(), new { bidsectionid }).ToList();
            }
        }

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(ContactManageModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ContactManage (`ID`,`BidsectionID`,`MachineIP`,`MachineName`,`UserId`,`EnterpriseID`,`FromUserName`,`ToUserName`,`TelePhone`,`CreateTime`) VALUES (@ID,@BidsectionID,@MachineIP,@MachineName,@UserId,@EnterpriseID,@FromUserName,@ToUserName,@TelePhone,@CreateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
