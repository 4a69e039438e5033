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
    /// 数据访问类:UserActionMsgDAL
    /// </summary>
    public class UserActionMsgDAL : IUserActionMsgDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 删除数据（Delete）
        /// </summary>
        public bool Delete(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM tb_UserActionMsg WHERE ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), new { id });
                return iResult > 0;
            }
        }

        /// <summary>
        /// 获取数据（GetModel）
        /// </summary>
        public UserActionMsgModel GetModel(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_UserActionMsg WHERE ID=@id LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<UserActionMsgModel>(strSql.ToString(), new { id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(UserActionMsgModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_UserActionMsg (`ID`,`UserName`,`UserCode`,`HostName`,`Mac`,`IntranetIpAddr`,`InternetIpAddr`,`CreateTime`,`Message`,`EnterpriseID`) VALUES (@ID,@UserName,@UserCode,@HostName,@Mac,@IntranetIpAddr,@InternetIpAddr,@CreateTime,@Message,@EnterpriseID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（Update）
        /// </summary>
        public bool Update(UserActionMsgModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_UserActionMsg SET `UserName`=@UserName,`UserCode`=@UserCode,`HostName`=@HostName,`Mac`=@Mac,`IntranetIpAddr`=@IntranetIpAddr,`InternetIpAddr`=@InternetIpAddr,`CreateTime`=@CreateTime,`Message`=@Message,`EnterpriseID`=@EnterpriseID WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
