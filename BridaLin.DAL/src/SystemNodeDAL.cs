/*
 * Manages workflow nodes in tb_systemnode, which either belong to a bid section or, with no
 * section, act as template nodes joined to tb_systemnodetemplate by SysTemplateID. It covers
 * single and batch inserts and updates, lookups by ID, section, level, node type and audit type,
 * and deletes by ID, section or step. The SQL is MySQL (temporary tables, NOW(), backtick
 * identifiers). Every method opens its own connection from the shared DBHelper; the batch methods
 * run their statements in one transaction on that connection, and the section delete removes
 * step-related rows in several dependent tables in one script.
 */
using BridaLin.QueryDTO;
using Maticsoft.DBUtility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.IDAL;
using BridaLin.DB.Common.Utility;
using Dapper;




namespace BridaLin.DAL
{
    public class SystemNodeDAL : ISystemNodeDAL
    {
        /// <summary>
        /// Shared by all methods only as a connection factory; each call opens and disposes its own
        /// connection.
        /// </summary>
        readonly DBHelper dbHelper = new DBHelper();

        #region 考评模板

        /// <summary>
        /// 添加Node
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool Insert(SystemNodeVM vm)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO TB_SystemNode(ID,SysTemplateID,ParentID,BidSectionID,SysNodeName,NodeType,Level,SysNodeState,Pre_ID,Pre_Name,Remark,StepID,Creator,CreateTime,SortNum) \r\n                            VALUES (@ID,@SysTemplateID,@ParentID,@BidSectionID,@SysNodeName,@NodeType,@Level,@SysNodeState,@Pre_ID,@Pre_Name,@Remark,@StepID,@Creator,@CreateTime,@SortNum) ");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Each @name is bound from the SystemNodeVM property of the same name; true when a
                // row was inserted.
                int num = conn.Execute(sql.ToString(), vm) > 0 ? 1 : 0;
                return num != 0;
            }
        }

        /// <summary>
        /// 添加Node(批量插入)
        /// </summary>
        /// <param name="lstVM"></param>
        /// <returns></returns>
        public bool Insert(List<SystemNodeVM> lstVM)
        {
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                bool b = true;
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        // All inserts share one connection and transaction, so an exception on any
                        // row rolls back every earlier insert in the list.
                        foreach (SystemNodeVM item in lstVM)
                        {
                            StringBuilder sql = new StringBuilder();
                            sql.Append("INSERT INTO TB_SystemNode(ID,SysTemplateID,ParentID,BidSectionID,SysNodeName,NodeType,Level,SysNodeState,Pre_ID,Pre_Name,Remark,StepID,Creator,CreateTime,SortNum) \r\n                            VALUES (@ID,@SysTemplateID,@ParentID,@BidSectionID,@SysNodeName,@NodeType,@Level,@SysNodeState,@Pre_ID,@Pre_Name,@Remark,@StepID,@Creator,@CreateTime,@SortNum) ");

                            // Once one insert reports zero rows, b stays false for the rest of the
                            // loop; the transaction is still committed below, so the rows that did
                            // insert are kept while the caller receives false.
                            b = conn.Execute(sql.ToString(), item, trans) > 0 ? b : false;
                        }
                        // Reached only when no insert threw; an empty list commits nothing and
                        // returns true.
                        trans.Commit();
                        return b;
                    }
                    catch (System.Exception)
                    {
                        // Any exception from an insert or the commit lands here, undoes the whole
                        // batch and is reported as false rather than rethrown.
                        trans.Rollback();
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 开标
        /// </summary>
        /// <param name="bidSectionID"></param>
        /// <returns></returns>
        public bool OpenBidEvalState(string bidSectionID)
        {
            StringBuilder sql = new StringBuilder();
            // Writes tb_bidsection rather than the node table: it sets EvalState to 1 for the
            // section; false when the section ID matches no row.
            sql.Append("update tb_bidsection set EvalState=1  where BidSectionID=@bidID");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int num = conn.Execute(sql.ToString(), new { bidID = bidSectionID }) > 0 ? 1 : 0;
                return num != 0;
            }
        }

        /// <summary>
        /// 更新Node
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool Update(SystemNodeVM vm)
        {
            StringBuilder sql = new StringBuilder();
            // Creator and CreateTime are left out of the SET list, so an update keeps the original
            // author and creation time.
            sql.Append("update TB_SystemNode set SysTemplateID=@SysTemplateID,ParentID=@ParentID,BidSectionID=@BidSectionID,SysNodeName=@SysNodeName,NodeType=@NodeType,Level=@Level,SysNodeState=@SysNodeState,Pre_ID=@Pre_ID,\r\n            Pre_Name=@Pre_Name,Remark=@Remark,StepID=@StepID,SortNum=@SortNum where ID = @ID");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int num = conn.Execute(sql.ToString(), vm) > 0 ? 1 : 0;
                return num != 0;
            }
        }

        /// <summary>
        /// 批量修改
        /// </summary>
        /// <param name="lstNodes"></param>
        /// <returns></returns>
        public bool UpdateList(List<SystemNodeVM> lstNodes)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update TB_SystemNode set SysTemplateID=@SysTemplateID,ParentID=@ParentID,BidSectionID=@BidSectionID,SysNodeName=@SysNodeName,NodeType=@NodeType,Level=@Level,SysNodeState=@SysNodeState,Pre_ID=@Pre_ID,\r\n            Pre_Name=@Pre_Name,Remark=@Remark,StepID=@StepID,SortNum=@SortNum where ID = @ID");
            bool b = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // One transaction for the whole list so that a partial update can be undone.
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int num = 0;
                    foreach (var item in lstNodes)
                    {
                        num += conn.Execute(sql.ToString(), item, trans);
                    }
                    // Commits only when the affected rows add up to the list size; for three nodes
                    // where one ID no longer exists, num is 2 and all three updates roll back. An
                    // empty list commits and returns true.
                    b = (num == lstNodes.Count) ? true : false;
                    if (b)
                        trans.Commit();
                    else
                        trans.Rollback();
                    conn.Close();
                }
                return b;
            }
        }

        /// <summary>
        /// 删除Node
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool Delete(string ID)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("delete from TB_SystemNode where ID = @ID ");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // True when a node with this ID was removed; child nodes that reference it through
                // ParentID are not touched by this statement.
                int num = conn.Execute(sql.ToString(), new { ID = ID }) > 0 ? 1 : 0;
                return num != 0;
            }
        }

        /// <summary>
        /// 修改排序
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool UpdateSortNum(SystemNodeVM vm)
        {
            StringBuilder sql = new StringBuilder();
            // Touches only SortNum and SysNodeName; an anonymous object limits the bound values to
            // exactly these three fields.
            sql.Append("update TB_SystemNode set SortNum=@SortNum,SysNodeName=@SysNodeName where ID = @ID ");

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int num = conn.Execute(sql.ToString(), new { ID = vm.ID, SortNum = vm.SortNum, SysNodeName = vm.SysNodeName }) > 0 ? 1 : 0;
                return num != 0;
            }
        }

        /// <summary>
        /// 根据ID获取SystemNode
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public SystemNodeVM GetSystemNodeVM(string ID)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select * from  TB_SystemNode Where ID=@ID  order by SortNum");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // ID selects at most one row in practice, so the ordering has no effect here; null
                // is returned when the ID is unknown.
                var model = conn.Query<SystemNodeVM>(sql.ToString(), new { ID = ID }).FirstOrDefault();
                return model;
            }
        }

        //获取模板
        public SystemNodeTemplateVM GetSystemNodeTemplate(string ID)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select * from TB_SystemNodeTemplate Where nodeTemplateID=@ID ");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Looks the template up by its nodeTemplateID column, which is the column nodes
                // reference through SysTemplateID; null when absent.
                var model = conn.Query<SystemNodeTemplateVM>(sql.ToString(), new { ID = ID }).FirstOrDefault();
                return model;
            }
        }

        /// <summary>
        /// 根据标段ID获取SystemNode
        /// </summary>
        /// <param name="BidSectionID"></param>
        /// <returns></returns>
        public List<SystemNodeVM> GetNodeListByBidSection(string BidSectionID)
        {
            StringBuilder sql = new StringBuilder();
            // All nodes of the section, grouped by NodeType and then ordered by SortNum within
            // each type; empty list when the section has none.
            sql.Append("select * from  TB_SystemNode Where BidSectionID=@ID order by NodeType, SortNum");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var model = conn.Query<SystemNodeVM>(sql.ToString(), new { ID = BidSectionID }).ToList();
                return model;
            }
        }

        /// <summary>
        /// 根据模板获取SystemNode
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<SystemNodeVM> GetNodeListByTemplate(SystemNodeTemplateVM vm)
        {
            // When the view model carries no enterprise ID, a fixed enterprise ID is used instead,
            // so the query always filters by some enterprise.
            string enterpriseID = string.IsNullOrEmpty(vm.EnterpriseID) ? "2e858978-a7c0-4d99-a602-967a31fb4828" : vm.EnterpriseID;

            StringBuilder sql = new StringBuilder();
            // 按企业准备模板
            sql.Append("select a.*,b.AuditType,b.AuditName,b.EnterpriseID from tb_systemnode a INNER JOIN tb_systemnodetemplate b on a.SysTemplateID = b.NodeTemplateID where b.EnterpriseID=@ID and a.BidSectionID is NULL and b.AuditType=@type and b.BusinessType=@businessType order by a.SortNum");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var model = conn.Query<SystemNodeVM>(sql.ToString(), new { ID = enterpriseID, type = vm.AuditType, businessType = vm.BusinessType }).ToList();
                return model;
            }
        }

        /// <summary>
        /// 根据标段ID和层级获取SystemNode 
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<SystemNodeVM> GetNodeListByLevel(SystemNodeVM vm)
        {
            StringBuilder sql = new StringBuilder();
            // The inner join drops any node whose SysTemplateID has no template row, so such nodes
            // never appear even if their section and level match.
            sql.Append("select a.*,b.AuditType,b.AuditName,b.EnterpriseID from tb_systemnode a INNER JOIN tb_systemnodetemplate b on a.SysTemplateID = b.NodeTemplateID where a.BidSectionID=@ID and a.Level=@Level order by a.SortNum");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var model = conn.Query<SystemNodeVM>(sql.ToString(), new { ID = vm.BidSectionID, Level = vm.Level }).ToList();
                return model;
            }
        }

        /// <summary>
        /// 根据审批类型获取
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<SystemNodeVM> GetNodeListByIDAndType(SystemNodeVM vm)
        {
            StringBuilder sql = new StringBuilder();
            // Section nodes filtered by the template's enterprise and audit type, so vm must carry
            // BidSectionID, EnterpriseID and AuditType; ordered as in the section listing.
            sql.Append("select a.*,b.AuditType,b.AuditName,b.EnterpriseID from tb_systemnode a INNER JOIN tb_systemnodetemplate b on a.SysTemplateID = b.NodeTemplateID where a.BidSectionID=@ID and b.EnterpriseID=@EnterpriseID and b.AuditType=@type order by a.NodeType, a.SortNum");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var model = conn.Query<SystemNodeVM>(sql.ToString(), new { ID = vm.BidSectionID, EnterpriseID = vm.EnterpriseID, type = vm.AuditType }).ToList();
                return model;
            }
        }

        /// <summary>
        /// 根据标段和类型获取一个
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public SystemNodeVM GetNodeByBidIDAndType(SystemNodeVM vm)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select a.* from tb_systemnode a where a.BidSectionID=@BidSectionID and NodeType=@NodeType order by a.NodeType, a.SortNum");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // When several nodes share the section and type, the one with the lowest SortNum
                // is returned; null when none match.
                SystemNodeVM model = conn.Query<SystemNodeVM>(sql.ToString(), new { BidSectionID = vm.BidSectionID, NodeType = vm.NodeType }).FirstOrDefault();
                return model;
            }
        }

        /// <summary>
        /// 根据标段ID删除相关评审,事务
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteByBidsectionID(string ID)
        {
            #region 删除语句组装
            StringBuilder sql = new StringBuilder();
            // The StepIDs are copied into a temporary table first because the last statement
            // deletes the very node rows they come from. Child rows go before their parents:
            // deviation configs are removed through their conform items before those items, and
            // tb_evalstep after the tables that point at it by StepID. The table is dropped at the
            // start in case an earlier run on this connection left one behind.
            sql.Append("DROP TEMPORARY TABLE  if EXISTS tmp_table;\r\n                            CREATE TEMPORARY TABLE tmp_table SELECT StepID from tb_systemnode where BidSectionID=@ID and StepID is not NULL ;\r\n                            delete from tb_EvalPriority where StepID in (SELECT StepID from tmp_table );\r\n                            delete from tb_DeviationConfig where ConformItemID in (SELECT ID from tb_EvalConformItem WHERE StepID in (SELECT StepID from tmp_table));\r\n                            Delete from tb_EvalConformItem where StepID in (SELECT StepID from tmp_table );\r\n                            delete from tb_TechnologyItem where StepID in (SELECT StepID from tmp_table );\r\n                            delete from tb_evalpriceconfig where StepID in (SELECT StepID from tmp_table );\r\n                            delete from tb_evalstep where  StepID in (SELECT StepID from tmp_table ); \r\n                            DROP TEMPORARY TABLE  if EXISTS tmp_table;\r\n                            DELETE from tb_systemnode where BidSectionID=@ID ;");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The whole script runs as one command without a transaction; true when the
                // affected-row count reported for it is above zero.
                int num = conn.Execute(sql.ToString(), new { ID = ID }) > 0 ? 1 : 0;
                return num != 0;
            }
        }

        /// <summary>
        /// 删除评审下的Node
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteByStepID(string ID)
        {
            #region 删除语句组装
            StringBuilder sql = new StringBuilder();
            // Removes every node of the step, not just one; false when the step has no nodes.
            sql.Append("DELETE from tb_systemnode where StepID=@ID");
            #endregion
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int num = conn.Execute(sql.ToString(), new { ID = ID }) > 0 ? 1 : 0;
                return num != 0;
            }
        }

        /// <summary>
        /// 批量删除Node
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool MultDeleteByStepID(List<string> lst)
        {            
            StringBuilder sql = new StringBuilder();
            sql.Append("DELETE from tb_systemnode where StepID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                bool b = true;
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        int num = 0;
                        foreach (string item in lst)
                        {
                            // Each step ID is passed through ConvertCollection.Filter before
                            // binding, and all deletes share the transaction.
                            num += conn.Execute(sql.ToString(), new { ID = ConvertCollection.Filter(item) }, trans);
                        }                        
                        // Unlike the other batch methods, this commits when at least one node was
                        // deleted across all steps; for steps A and B where only A has nodes, A's
                        // nodes are removed and true is returned. Zero deletions roll back and
                        // return false, as does an empty list.
                        b = num > 0 ? true : false;
                        if (b)
                            trans.Commit();
                        else
                            trans.Rollback();
                        return b;
                    }
                    catch (System.Exception)
                    {
                        // An exception undoes any deletes already made in the batch and is
                        // reported as false.
                        trans.Rollback();
                        return false;
                    }
                }
            }
            
        }

        /// <summary>
        /// 根据标段ID，节点名称，节点类型，层级获取Node
        /// </summary>
        /// <returns></returns>
        public SystemNodeVM GetNodeByBidIdNodeTypeAndLevel(SystemNodeVM node)
        {
            const string sql = @"SELECT * FROM tb_systemnode WHERE BidSectionID=@id AND SysNodeName = @name And NodeType=@type and Level=@level";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // All four of section, name, type and level must match; the first matching node is
                // returned, or null.
                var model = conn.Query<SystemNodeVM>(sql.ToString(), new { id = node.BidSectionID, name = node.SysNodeName, type = node.NodeType,level=node.Level }).FirstOrDefault();
                return model;
            }
        }
        #endregion

        /// <summary>
        /// 增加数据（AddBidEvalAgainSystemNodes）
        /// </summary>
        public bool AddBidEvalAgainSystemNodes(SystemNodeVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Only these eleven columns are written, so NodeType, Level, SysNodeState and SortNum
            // receive the table's defaults rather than values from the model.
            strSql.Append("INSERT INTO tb_systemnode (`ID`,`ParentID`,`SysTemplateID`,`BidSectionID`,`SysNodeName`,`Pre_ID`,`Pre_Name`,`StepID`,`Remark`,`Creator`,`CreateTime`) VALUES (@ID,@ParentID,@SysTemplateID,@BidSectionID,@SysNodeName,@Pre_ID,@Pre_Name,@StepID,@Remark,@Creator,@CreateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 获取数据（GetSystemNodeList）
        /// </summary>
        public List<SystemNodeVM> GetSystemNodeList(BidSectionVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Collects nodes from every bid section that shares the given SectionSourceID and
            // AuditType; both values are bound from the BidSectionVM properties of the same names.
            strSql.Append("SELECT a.* FROM tb_systemnode a INNER JOIN tb_bidsection b on b.BidSectionID=a.BidSectionID WHERE b.SectionSourceID=@SectionSourceID and b.AuditType=@AuditType");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<SystemNodeVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 设置数据（SetNodeDefaultstate）
        /// </summary>
        public bool SetNodeDefaultstate(string bidsectionID)
        {
            StringBuilder strSql = new StringBuilder();
            // Despite the method name, the only column changed is UpdateTime, set to the database
            // server's current time for every node of the section; true when any node was updated.
            strSql.Append("UPDATE tb_systemnode SET UpdateTime=NOW() WHERE BidsectionID=@bidsectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), new { bidsectionID });
                return iResult > 0;
            }
        }
    }
}
