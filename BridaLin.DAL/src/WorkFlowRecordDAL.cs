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
    /// 数据访问类:WorkFlowRecordDAL
    /// </summary>
    public class WorkFlowRecordDAL : IWorkFlowRecordDAL
    {
        /// <summary>
        /// 数据库帮助类
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 删除数据（DeleteWorkFlowByGroupId）
        /// </summary>
        public bool DeleteWorkFlowByGroupId(Guid groupID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("DELETE FROM tb_WorkFlowRecord WHERE GroupID=@groupID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), new { groupID });
                return iResult > 0;
            }
        }

        /// <summary>
        /// 获取数据（GetExpertPageList）
        /// </summary>
        public List<BidSectionExport> GetExpertPageList(WorkFlowRecordVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_bidsection WHERE (@BidSectionID IS NULL OR BidSectionID=@BidSectionID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidSectionExport>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetNotificationList）
        /// </summary>
        public List<BidSectionExport> GetNotificationList(string expertID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_bidsection");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidSectionExport>(strSql.ToString(), null).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetWorkFlowRecordComplete）
        /// </summary>
        public List<WorkFlowRecordVM> GetWorkFlowRecordComplete(string bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_WorkFlowRecord WHERE BidSectionID=@bidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<WorkFlowRecordVM>(strSql.ToString(), new { bidSectionID }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetWorkFlowRecordListByGroupId）
        /// </summary>
        public List<WorkFlowRecordVM> GetWorkFlowRecordListByGroupId(string groupID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_WorkFlowRecord WHERE GroupID=@groupID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<WorkFlowRecordVM>(strSql.ToString(), new { groupID }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetWorkFlowRecordListByGroupIds）
        /// </summary>
        public List<WorkFlowRecordVM> GetWorkFlowRecordListByGroupIds(List<Guid> groupIdList)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_WorkFlowRecord WHERE GroupID IN @groupIdList");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<WorkFlowRecordVM>(strSql.ToString(), new { groupIdList }).ToList();
            }
        }

        /// <summary>
        /// 增加数据（InsertWorkFlow）
        /// </summary>
        public bool InsertWorkFlow(WorkFlowRecordVM model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_WorkFlowRecord (`ID`,`BidSectionID`,`StepID`,`StepName`,`BidderID`,`BidderName`,`ItemID`,`ItemName`,`GroupID`,`ApplyID`,`ApplyName`,`ApplyRole`,`ApplyRoleName`,`ApplyTime`,`ApplyReason`,`AuditUserID`,`AuditUserName`,`AuditTime`,`AuditDescription`,`AuditStatus`,`SortNum`,`IsCurrent`) VALUES (@ID,@BidSectionID,@StepID,@StepName,@BidderID,@BidderName,@ItemID,@ItemName,@GroupID,@ApplyID,@ApplyName,@ApplyRole,@ApplyRoleName,@ApplyTime,@ApplyReason,@AuditUserID,@AuditUserName,@AuditTime,@AuditDescription,@AuditStatus,@SortNum,@IsCurrent)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
