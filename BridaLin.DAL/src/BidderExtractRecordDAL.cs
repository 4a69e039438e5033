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
    /// 数据访问类:BidderExtractRecordDAL
    /// </summary>
    public class BidderExtractRecordDAL : IBidderExtractRecordDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 获取数据（GetRecordList）
        /// </summary>
        public List<BidderExtractRecordVM> GetRecordList(BidderExtractRecordVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_BidderExtractRecord WHERE (@ID IS NULL OR ID=@ID) AND (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) AND (@StepID IS NULL OR StepID=@StepID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidderExtractRecordVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 增加数据（Insert）
        /// </summary>
        public bool Insert(BidderExtractRecordModel model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_BidderExtractRecord (`ID`,`BidSectionID`,`StepID`,`StepName`,`IsCurrent`,`Data`,`IP`,`Mac`,`Creator`,`CreateName`,`CreateTime`) VALUES (@ID,@BidSectionID,@StepID,@StepName,@IsCurrent,@Data,@IP,@Mac,@Creator,@CreateName,@CreateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
