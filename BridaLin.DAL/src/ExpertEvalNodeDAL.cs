/*
 * Keeps tb_ExpertEvalNode rows that tie an ExperterID to an EvalNodeID within a bid section, each
 * with an EvalState. Alongside single-row CRUD it offers batch writes (MultiDelete, UpdateList,
 * InsertAll) that run in one transaction and commit only when the summed affected count equals the
 * number of items. Lookups go by node, by expert and section, by section, or by node sort order,
 * some joined to tb_experter. UpdateExpertNodeState reads tb_evalnode to choose rows to move to
 * EvalState 2 and, for StepType 1 rows, first calls EvalNodeDAL.InsertDefaultMeetValue. Each
 * database method opens its own connection and disposes it before returning.
 */
using System.Data;
using BridaLin.QueryDTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Maticsoft.DBUtility;
using Dapper;
using BridaLin.IDAL;
using BridaLin.Log.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;
namespace BridaLin.DAL
{
    /// <summary>
    /// 评标节点表数据层
    /// </summary>
    public class ExpertEvalNodeDAL : IDAL.IExpertEvalNodeDAL
    {
        #region CURD
        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        readonly DBHelper dbHelper = new DBHelper();
         public bool Insert(Model.ExpertEvalNodeModel model)
        {
            var strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ExpertEvalNode (ID,ExperterID,EvalState,BidSectionID,EvalNodeID,Creator,CreatTime,Updator,UpdateTime) VALUES (@ID,@ExperterID,@EvalState,@BidSectionID,@EvalNodeID,@Creator,@CreatTime,@Updator,@UpdateTime)");
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                var value = GetConnection.Execute(strSql.ToString(), model);
                var result = value > 0 ? true : false;
                return result;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(Model.ExpertEvalNodeModel model)
        {
            var strSql = new StringBuilder();
            // ID is written back to itself because the same @ID selects the row, so the key cannot
            // change here; a model whose ID has no row returns false.
            strSql.Append("UPDATE tb_ExpertEvalNode SET ID=@ID,ExperterID=@ExperterID,EvalState=@EvalState,BidSectionID=@BidSectionID,EvalNodeID=@EvalNodeID,Creator=@Creator,CreatTime=@CreatTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                var value = GetConnection.Execute(strSql.ToString(), model);
                var result = value > 0 ? true : false;
                return result;
            }
        }
        /// <summary>
        /// 根据model主键删除一条数据-不推荐使用，因为参数太多的话不利于模块的复用扩展
        /// </summary>
        /// <returns></returns>
        public bool Delete(Guid id)
        {
            var strSql = new StringBuilder();
            strSql.Append("delete from tb_ExpertEvalNode where ID=@id");
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                // The Guid is bound as its string form, while GetModel binds the Guid value
                // itself.
                var value = GetConnection.Execute(strSql.ToString(), new { id = id.ToString() });
                var result = value > 0 ? true : false;
                return result;
            }
        }

        /// <summary>
        /// 根据model主键删除多条数据-不推荐使用，因为参数太多的话不利于模块的复用扩展
        /// </summary>
        /// <returns></returns>
        public bool MultiDelete(string[] ids)
        {
            var result = false;
            var strSql = "delete from tb_ExpertEvalNode where ID=@ID";
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                using (var trans = GetConnection.BeginTransaction())
                {
                    var value = 0;
                    // One transaction covers the whole array: ids {x, y} with y absent sums to 1,
                    // not 2, so x's delete is rolled back and false returned; an empty array gives
                    // 0 == 0, commits and returns true.
                    foreach (var id in ids)
                        value +=  GetConnection.Execute(strSql, new { ID = id }, trans);
                    result = (value == ids.Length) ? true : false; //之所以这样写是保险，因为智能删除框架的批量删除只支持一个表中的某个条件为主键的数据
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                    GetConnection.Close();
                }
                return result;
            }
        }

