/*
 * Reads and writes tb_BidderRecord, where each row ties a bidder to a bid section and carries
 * sign-in, ranking, scoring and pricing fields. Every method opens its own connection through
 * dbHelper and disposes it before returning. Dapper fills each @parameter from the model or
 * anonymous-object property of the same name. Single-row writes return true when a row was
 * affected. MultiSigninBidderRecord, BatchUpdateBidderRecord and MultiDelete run their statements
 * in one transaction and commit only when the summed affected rows equal the number of items.
 * Several list queries select whole rows by section, and SaveSignNumber inserts a list without a
 * transaction. Paging is delegated to dbHelper.
 */
using System.Data;
using BridaLin.QueryDTO;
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
  public   class BidderRecordDAL: IBidderRecordDAL
    {	
          /// <summary>
          /// One helper per DAL instance, used by every method for connections and paging.
          /// </summary>
          private readonly DBHelper dbHelper = new DBHelper();
        
        #region 函数
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="model">对象</param>
        /// <returns></returns>
           public bool Insert(BidderRecordModel model)
           {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("INSERT INTO tb_BidderRecord (RecordID,BidderID,BidSectionID,SortNumber,HideName,BidderDate,IsSign,SignTime,BidderAmount,IsWinner,Score,IsSubmit,State,Remark,Creator,CreateTime,Updator,UpdateTime,IsPass,PassedStepId,Ranking) ");
            // This insert writes 21 columns. The columns listed in SaveSignNumber but not here,
            // such as SignNumber, Series and BidderOfferPrice, are left to the table's defaults.
            strSql.Append("VALUES (@RecordID,@BidderID,@BidSectionID,@SortNumber,@HideName,@BidderDate,@IsSign,@SignTime,@BidderAmount,@IsWinner,@Score,@IsSubmit,@State,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime,@IsPass,@PassedStepId,@Ranking)");

            using (var conn = dbHelper.OpenConnection())
            {
                // A single inserted row gives 1 and therefore true.
                return conn.Execute(strSql.ToString(), model) > 0;
            }
           }
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model">对象</param>
        /// <returns></returns>
          public bool Update(BidderRecordModel model)
          {
            StringBuilder strSql=new StringBuilder();
            // RecordID is rewritten with its own value, so the key stays fixed. All other listed
            // columns take the model's values, including null. BidderOfferPrice is not in this
            // list, so it is left untouched; BatchUpdateBidderRecord is the method that writes it.
            strSql.Append("UPDATE tb_BidderRecord SET RecordID=@RecordID,BidderID=@BidderID,BidSectionID=@BidSectionID,SortNumber=@SortNumber,HideName=@HideName,BidderDate=@BidderDate,IsSign=@IsSign,SignTime=@SignTime,BidderAmount=@BidderAmount,IsWinner=@IsWinner,Score=@Score,IsSubmit=@IsSubmit,State=@State,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,IsPass=@IsPass,PassedStepId=@PassedStepId,Ranking=@Ranking ");
            strSql.Append("Where RecordID=@RecordID");
            using (var conn = dbHelper.OpenConnection())
            {
                // False when no row has the model's RecordID.
                return conn.Execute(strSql.ToString(), model) > 0;
            }
          }
        /// <summary>
        /// 批量更新签到信息
        /// </summary>
        /// <param name="listModel"></param>
        /// <returns></returns>
        public bool MultiSigninBidderRecord(List<BidderRecordModel> listModel)
        {
            StringBuilder sql = new StringBuilder();
            // Only the three sign-in columns change, so the other fields of each model need not be
            // filled.
            sql.Append("UPDATE tb_BidderRecord SET IsSign=@IsSign,SignTime=@SignTime,SortNumber=@SortNumber ");
            // Rows are matched by the bidder and section pair rather than by RecordID, so each
            // model must carry BidderID and BidSectionID.
            sql.Append("Where BidderID=@bidderID and BidSectionID=@BidSectionID;");

            bool isExcuteSuccess = false;
            int count=0;
            using (var conn = dbHelper.OpenConnection())
            {
                using (var transaction = conn.BeginTransaction())
                {
                    foreach (var model in listModel)
                    {
                    // Each update joins the shared transaction, so a rollback undoes every earlier
                    // update in the batch.
                    count+=conn.Execute(sql.ToString(), model, transaction);
                    }
                  // The pair is expected to match exactly one row. Example: three models where one
                  // pair matches nothing total 2 against 3, so all sign-ins are rolled back. A
                  // pair matching two rows also breaks the equality. An empty list commits and
                  // returns true.
                  isExcuteSuccess = count == listModel.Count;//执行批量操作的次数和集合的数目是否相同
                      if (isExcuteSuccess)//如果相同则提交，反之回滚
                      {
                          transaction.Commit();
                      }
                      else
                      {
                          transaction.Rollback();
                      }
                   
                }
                
                // The transaction has been committed or rolled back before this value is returned.
                return isExcuteSuccess;
            }
          
        }
        /// <summary>
        /// 批量更新投标人记录
        /// </summary>
        /// <param name="listModel"></param>
        /// <returns></returns>
        public bool BatchUpdateBidderRecord(List<BidderRecordModel> listModel)
        {
            StringBuilder sql = new StringBuilder();
            // Unlike Update, this statement also writes BidderOfferPrice, so each model must hold
            // the full current row, or those columns are overwritten with whatever the model
            // holds.
            sql.Append("UPDATE tb_BidderRecord SET RecordID=@RecordID,BidderID=@BidderID,BidSectionID=@BidSectionID,SortNumber=@SortNumber,HideName=@HideName,BidderDate=@BidderDate,IsSign=@IsSign,SignTime=@SignTime,BidderAmount=@BidderAmount,IsWinner=@IsWinner,Score=@Score,IsSubmit=@IsSubmit,State=@State,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,IsPass=@IsPass,PassedStepId=@PassedStepId,Ranking=@Ranking,BidderOfferPrice=@BidderOfferPrice ");
            sql.Append("Where RecordID=@RecordID");
            bool isExcuteSuccess = false;
            int count = 0;
                // The catch only rethrows, so a database error propagates unchanged to the caller
                // without Commit or Rollback having been called.
                try
                {
                    using (var conn = dbHelper.OpenConnection())
                    {
                        using (var transaction = conn.BeginTransaction())
                        {
                            foreach (var model in listModel)
                            {
                                // All updates share the transaction, so a shortfall can be undone
                                // as a whole.
                                count += conn.Execute(sql.ToString(), model, transaction);
                            }
                            // Example: four models whose RecordIDs all exist total 4, so the batch
                            // is committed. If one RecordID is missing, the total is 3, the batch
                            // is rolled back and false is returned.
                            isExcuteSuccess = count == listModel.Count;//执行批量操作的次数和集合的数目是否相同
                            if (isExcuteSuccess)//如果相同则提交，反之回滚
                            {
                                transaction.Commit();
                            }
                            else
                            {
                                transaction.Rollback();
                            }

                        }

                        return isExcuteSuccess;
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            

        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">主键</param>
          public bool Delete(Guid id)
          {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from tb_BidderRecord where RecordID=@id");

            using (var conn = dbHelper.OpenConnection())
            {
                // The Guid key is bound as its string text, whereas GetModel binds the Guid value.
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
              // The keys are copied into a list whose Count is the number of rows the deletes must
              // reach. A null array throws before a connection is opened.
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
                          // Each delete is enlisted in the same transaction.
                          count += conn.Execute("delete from tb_BidderRecord where RecordID=@id", new { id = id }, transaction);
                      }
                      // Example: keys {r1, r2, r2} total 1 + 1 + 0 = 2 against 3, so both deletes
                      // are undone and false is returned. An empty array commits and returns true.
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
          public BidderRecordModel GetModel(Guid  id)
          {
            StringBuilder strSql=new StringBuilder();
			// Only the 21 columns that Insert writes are read back, so the other table columns
			// stay at their defaults on the returned model.
			strSql.Append("select RecordID,BidderID,BidSectionID,SortNumber,HideName,BidderDate,IsSign,SignTime,BidderAmount,IsWinner,Score,IsSubmit,State,Remark,Creator,CreateTime,Updator,UpdateTime,IsPass,PassedStepId,Ranking from tb_BidderRecord ");
			strSql.Append(" where RecordID=@id");

            using (var conn = dbHelper.OpenConnection())
            {
                // Null when no row has the key.
                return conn.Query<BidderRecordModel>(strSql.ToString(), new { id = id}).FirstOrDefault();
            }
          }
        
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<BidderRecordModel> PageList(BidderRecordVM vm, ref int total)
        {
            // Only PageIndex and PageSize come from vm, and rows are ordered by RecordID
            // ascending.
            PPModel pp = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " RecordID ASC",
                TableName = "tb_BidderRecord"
            };
            // The count comes back through the ref argument together with the page of rows.
            return dbHelper.PageList<BidderRecordModel>(pp, ref total);
        }

		public IEnumerable<BidderRecordVM> PageList(BidderRecordVM vm)
        {
            // TotalNum goes in from vm, and after the query pp.TotalNum is written back, so the
            // caller reads the count from its own view model.
            PPModel pp = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum=vm.TotalNum,
                Order = " RecordID ASC",
                TableName = "tb_BidderRecord"
            };
            // Rows are mapped onto BidderRecordVM instead of the entity model.
            var result = dbHelper.PageList<BidderRecordVM>(pp);
            vm.TotalNum = pp.TotalNum;
            return result;
        }
        #endregion
        /// <summary>
        /// 获取数据（GetBidderAgainRankList）
        /// </summary>
        public List<BidderRecordVM> GetBidderAgainRankList(Guid bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            // SELECT * returns every column, and Dapper sets each one that has a like-named
            // BidderRecordVM property.
            strSql.Append("SELECT * FROM tb_bidderrecord WHERE BidSectionID=@bidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The anonymous property name bidSectionID supplies @bidSectionID. Here the value
                // is a Guid, whereas GetBidderRecordList runs the same query with a string.
                return conn.Query<BidderRecordVM>(strSql.ToString(), new { bidSectionID }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetBidderList）
        /// </summary>
        public List<BidderRecordVM> GetBidderList(List<Guid> bidsectionLits)
        {
            StringBuilder strSql = new StringBuilder();
            // Dapper expands IN @bidsectionLits into one parameter per list element, so the list
            // must not be null; an empty list returns no rows.
            strSql.Append("SELECT * FROM tb_bidderrecord WHERE BidSectionID IN @bidsectionLits");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidderRecordVM>(strSql.ToString(), new { bidsectionLits }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetBidderRecordList）
        /// </summary>
        public List<BidderRecordVM> GetBidderRecordList(string bidSectionID)
        {
            StringBuilder strSql = new StringBuilder();
            // The same query as GetBidderAgainRankList, with the section id given as a string and
            // bound as given.
            strSql.Append("SELECT * FROM tb_bidderrecord WHERE BidSectionID=@bidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidderRecordVM>(strSql.ToString(), new { bidSectionID }).ToList();
            }
        }

        /// <summary>
        /// 保存数据（SaveSignNumber）
        /// </summary>
        public bool SaveSignNumber(List<BidderRecordVM> list)
        {
            StringBuilder strSql = new StringBuilder();
            // Backtick-quoted names follow MySQL syntax. The list spans 36 columns, including sign
            // number, decryption, discount and item-quote fields that Insert omits.
            strSql.Append("INSERT INTO tb_bidderrecord (`RecordID`,`BidderID`,`BidSectionID`,`SortNumber`,`HideName`,`BidderDate`,`IsSign`,`SignTime`,`BidderAmount`,`BidderOfferPrice`,`IsWinner`,`Score`,`IsSubmit`,`State`,`Remark`,`Creator`,`CreateTime`,`Updator`,`UpdateTime`,`IsPass`,`PassedStepId`,`Ranking`,`OperatorAuditStatus`,`IsDecrypt`,`IsImportSuccess`,`IsUpload`,`DecryptDate`,`IsReturnFile`,`IsEnterPrice`,`SignNumber`,`Series`,`CandidateRanking`,`DiscountRatio`,`DiscountBidderAmount`,`ItemQuoteAttRelaId_First`,`ItemQuoteAttRelaName_First`) VALUES (@RecordID,@BidderID,@BidSectionID,@SortNumber,@HideName,@BidderDate,@IsSign,@SignTime,@BidderAmount,@BidderOfferPrice,@IsWinner,@Score,@IsSubmit,@State,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime,@IsPass,@PassedStepId,@Ranking,@OperatorAuditStatus,@IsDecrypt,@IsImportSuccess,@IsUpload,@DecryptDate,@IsReturnFile,@IsEnterPrice,@SignNumber,@Series,@CandidateRanking,@DiscountRatio,@DiscountBidderAmount,@ItemQuoteAttRelaId_First,@ItemQuoteAttRelaName_First)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // When a list is passed as the parameter, Dapper runs the insert once per element
                // and sums the affected rows. No transaction is used, so rows inserted before a
                // failing element remain. An empty list gives 0, so the method returns false.
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateItemQuoteAttRelaInfo）
        /// </summary>
        public bool UpdateItemQuoteAttRelaInfo(BidderRecordModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // Only the two item-quote columns are written, matched by RecordID, so the rest of the
            // record is left as it is.
            strSql.Append("UPDATE tb_bidderrecord SET `ItemQuoteAttRelaId_First`=@ItemQuoteAttRelaId_First,`ItemQuoteAttRelaName_First`=@ItemQuoteAttRelaName_First WHERE `RecordID`=@RecordID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                // False when no record has the model's RecordID.
                return iResult > 0;
            }
        }
    }
}
