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
    /// 数据访问类:ConformReportDAL
    /// </summary>
    public class ConformReportDAL : IConformReportDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 获取数据（GetConformReport）
        /// </summary>
        public ConformReportVM GetConformReport(ConformReportVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ConformReport WHERE (@ID IS NULL OR ID=@ID) AND (@FlagID IS NULL OR FlagID=@FlagID) AND (@SectionID IS NULL OR SectionID=@SectionID) AND (@AttRelaID IS NULL OR AttRelaID=@AttRelaID) LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ConformReportVM>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetNotPassList）
        /// </summary>
        public List<ConformReportVM> GetNotPassList(ConformReportVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ConformReport WHERE (@ID IS NULL OR ID=@ID) AND (@FlagID IS NULL OR FlagID=@FlagID) AND (@SectionID IS NULL OR SectionID=@SectionID) AND (@AttRelaID IS NULL OR AttRelaID=@AttRelaID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ConformReportVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetSectionList）
        /// </summary>
        public List<BidSectionVM> GetSectionList(string bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_bidsection WHERE BidSectionID=@bidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidSectionVM>(strSql.ToString(), new { bidSectionID }).ToList();
            }
        }

        /// <summary>
        /// 处理数据（OperateConformReport）
        /// </summary>
        public bool OperateConformReport(ConformReportVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ConformReport (`ID`,`FlagID`,`SectionID`,`FileName`,`Creator`,`CreateTime`,`Updator`,`UpdateTime`,`AttRelaID`) VALUES (@ID,@FlagID,@SectionID,@FileName,@Creator,@CreateTime,@Updator,@UpdateTime,@AttRelaID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
