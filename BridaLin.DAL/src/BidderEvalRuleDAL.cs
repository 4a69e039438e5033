/*
 * Handles storage of tb_BidderEvalRule rows, each linking a bidder in a section to a project
 * evaluation rule with a description and an operator score. Dapper binds @parameters from
 * BidderEvalRuleModel properties by name, and each method opens and disposes its own connection
 * through dbHelper. Single-row writes succeed when at least one row was affected. MultiDelete
 * commits its deletes in one transaction only when every key removed one row. GetResultByBidID
 * joins bidders, their section records, their evaluation rows and the project rules into one flat
 * list per section. Paging goes through dbHelper with a PPModel naming the table and the order.
 */
using System;
using System.Text;
using BridaLin.Model;
using BridaLin.ViewModel;
using System.Collections.Generic;
using BridaLin.IDAL;
using System.Linq;
using Maticsoft.DBUtility;
using Dapper;

namespace BridaLin.DAL
{
  public   class BidderEvalRuleDAL: IBidderEvalRuleDAL
    {	
          /// <summary>
          /// A helper shared by all methods of this instance for opening connections and running
          /// paged queries.
          /// </summary>
          private readonly DBHelper dbHelper = new DBHelper();
        
        #region 函数
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="model">对象</param>
        /// <returns></returns>
           public bool Insert(BidderEvalRuleModel model)
           {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("INSERT INTO tb_BidderEvalRule (Id,BidderId,BidderName,sectionId,ProjectEvalRuleId,ResDesc,ResAttRelaId,OperatorEvalScroe) ");
            // The column and parameter are spelled sectionId in lower camel case, and the model
            // property must match that spelling for Dapper to bind it.
            strSql.Append("VALUES (@Id,@BidderId,@BidderName,@sectionId,@ProjectEvalRuleId,@ResDesc,@ResAttRelaId,@OperatorEvalScroe)");

            using (var conn = dbHelper.OpenConnection())
            {
                // True when the insert affected a row.
                return conn.Execute(strSql.ToString(), model) > 0;
            }
           }
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model">对象</param>
        /// <returns></returns>
          public bool Update(BidderEvalRuleModel model)
          {
            StringBuilder strSql=new StringBuilder();
            // Id is rewritten with the value it is matched on, so only the other seven columns
            // change. Each of them takes the model's current value, including null.
            strSql.Append("UPDATE tb_BidderEvalRule SET Id=@Id,BidderId=@BidderId,BidderName=@BidderName,sectionId=@sectionId,ProjectEvalRuleId=@ProjectEvalRuleId,ResDesc=@ResDesc,ResAttRelaId=@ResAttRelaId,OperatorEvalScroe=@OperatorEvalScroe ");
            strSql.Append("Where Id=@Id");
            using (var conn = dbHelper.OpenConnection())
            {
                // False when no row has the model's Id.
                return conn.Execute(strSql.ToString(), model) > 0;
            }
          }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">主键</param>
          public bool Delete(Guid id)
          {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete tb_BidderEvalRule where Id=@id");

            using (var conn = dbHelper.OpenConnection())
            {
                // The key is sent as the Guid's string text, while GetModel sends the Guid value.
                return conn.Execute(strSql.ToString(), new { id = id.ToString() }) > 0;
            }
          }

