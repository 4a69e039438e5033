/*
 * Reads and writes tb_Noevalresult rows, each recording an expert, bidder and evaluation step
 * within a bid section, through Dapper on connections that DBHelper opens per call. Besides the
 * single-row insert, update, delete and lookup by ID, it looks up a result by expert and step. It
 * also lists every result of one step joined to tb_Experter for the expert's name. MultiDelete
 * commits only when every ID removed a row. Paging hands the table name, ID ordering and page
 * fields to DBHelper.PageList.
 */
using System;	
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Maticsoft.DBUtility;
using Dapper;
using BridaLin.Model;
using BridaLin.IDAL;
using System.Data;
using BridaLin.ViewModel;
using System.Data.SqlClient;

namespace BridaLin.DAL
{
	/// <summary>
	/// 数据访问类:Noevalresult
	/// </summary>
    public class NoevalresultDAL : INoevalresultDAL
	{
        private readonly DBHelper dbHelper = new DBHelper();
        
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Insert(BridaLin.Model.NoevalresultModel model)
		{
			StringBuilder strSql=new StringBuilder();
			// Inserts one row with every column from the model, including the ID and audit fields
			// (Creator, CreateTime, Updator, UpdateTime) set by the caller.
			strSql.Append("INSERT INTO tb_Noevalresult (ID,BidSectionID,EvalNodeStepId,ExpertId,BidderId,StepType,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@BidSectionID,@EvalNodeStepId,@ExpertId,@BidderId,@StepType,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)");
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0;
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BridaLin.Model.NoevalresultModel model)
		{
			StringBuilder strSql=new StringBuilder();
			// Matches on ID and overwrites every column, so CreateTime and Creator are replaced
			// with whatever the model carries. Returns false when the ID is absent.
			strSql.Append("UPDATE tb_Noevalresult SET ID=@ID,BidSectionID=@BidSectionID,EvalNodeStepId=@EvalNodeStepId,ExpertId=@ExpertId,BidderId=@BidderId,StepType=@StepType,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                return conn.Execute(strSql.ToString(), model) > 0;
            }
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(System.Guid id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tb_Noevalresult where ID=@id");
           using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                // The Guid is bound as a string, while GetModel binds it as a Guid.
                return conn.Execute(strSql.ToString(), new { @id = id.ToString() }) > 0;
            }
		}

		/// <summary>
		/// Runs one delete per ID in a single transaction and commits only when the summed affected
		/// rows equal the ID count. Example: IDs [x, y] with y already gone give 1 against 2, so
		/// x's delete is rolled back too. An empty array commits and returns true.
		/// </summary>
		public bool MultiDelete(string[] ids)
		{
			bool result = false;
			List<string> idlist = new List<string>();
			for (int i = 0; i < ids.Length; i++)
			{
				idlist.Add(ids[i]);
			}
			using (IDbConnection conn = this.dbHelper.OpenConnection())
			{
				using (IDbTransaction tran = conn.BeginTransaction())
				{
					int i = 0;
					foreach (var id in idlist)
					{ i = i + conn.Execute("delete from tb_Noevalresult where ID=@id", new { @id = id }, tran); }
					
					result = i == idlist.Count();
					if (result)
					{
						tran.Commit();
					}
					else
					{
						tran.Rollback();
					}
					conn.Close();
				}
				return result;
			}
		}

		public BridaLin.Model.NoevalresultModel GetModel(System.Guid id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,BidSectionID,EvalNodeStepId,ExpertId,BidderId,StepType,Remark,Creator,CreateTime,Updator,UpdateTime from tb_Noevalresult  where ID=@id");
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                // Returns null when no row has that ID.
                return conn.Query<NoevalresultModel>(strSql.ToString(), new { @id = id }).FirstOrDefault();
            }
		}

        /// <summary>
        /// 根据专家和步骤Id获取评标结果
        /// </summary>
        /// <param name="expertID"></param>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public NoevalresultVM GetVMByExpertAndNode(string expertID,string nodeId)
        {
            // Returns the first row for the given expert and step, or null when none exists. The
            // query has no ORDER BY, so if several rows match, which one is returned is not fixed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,BidSectionID,EvalNodeStepId,ExpertId,BidderId,StepType,Remark,Creator,CreateTime,Updator,UpdateTime from tb_Noevalresult "
                          + " where ExpertId=@expertID and EvalNodeStepId=@nodeId ");
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                return conn.Query<NoevalresultVM>(strSql.ToString(), new { expertID=expertID,@nodeId = nodeId }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 根据步骤Id获取评标结果
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public List<NoevalresultVM> GetListByNodeID(string nodeId)
        {
            StringBuilder strSql = new StringBuilder();
            // The left join keeps results whose ExpertId matches no tb_Experter row; for those,
            // ExperterName is null.
            strSql.Append(@"select t1.*,t2.Name as ExperterName
                            from tb_Noevalresult t1
                            left join tb_Experter t2 on t1.ExpertId=t2.ID
                            where t1.EvalNodeStepId=@nodeId ");
            using (IDbConnection conn = this.dbHelper.OpenConnection())
            {
                // ToList returns an empty list, not null, when the step has no results.
                return conn.Query<NoevalresultVM>(strSql.ToString(), new { @nodeId = nodeId }).ToList();
            }
        }

        /// <summary>
        /// Only PageIndex and PageSize are read from vm. Rows are ordered by ID ascending, and the
        /// total comes back through total.
        /// </summary>
        public IEnumerable<NoevalresultModel> PageList(NoevalresultVM vm, ref int total)
        {
            var pageModel = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_Noevalresult"
            };

            return dbHelper.PageList<NoevalresultModel>(pageModel, ref total);

        }
        /// <summary>
        /// vm.TotalNum goes in on the page model and is overwritten with the value left there after
        /// the helper call.
        /// </summary>
        public IEnumerable<NoevalresultVM> PageList(NoevalresultVM vm)
        {
            var pageModel = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_Noevalresult"
            };
            var result = dbHelper.PageList<NoevalresultVM>(pageModel);
            vm.TotalNum = pageModel.TotalNum;
            return result;
        }
    }
}
