/*
 * Reads and writes a bid section's evaluation workflow: node rows in tb_BidNodeControl, keyed by
 * BidSectionID and EvalNodeType, and their child rows in tb_BidNodeChildren, linked to a node
 * through ParentNodeID. Each method opens its own connection from dbHelper and disposes it before
 * returning, so calls share no connection or transaction. BatchInsert seeds a section's nodes and
 * their children in one transaction, and it first calls GetList to detect a section that already
 * has nodes. The remaining methods look up, test or update single rows, and DeleteByDynamicIDs
 * removes children by DynamicID in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.DB.Common.Utility;
using Dapper;
using System.Data;
using Maticsoft.DBUtility;

namespace BridaLin.DAL
{
    /// <summary>
    /// Dapper-based implementation of IBidNodeDAL whose only field is dbHelper, so calls on one
    /// instance do not depend on each other's results.
    /// </summary>
    public class BidNodeDAL: IBidNodeDAL
    {
        /// <summary>
        /// Used only as a connection source; every method opens a fresh connection through it
        /// inside a using block.
        /// </summary>
        DBHelper dbHelper = new DBHelper();
        /// <summary>
        /// Finds the child with the given ParentNodeID and NodeName. If several rows match, the one
        /// with the lowest NodeSortID is returned; if none match, the result is null.
        /// </summary>
        public BridaLin.ViewModel.BidNodeChildrenVM GetModel(BridaLin.ViewModel.BidNodeChildrenVM vm)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from tb_BidNodeChildren  where ParentNodeID=@id and NodeName = @name order by NodeSortID asc ");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BridaLin.ViewModel.BidNodeChildrenVM>(strSql.ToString(), new { id=vm.ParentNodeID,name = vm.NodeName}, transaction: null)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns all children of one control node in NodeSortID order. An unknown parentId yields
        /// an empty list rather than null.
        /// </summary>
        public List<BridaLin.ViewModel.BidNodeChildrenVM> GetBidNodeChildrenList(string parentId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from tb_BidNodeChildren where ParentNodeID=@id order by NodeSortID asc ");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidNodeChildrenVM>(strSql.ToString(), new { id = parentId }, transaction: null)
                    .ToList();
            }
        }

        /// <summary>
        /// 获取当前标段的【流程节点集】
        /// </summary>
        /// <param name="sectionID">标段ID</param>
        /// <returns>tb_BidNodeControl集</returns>
        public List<BridaLin.ViewModel.BidNodeControlVM> GetList(string sectionID)
        {
            StringBuilder strSql = new StringBuilder();
            // BatchInsert calls this method to decide whether a section is already seeded, so a
            // single row here makes BatchInsert skip its whole insert.
            strSql.Append("select * from tb_BidNodeControl where BidSectionID =@ID order by NodeSortID asc ");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BridaLin.ViewModel.BidNodeControlVM>(strSql.ToString(), new { ID=sectionID }, transaction: null)
                    .ToList();
            }
        }

        /// <summary>
        /// 获得tb_BidNodeControl实体
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public BridaLin.ViewModel.BidNodeControlVM GetBidNode(BridaLin.ViewModel.BidNodeControlVM vm)
        {
            StringBuilder strSql = new StringBuilder();
            // Ordering plus FirstOrDefault below picks the lowest NodeSortID when a section holds
            // several nodes of the same EvalNodeType.
            strSql.Append("select * from tb_BidNodeControl where BidSectionID =@ID and EvalNodeType = @Type order by NodeSortID asc ");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                BidNodeControlVM model = new BidNodeControlVM();
                model =conn.Query<BridaLin.ViewModel.BidNodeControlVM>(strSql.ToString(), new { ID = vm.BidSectionID, Type=vm.EvalNodeType }, transaction: null)
                    .FirstOrDefault();
                // Null when the section has no node of that type.
                return model;
            }
        }


        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool IsHaveNode(BridaLin.ViewModel.BidNodeControlVM vm)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BidSectionID from tb_BidNodeControl where BidSectionID =@ID and EvalNodeType = @Type ");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Materializes every matching row and counts them. The result is true when at
                // least one node of this EvalNodeType exists for the section.
                return conn.Query(strSql.ToString(), new { ID = vm.BidSectionID, Type = vm.EvalNodeType }, transaction: null).Count()> 0 ? true : false;
            }
        }

        /// <summary>
        /// 批量插入新增
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool BatchInsert(List<BridaLin.ViewModel.BidNodeControlVM> lst)
        {
            bool flag = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // A null or empty list counts as success, and nothing is written.
                if (lst == null || lst.Count == 0) return true;//为空则不用处理
                // The section ID is read from the first node only, so all nodes in lst are treated
                // as belonging to that section. If GetList finds any node for it, true is returned
                // without inserting, which makes repeated calls harmless.
                var n = GetList(lst.FirstOrDefault().BidSectionID);
                if (n != null && n.Count > 0)
                {
                    return true;//存在则不用处理
                }
                
                // Totals the child rows across all nodes, so the expected affected-row count is
                // lst.Count + count.
                int count = 0;
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    int i = 0;
                    foreach (var model in lst)
                    {
                        // CreateTime comes from the database's sysdate() at insert time, so
                        // model.CreateTime is never sent.
                        i += conn.Execute(@"INSERT INTO tb_BidNodeControl (ID,BidSectionID,NodeName,NodeSate,Creator,CreateTime,NodeChinese,EvalNodeType,NodeSortID) VALUES 
                            (@ID,@BidSectionID,@NodeName,@NodeSate,@Creator,sysdate(),@NodeChinese,@EvalNodeType,@NodeSortID);", new { model.ID, model.BidSectionID, model.NodeName, model.NodeSate, model.Creator, model.NodeChinese, model.EvalNodeType, model.NodeSortID }, transaction);

                        // NodeChildrenList must be non-null for each node. Children are inserted
                        // right after their parent, inside the same transaction.
                        foreach (var item in model.NodeChildrenList)
                        {
                            i += conn.Execute(@"INSERT INTO tb_BidNodeChildren (ID,ParentNodeID, NodeName,NodeSate, NodeChinese,BidSectionID,NodeSortID) VALUES 
                        (@ID,@ParentNodeID,@NodeName,@NodeSate,@NodeChinese,@BidSectionID,@NodeSortID);", new { item.ID, item.ParentNodeID, item.NodeName, item.NodeSate, item.NodeChinese, item.BidSectionID, item.NodeSortID }, transaction);
                            count++;
                        }
                    }
                    // Example: 3 nodes with 2 children each expect 3 + 6 = 9 affected rows. The
                    // batch commits only if the summed Execute results reach 9; otherwise every
                    // insert is rolled back and false is returned.
                    flag = i < lst.Count + count ? false : true;
                    if (flag)
                        transaction.Commit();
                    else
                        transaction.Rollback();
                }
                return flag;
            }
        }


        /// <summary>
        /// 开始节点时，修改该标段容器的状态
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool UpdateNode(BidNodeControlVM vm)
        {
            StringBuilder strSql = new StringBuilder();
            // Sets NodeSate on every node of the section that has the given EvalNodeType. The
            // method returns true when Execute reports at least one affected row.
            strSql.Append("UPDATE tb_BidNodeControl SET NodeSate=@NodeSate where BidSectionID =@ID and EvalNodeType = @Type");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), new { NodeSate = vm.NodeSate, ID = vm.BidSectionID, Type=vm.EvalNodeType }, transaction: null) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool Update(BridaLin.ViewModel.BidNodeChildrenVM vm)
        {
            StringBuilder strSql = new StringBuilder();
            // Matches a single child by ID and overwrites NodeChinese, NodeSate, Remark and
            // DynamicID together.
            strSql.Append("UPDATE tb_BidNodeChildren SET NodeChinese=@NodeChinese,NodeSate=@NodeSate,Remark=@Remark,DynamicID=@DynamicID Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // vm itself is the parameter object, so its properties of the same names fill the
                // placeholders.
                return conn.Execute(strSql.ToString(), vm, transaction: null) > 0 ? true : false;
            }
        }


        /// <summary>
        /// 获取NodeChildren
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public BridaLin.ViewModel.BidNodeChildrenVM GetNodeChildrenByID(BidNodeChildrenVM vm)
        {
            StringBuilder strSql = new StringBuilder();
            // Looks up a child by parent and DynamicID, preferring the lowest NodeSortID. The
            // result is null when no child matches.
            strSql.Append("select * from tb_BidNodeChildren where ParentNodeID=@id and DynamicID = @dynamicID  order by NodeSortID asc ");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BridaLin.ViewModel.BidNodeChildrenVM>(strSql.ToString(), new { id = vm.ParentNodeID,dynamicID = vm.DynamicID }, transaction: null)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// 根据唯一编号删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteByDynamicIDs(string[] ids)
        {
            bool flag = false;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_BidNodeChildren where DynamicID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    int i = 0;
                    // Runs the delete once per element of ids, all inside the one transaction.
                    foreach (string x in ids)
                        i += conn.Execute(strSql.ToString(), new { id = x }, transaction);
                    // Example: with two ids where one DynamicID matches no row, 1 < 2, so both
                    // deletes are rolled back and false is returned. An empty array gives 0 < 0,
                    // which is false, so flag is true and an empty commit follows.
                    flag = i < ids.Count() ? false : true;
                    if (flag)
                        transaction.Commit();
                    else
                        transaction.Rollback();
                    conn.Close();
                }
                return flag;
            }
        }
    }
}
