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
    /// 数据访问类:BidContactInformationDAL
    /// </summary>
    public class BidContactInformationDAL : IBidContactInformationDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 删除数据（Delete）
        /// </summary>
        public bool Delete(BidContactInformationModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM tb_BidContactInformation WHERE ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 获取数据（GetModel）
        /// </summary>
        public BidContactInformationModel GetModel(BidContactInformationModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_BidContactInformation WHERE (@ID IS NULL OR ID=@ID) AND (@BidderID IS NULL OR BidderID=@BidderID) AND (@SectionSourceID IS NULL OR SectionSourceID=@SectionSourceID) LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidContactInformationModel>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetModelList）
        /// </summary>
        public List<BidContactInformationVM> GetModelList(BidContactInformationModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_BidContactInformation WHERE (@ID IS NULL OR ID=@ID) AND (@BidderID IS NULL OR BidderID=@BidderID) AND (@SectionSourceID IS NULL OR SectionSourceID=@SectionSourceID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidContactInformationVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(BidContactInformationModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_BidContactInformation (`ID`,`BidderID`,`SectionSourceID`,`AuditType`,`Name`,`ContactPhone`,`ContactPerson`,`CreateTime`,`Remark`,`UpdateTime`,`Updator`,`SortNumber`) VALUES (@ID,@BidderID,@SectionSourceID,@AuditType,@Name,@ContactPhone,@ContactPerson,@CreateTime,@Remark,@UpdateTime,@Updator,@SortNumber)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 批量删除数据（MultiDelete）
        /// </summary>
        public bool MultiDelete(List<BidContactInformationModel> list)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM tb_BidContactInformation WHERE ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 分页查询数据（PageList）
        /// </summary>
        public IEnumerable<BidContactInformationVM> PageList(BidContactInformationVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_BidContactInformation WHERE (@ID IS NULL OR ID=@ID) AND (@BidderID IS NULL OR BidderID=@BidderID) AND (@SectionSourceID IS NULL OR SectionSourceID=@SectionSourceID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidContactInformationVM>(strSql.ToString(), model);
            }
        }

        /// <summary>
        /// 更新数据（Update）
        /// </summary>
        public bool Update(BidContactInformationModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_BidContactInformation SET `BidderID`=@BidderID,`SectionSourceID`=@SectionSourceID,`AuditType`=@AuditType,`Name`=@Name,`ContactPhone`=@ContactPhone,`ContactPerson`=@ContactPerson,`CreateTime`=@CreateTime,`Remark`=@Remark,`UpdateTime`=@UpdateTime,`Updator`=@Updator,`SortNumber`=@SortNumber WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
