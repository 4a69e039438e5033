/*
 * Reads the expert records of one bid section from tb_ProcessExpert, through Dapper, using a
 * connection from an instance-owned DBHelper.
 */
using Dapper;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.DB.Utility;
using BridaLin.ViewModel;


namespace BridaLin.DAL
{
    public class ProcessDAL:IProcessDAL
    {
        private readonly Maticsoft.DBUtility.DBHelper dbHelper = new Maticsoft.DBUtility.DBHelper();
        /// <summary>
        /// Returns an empty list when the section has no rows.
        /// </summary>
        public List<ProcessExpertVM> GetProcessExpertModel(string BidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from tb_ProcessExpert where BidSectionID=@BidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ProcessExpertVM>(strSql.ToString(), new { BidSectionID = BidSectionID }).ToList();
            }
        }
    }
}
