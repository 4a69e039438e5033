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
    /// 数据访问类:ExpertAuthDAL
    /// </summary>
    public class ExpertAuthDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 获取数据（GetExpertById）
        /// </summary>
        public ExperterModel GetExpertById(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_Experter WHERE ID=@id LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExperterModel>(strSql.ToString(), new { id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetExperterInfo）
        /// </summary>
        public List<ExperterModel> GetExperterInfo(ExperterModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_Experter WHERE (@ID IS NULL OR ID=@ID) AND (@LoginID IS NULL OR LoginID=@LoginID) AND (@Phone IS NULL OR Phone=@Phone) AND (@EnterpriseID IS NULL OR EnterpriseID=@EnterpriseID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExperterModel>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 增加数据（InsertExpertAccount）
        /// </summary>
        public bool InsertExpertAccount(ExperterModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_Experter (`ID`,`Name`,`Company`,`LoginID`,`Title`,`Major`,`Phone`,`EnterpriseID`,`Creator`,`CreateTime`,`Updator`,`UpdateTime`,`SynchronousID`,`IsOnline`,`CertNum`,`IDCardNum`,`ESignAccountId`,`HSTName`,`BankName`,`BankCard`,`BankPro`,`BankCity`) VALUES (@ID,@Name,@Company,@LoginID,@Title,@Major,@Phone,@EnterpriseID,@Creator,@CreateTime,@Updator,@UpdateTime,@SynchronousID,@IsOnline,@CertNum,@IDCardNum,@ESignAccountId,@HSTName,@BankName,@BankCard,@BankPro,@BankCity)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 增加数据（InsertLoginAccount）
        /// </summary>
        public bool InsertLoginAccount(LoginModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_login (`LoginId`,`UserCode`,`UserName`,`UserPWD`,`UserStatus`,`IsOnLine`,`EnterpriseID`,`UserType`,`CANumber`,`Remark`,`CompanyID`) VALUES (@LoginId,@UserCode,@UserName,@UserPWD,@UserStatus,@IsOnLine,@EnterpriseID,@UserType,@CANumber,@Remark,@CompanyID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateExpertAccount）
        /// </summary>
        public bool UpdateExpertAccount(ExperterModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_Experter SET `ESignAccountId`=@ESignAccountId WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