        /// <summary>
        /// 批量更新数据
        /// </summary>
        /// <param name="lstmodel"></param>
        /// <returns></returns>
        public bool UpdateList(List<Model.ExpertEvalNodeModel> lstmodel)
        {
            var strSql = new StringBuilder();
            strSql.Append("UPDATE tb_ExpertEvalNode SET ID=@ID,ExperterID=@ExperterID,EvalState=@EvalState,BidSectionID=@BidSectionID,EvalNodeID=@EvalNodeID,Creator=@Creator,CreatTime=@CreatTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");
            var result = false;
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                using (var trans = GetConnection.BeginTransaction())
                {
                    int value = 0;
                    // Each model is updated by its own ID inside the shared transaction. A list of
                    // 3 where one ID has no row sums to 2, so all three updates are rolled back
                    // and false returned. A null list throws at the foreach before any update, and
                    // an empty list commits and returns true.
                    foreach (Model.ExpertEvalNodeModel model in lstmodel)
                        value += GetConnection.Execute(strSql.ToString(), model, trans);
                    result = value == lstmodel.Count ? true : false;
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                    GetConnection.Close();
                }
                return result;
            }
        }

        /// <summary>
        /// 查询一条数据
        /// </summary>
        /// <param name="id">主键ID</param>
        public Model.ExpertEvalNodeModel GetModel(Guid id)
        {
            var strSql = new StringBuilder();
            strSql.Append("select ID,ExperterID,EvalState,BidSectionID,EvalNodeID,Creator,CreatTime,Updator,UpdateTime from tb_ExpertEvalNode  where ID=@id");
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                // Null when no row has this ID.
                var model = GetConnection.Query<Model.ExpertEvalNodeModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
                return model;
            }
        }

        public Model.ExpertEvalNodeModel GetVM(string nodeID, string experterID)
        {
            var strSql = new StringBuilder();
            // Node and expert must both match; with no ORDER BY, if more than one row fits, the
            // first one the database returns is used, and null is returned if none do.
            strSql.Append(@"select ID,ExperterID,EvalState,BidSectionID,EvalNodeID,Creator,CreatTime,Updator,UpdateTime from tb_ExpertEvalNode  
                            where EvalNodeID=@nodeID and ExperterID=@experterID");
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                var model = GetConnection.Query<Model.ExpertEvalNodeModel>(strSql.ToString(), new { nodeID = nodeID, experterID = experterID }).FirstOrDefault();
                return model;
            }
        }

        /// <summary>
        /// 分页获取数据
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public IEnumerable<Model.ExpertEvalNodeModel> PageList(ExpertEvalNodeVM vm,ref int total)
        {
            
            // Only paging, the fixed ID ASC order and the table name go to the helper; no vm
            // filter field is applied, and total is passed by reference for the helper to set.
            var ppModel = new PPModel() { PageIndex = vm.PageIndex, PageSize = vm.PageSize, Order = " ID ASC", TableName = "tb_ExpertEvalNode" };
            var result = dbHelper.PageList<Model.ExpertEvalNodeModel>(ppModel, ref total);
            return result;
        }


        public IEnumerable<BridaLin.ViewModel.ExpertEvalNodeVM> PageList(BridaLin.ViewModel.ExpertEvalNodeVM vm)
        {
            // vm.TotalNum seeds ppModel.TotalNum and is overwritten after the call with the value
            // the helper leaves there.
            var ppModel = new PPModel() { PageIndex = vm.PageIndex, PageSize = vm.PageSize, TotalNum = vm.TotalNum, Order = " ID ASC", TableName = "tb_ExpertEvalNode" };
            var result = dbHelper.PageList<BridaLin.ViewModel.ExpertEvalNodeVM>(ppModel);
            vm.TotalNum = ppModel.TotalNum;
            return result;
        }

        #endregion

        #region 扩展方法

        /// <summary>
        /// Deletes every row of the bid section in one statement with no transaction; false means 0
        /// rows were deleted, as happens for a section that had no rows.
        /// </summary>
        public bool ClearAll(string bidID)
        {
            var strSql = new StringBuilder();
            strSql.Append(@"delete from tb_expertevalnode where BidSectionID=@bidSectionID");
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                var value = GetConnection.Execute(strSql.ToString(), new { bidSectionID = bidID });
                var result = value > 0 ? true : false;
                return result;
            }
        }

        /// <summary>
        /// Takes view models, and Dapper binds the same column names from ExpertEvalNodeVM
        /// properties. The SQL text is rebuilt for each item but is the same every time. The
        /// inserts commit together only when the summed count equals the list size, so 4 items need
        /// 4 inserted rows; an empty list commits and returns true.
        /// </summary>
        public bool InsertAll(List<ExpertEvalNodeVM> lstExpertNode)
        {
            var result = false;
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                using (var trans = GetConnection.BeginTransaction())
                {
                    int value = 0;
                    foreach (var vm in lstExpertNode)
                    {
                        var strSql = new StringBuilder();
                        strSql.Append("INSERT INTO tb_ExpertEvalNode (ID,ExperterID,EvalState,BidSectionID,EvalNodeID,Creator,CreatTime,Updator,UpdateTime) VALUES (@ID,@ExperterID,@EvalState,@BidSectionID,@EvalNodeID,@Creator,@CreatTime,@Updator,@UpdateTime)");
                        value += GetConnection.Execute(strSql.ToString(), vm, trans);
                    }
                    result = value == lstExpertNode.Count ? true : false;
                    if (result)
                        trans.Commit();
                    else
                        trans.Rollback();
                    GetConnection.Close();
                }
                return result;
            }
        }

        public List<ExpertEvalNodeVM> GetListByNodeID(string nodeID)
        {
            var strSql = new StringBuilder();
            // The inner join keeps only rows whose ExperterID exists in tb_experter, but only t1's
            // columns are selected, mapped by name onto ExpertEvalNodeVM; no match gives an empty
            // list.
            strSql.Append(@"select t1.* from tb_ExpertEvalNode t1 
            inner join tb_experter t2 on t1.ExperterID=t2.ID
            where t1.EvalNodeID=@ID  ");
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                var lstVM = GetConnection.Query<ExpertEvalNodeVM>(strSql.ToString(), new { ID = nodeID }).ToList();
                return lstVM;
            }
        }

        public List<ExpertEvalNodeVM> GetListBySortNum(string bidSectionID, int sortNum)
        {
            var strSql = new StringBuilder();

            // The sub-select gathers the section's tb_evalnode IDs with SortNum at or above
            // sortNum, so sortNum 3 returns assignments for nodes numbered 3, 4 and onward; the
            // join to tb_experter drops rows whose expert is not found there.
            strSql.Append(@" select t1.* from tb_ExpertEvalNode t1 
                             inner join tb_experter t2 on t1.ExperterID=t2.ID
                             where t1.EvalNodeID IN 
						     (SELECT ID FROM `tb_evalnode` WHERE BidSectionID=@BidSectionID and SortNum>=@SortNum)");
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                var lstVM = GetConnection.Query<ExpertEvalNodeVM>(strSql.ToString(), new { BidSectionID = bidSectionID, SortNum = sortNum }).ToList();
                return lstVM;
            }
        }

        public List<ExpertEvalNodeVM> GetListByExpertID(string expertID, string bidID)
        {
            var strSql = new StringBuilder();
            // Unlike GetListByNodeID there is no join to tb_experter, so rows come back whatever
            // ExperterID holds.
            strSql.Append(@"select *  from tb_ExpertEvalNode  
                            where ExperterID=@expertID and BidSectionID=@bidID");
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                var lstVM = GetConnection.Query<ExpertEvalNodeVM>(strSql.ToString(), new { expertID = expertID, bidID = bidID }).ToList();
                return lstVM;
            }
        }

        public List<ExpertEvalNodeVM> GetListByBidID(string bidID)
        {
            var strSql = new StringBuilder();
            // Every row of the bid section in database order, or an empty list when there are
            // none.
            strSql.Append(@"select *  from tb_ExpertEvalNode  
                            where BidSectionID=@bidID");
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                var lstVM = GetConnection.Query<ExpertEvalNodeVM>(strSql.ToString(), new { bidID = bidID }).ToList();
                return lstVM;
            }
        }

        public bool UpdateExpertNodeState(string bidsection)
        {
            var result=true;
            //要把第二位分配人的状态更改成已评
            string strSql = @"select a.ID,a.ExperterID,a.EvalState,a.BidSectionID,a.EvalNodeID,b.EvalStepID as StepID,b.StepType from tb_expertevalnode a 
INNER JOIN tb_evalnode b on a.BidSectionID=b.BidSectionID and a.EvalNodeID = b.ID
where a.BidSectionID=@BidSectionID and b.IsEvalStep=1 and b.StepType<>3 and b.EvalState=1;";
            using (var GetConnection = dbHelper.OpenConnection(0))
            {
                // The transaction is not in a using block; the catch below rolls it back on any
                // exception, including one thrown by the select.
                var trans = GetConnection.BeginTransaction();
                    try
                    {
                        // Picks the section's rows whose node is an evaluation step (IsEvalStep=1)
                        // with StepType other than 3 and node EvalState 1; EvalStepID is aliased
                        // to StepID so Dapper fills ExpertEvalNodeVM.StepID, which the loop passes
                        // on.
                        var lst = GetConnection.Query<ExpertEvalNodeVM>(strSql, new { BidSectionID = bidsection }, trans).ToList();
                        if (lst != null)
                        {
                            // strSql is reused for the per-row update; Dapper reads @ID from each
                            // selected row, so only the chosen rows move to EvalState 2.
                            strSql = "update tb_expertevalnode set EvalState=2 where ID=@ID;";
                            int value = 0;
                            foreach (var e in lst)
                            {
                                ////如果是复核步骤
                                if (e.StepType == 1)
                                {
                                    //把这个步骤的默认值复制到下一步骤
                                    EvalNodeDAL AccessDal = new EvalNodeDAL();
                                    // Runs once for each StepType 1 row before that row's update,
                                    // so two experts on the same step trigger it twice with the
                                    // same StepID; it receives only the section and StepID, not
                                    // this connection or transaction.
                                    AccessDal.InsertDefaultMeetValue(bidsection, e.StepID);
                                }
                                value += GetConnection.Execute(strSql, e, trans);
                            }
                            // Commits only when every selected row was updated: 5 selected and 5
                            // updated commits, 5 selected and 4 updated rolls back with false, and
                            // an empty selection gives 0 == 0, commits and returns true.
                            result = (value == lst.Count) ? true : false;
                            if (result)
                                trans.Commit();
                            else
                                trans.Rollback();
                            GetConnection.Close();                           
                        }
                }
                    catch (Exception Ex)
                    {
                        // An exception from the select, the default-value copy or an update is
                        // logged, the transaction is rolled back, and false is returned instead of
                        // the exception being thrown.
                        LogHelper.WriteException(Ex);
                        trans.Rollback();
                        result = false;
                    }               
                return result;
            }
        }
        #endregion

        /// <summary>
        /// 获取数据（GetListByExpertIDGovPur）
        /// </summary>
        public List<ExpertEvalNodeVM> GetListByExpertIDGovPur(string experterid, string bidid, int committeeType)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ExpertEvalNode WHERE Experterid=@experterid AND BidSectionID=@bidid");
            // Same filter as GetListByExpertID but opened through the parameterless OpenConnection
            // overload; the anonymous object's members experterid and bidid supply the two
            // parameters by name.
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExpertEvalNodeVM>(strSql.ToString(), new { experterid, bidid }).ToList();
            }
        }
    }
}