          /// <summary>
          /// 批量删除
          /// </summary>
          /// <param name="ids">主键数据集合</param>
          public bool MultiDelete(string[] ids)
          {
              var isExcuteSuccess = false;
              // The copied keys; their Count is the number of deleted rows that must be reached
              // before the transaction commits. A null array throws before the connection opens.
              List<string> listModuleAction = new List<string>();//待删除主键集合
              foreach (var id in ids)
              {
                  listModuleAction.Add(id);
              }
              using (var conn = dbHelper.OpenConnection())
              {
                  using (var transaction = conn.BeginTransaction())
                  {
                      int count = 0;//用于判断成功的条数
                      foreach (var id in listModuleAction)//遍历批量执行删除操作
                      {
                          // All deletes share the transaction so that a shortfall can be undone in
                          // one Rollback.
                          count += conn.Execute("delete tb_BidderEvalRule where Id=@id", new { id = id }, transaction);
                      }
                      // Example: keys {k1, k1} delete 1 row and then 0, giving 1 against 2, so the
                      // first delete is rolled back and false is returned. An empty array commits
                      // and returns true.
                      isExcuteSuccess = count == listModuleAction.Count;//执行批量操作的次数和集合的数目是否相同
                      if (isExcuteSuccess)//如果相同则提交，反之回滚
                          transaction.Commit();
                      else
                          transaction.Rollback();
                      conn.Close();
                  }
                  return isExcuteSuccess;
              }
          }
        /// <summary>
        /// 得到一个对象
        /// </summary>
        /// <param name="id">主键</param>
          public BidderEvalRuleModel GetModel(Guid  id)
          {
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select Id,BidderId,BidderName,sectionId,ProjectEvalRuleId,ResDesc,ResAttRelaId,OperatorEvalScroe from tb_BidderEvalRule ");
			strSql.Append(" where Id=@id");

            using (var conn = dbHelper.OpenConnection())
            {
                // Null when no row has the key.
                return conn.Query<BidderEvalRuleModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
 
          }
        /// <summary>
        /// 根据标段id获取投标人详细评审的结果
        /// </summary>
        /// <param name="bidID"></param>
        /// <returns></returns>
        public List<BidderEvalRuleVM> GetResultByBidID(string bidID)
          {
            // The INNER JOIN keeps only bidders that have a record in the section. The LEFT JOINs
            // keep such a bidder even when it has no evaluation rows, in which case the t3 and t4
            // columns come back null. A bidder with three evaluation rows in the section appears
            // three times, once per row. The quoted aliases BidderName, Title and EvalItem are
            // what Dapper maps onto the view-model properties.
            var sql = @"SELECT t1.Name 'BidderName',t4.EvalTitle 'Title',t4.EvalContent 'EvalItem',t3.Id,t3.BidderId,t3.sectionId,t3.ProjectEvalRuleId,t3.ResDesc,t3.ResAttRelaId,t3.OperatorEvalScroe
                            from tb_bidder t1
                            INNER JOIN tb_bidderrecord t2 on t1.ID=t2.BidderId
                            LEFT JOIN tb_bidderevalrule t3 on t1.ID=t3.BidderId and t3.sectionId=t2.BidSectionID
                            LEFT JOIN tb_projectevalrule t4 on t3.ProjectEvalRuleId=t4.Id
                            where t2.BidSectionID=@bidId";
            using (var conn = dbHelper.OpenConnection())
            {
                // The section id is bound as given. An id with no bidder records gives an empty
                // list, not null.
                return conn.Query<BidderEvalRuleVM>(sql, new { bidId = bidID }).ToList();
            }
            

        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<BidderEvalRuleModel> PageList(BidderEvalRuleVM vm, ref int total)
        {
            // Only PageIndex and PageSize are taken from vm, and rows are ordered by Id ascending.
            PPModel pp = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " Id ASC",
                TableName = "tb_BidderEvalRule"
            };
            // total is passed by ref so the count can be returned alongside the rows.
            return dbHelper.PageList<BidderEvalRuleModel>(pp, ref total);
        }

		public IEnumerable<BidderEvalRuleVM> PageList(BidderEvalRuleVM vm)
        {
            // TotalNum is sent in from vm and copied back from pp after the query, so the caller
            // finds the count on its own view model.
            PPModel pp = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum=vm.TotalNum,
                Order = " Id ASC",
                TableName = "tb_BidderEvalRule"
            };
            // Rows are mapped onto BidderEvalRuleVM rather than the entity model.
            var result = dbHelper.PageList<BidderEvalRuleVM>(pp);
            vm.TotalNum = pp.TotalNum;
            return result;
        }
        #endregion
    }
}
