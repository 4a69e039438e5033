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
    /// 数据访问类:ExpertOpinionDAL
    /// </summary>
    public class ExpertOpinionDAL : IExpertOpinionDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 获取数据（GetExpertOpinionList）
        /// </summary>
        public List<ExpertOpinionVM> GetExpertOpinionList(List<Guid> bidSectionlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ExpertOpinion WHERE BidSectionlistID IN @bidSectionlist");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExpertOpinionVM>(strSql.ToString(), new { bidSectionlist }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetOpinionVM）
        /// </summary>
        public ExpertOpinionVM GetOpinionVM(ExpertOpinionVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ExpertOpinion WHERE (@ID IS NULL OR ID=@ID) AND (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) AND (@ExperterID IS NULL OR ExperterID=@ExperterID) LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExpertOpinionVM>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(ExpertOpinionModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ExpertOpinion (`ID`,`BidSectionID`,`BidSectionName`,`ExperterID`,`ExperterName`,`Message`,`IP`,`Mac`,`Creator`,`CreateTime`,`UpdateTime`) VALUES (@ID,@BidSectionID,@BidSectionName,@ExperterID,@ExperterName,@Message,@IP,@Mac,@Creator,@CreateTime,@UpdateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（Update）
        /// </summary>
        public bool Update(ExpertOpinionModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_ExpertOpinion SET `BidSectionID`=@BidSectionID,`BidSectionName`=@BidSectionName,`ExperterID`=@ExperterID,`ExperterName`=@ExperterName,`Message`=@Message,`IP`=@IP,`Mac`=@Mac,`Creator`=@Creator,`CreateTime`=@CreateTime,`UpdateTime`=@UpdateTime WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
