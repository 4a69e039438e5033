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
    /// 数据访问类:QuestionnaireDAL
    /// </summary>
    public class QuestionnaireDAL : IQuestionnaireDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(QuestionnaireModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_Questionnaire (`id`,`bidder_id`,`bidder_name`,`ip`,`mac`,`question`,`improvement`,`create_time`,`remark`) VALUES (@id,@bidder_id,@bidder_name,@ip,@mac,@question,@improvement,@create_time,@remark)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 判断数据（IsBidderInsert）
        /// </summary>
        public bool IsBidderInsert(string bidderID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(1) FROM tb_Questionnaire WHERE BidderID=@bidderID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.ExecuteScalar<int>(strSql.ToString(), new { bidderID }) > 0;
            }
        }
    }
}
