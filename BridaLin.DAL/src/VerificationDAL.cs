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
    /// 数据访问类:VerificationDAL
    /// </summary>
    public class VerificationDAL : IVerificationDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(VerificationModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_Verification (`ID`,`OperateType`,`BidsectionID`,`ExperterID`,`MachineIP`,`MachineName`,`MsgContent`,`Sender`,`SenderName`,`SendTime`,`PhoneNo`,`VerificationCode`) VALUES (@ID,@OperateType,@BidsectionID,@ExperterID,@MachineIP,@MachineName,@MsgContent,@Sender,@SenderName,@SendTime,@PhoneNo,@VerificationCode)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 查询数据（Select）
        /// </summary>
        public VerificationModel Select(VerificationModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_Verification WHERE (@ID IS NULL OR ID=@ID) AND (@BidsectionID IS NULL OR BidsectionID=@BidsectionID) AND (@ExperterID IS NULL OR ExperterID=@ExperterID) LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<VerificationModel>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 查询数据（SelectRecordList）
        /// </summary>
        public List<VerificationModel> SelectRecordList(VerificationModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_Verification WHERE (@ID IS NULL OR ID=@ID) AND (@BidsectionID IS NULL OR BidsectionID=@BidsectionID) AND (@ExperterID IS NULL OR ExperterID=@ExperterID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<VerificationModel>(strSql.ToString(), model).ToList();
            }
        }
    }
}
