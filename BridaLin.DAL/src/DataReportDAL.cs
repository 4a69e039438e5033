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
    /// 数据访问类:DataReportDAL
    /// </summary>
    public class DataReportDAL : IDataReportDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 删除数据（DeleteDataReport）
        /// </summary>
        public bool DeleteDataReport(DataReportVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM tb_DataReport WHERE ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 获取数据（GetDataReportData）
        /// </summary>
        public DataReportVM GetDataReportData(DataReportVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_DataReport WHERE (@ID IS NULL OR ID=@ID) AND (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) AND (@StepID IS NULL OR StepID=@StepID) AND (@EnterpriseID IS NULL OR EnterpriseID=@EnterpriseID) LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<DataReportVM>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetDataReportList）
        /// </summary>
        public List<DataReportVM> GetDataReportList(DataReportVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_DataReport WHERE (@ID IS NULL OR ID=@ID) AND (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) AND (@StepID IS NULL OR StepID=@StepID) AND (@EnterpriseID IS NULL OR EnterpriseID=@EnterpriseID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<DataReportVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetDataReportVM）
        /// </summary>
        public DataReportVM GetDataReportVM(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_DataReport WHERE ID=@id LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<DataReportVM>(strSql.ToString(), new { id }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(DataReportModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_DataReport (`ID`,`BidSectionID`,`StepID`,`FileName`,`Data`,`EnterpriseID`,`Creator`,`CreateTime`) VALUES (@ID,@BidSectionID,@StepID,@FileName,@Data,@EnterpriseID,@Creator,@CreateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（Update）
        /// </summary>
        public bool Update(DataReportModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_DataReport SET `BidSectionID`=@BidSectionID,`StepID`=@StepID,`FileName`=@FileName,`Data`=@Data,`EnterpriseID`=@EnterpriseID,`Creator`=@Creator,`CreateTime`=@CreateTime WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
