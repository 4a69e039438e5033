/*
 * Reads and writes rows of tb_EvalMethod with Dapper, and also batch-updates score and weight on
 * tb_EvalStep. Each method opens its own connection from DBHelper inside a using block, runs its
 * statement, and disposes the connection, so calls share only the helper instance. Writes return a
 * bool from the affected-row count. The batch methods run their loop inside one transaction.
 * Paging is left to DBHelper, which gets the table name, ID ordering and page values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Maticsoft.DBUtility;
using System.Data;
using Dapper;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.Model;
using BridaLin.IDAL;

namespace BridaLin.DAL
{
    public class EvalMethodDAL : IEvalMethodDAL
    {
        /// <summary>
        /// Each DAL instance holds its own helper; it is the only source of connections and of the
        /// generic paging query.
        /// </summary>
        private DBHelper dbHelper = new DBHelper();

        public bool Insert(EvalMethodModel model)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("INSERT INTO tb_EvalMethod (ID,BidSectionID,TenderListID,MethodType,ScoreType,StageNum,ResultSetType,IsHideBid,IsSubmit,SumScore,EvalSortType,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@BidSectionID,@TenderListID,@MethodType,@ScoreType,@StageNum,@ResultSetType,@IsHideBid,@IsSubmit,@SumScore,@EvalSortType,@Creator,@CreateTime,@Updator,@UpdateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Dapper binds each @Name placeholder to the model property with the same name.
                // Any non-zero affected count is reported as true.
                return conn.Execute(sqlstr.ToString(), model) > 0 ? true : false;
            }

        }

        public bool Update(EvalMethodModel model)
        {
            StringBuilder sqlstr = new StringBuilder(); ;
            // Every column, including Creator and CreateTime, is rewritten from the model, so a
            // partly filled model overwrites the stored values. The call returns false when no row
            // has that ID.
            sqlstr.Append("UPDATE tb_EvalMethod SET ID=@ID,BidSectionID=@BidSectionID,TenderListID=@TenderListID,MethodType=@MethodType,ScoreType=@ScoreType,StageNum=@StageNum,ResultSetType=@ResultSetType,IsHideBid=@IsHideBid,IsSubmit=@IsSubmit,SumScore=@SumScore,EvalSortType=@EvalSortType,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sqlstr.ToString(), model) > 0 ? true : false;
            }
        }

        public bool Delete(Guid id)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("delete from tb_EvalMethod where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The Guid is bound as its string form here, while GetModel binds the Guid value
                // itself.
                return conn.Execute(sqlstr.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }
        }

        public bool MultiDelete(string[] ids)
        {
            var result = false;
            var sqlStr = "delete from tb_EvalMethod where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int _execut = 0;
                    foreach (string id in ids)
                    {
                        _execut += conn.Execute(sqlStr, new { id }, trans);
                    }
                    // The deleted-row sum must equal the id count. For example, ids {a, b, a}
                    // delete 1+1+0 = 2 rows, 2 != 3, so all three deletes roll back. An empty
                    // array gives 0 == 0, commits nothing and returns true.
                    result = _execut == ids.Length ? true : false;
                    if (result) trans.Commit(); else trans.Rollback();
                    conn.Close();
                }
                return result;
            }
        }

        public EvalMethodModel GetModel(Guid id)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("select ID,BidSectionID,TenderListID,MethodType,ScoreType,StageNum,ResultSetType,IsHideBid,IsSubmit,SumScore,EvalSortType,Creator,CreateTime,Updator,UpdateTime from tb_EvalMethod  where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<EvalMethodModel>(sqlstr.ToString(), new { id }).FirstOrDefault();
            }
        }

        public IEnumerable<EvalMethodModel> PageList(EvalMethodVM vm, ref int total)
        {
            // Only the paging values are taken from vm, so no filter is applied; rows come in
            // ascending ID order and total is handed to DBHelper by reference.
            PPModel info = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_EvalMethod",
            };

            return dbHelper.PageList<EvalMethodModel>(info, ref total);
        }

        public IEnumerable<EvalMethodVM> PageList(EvalMethodVM vm)
        {
            PPModel info = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_EvalMethod",
            };
            var result = dbHelper.PageList<EvalMethodVM>(info);
            // The total is read back from info after the query, so the caller finds it on the vm
            // it passed in.
            vm.TotalNum = info.TotalNum;
            return result;
        }


        public bool UpdateEvalStepList(List<EvalStepVM> list)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("UPDATE tb_EvalStep SET Score=@Score,Weight=@Weight Where StepID=@StepID");
            var result = false;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int _execut = 0;
                    foreach (var item in list)
                        _execut += conn.Execute(sqlstr.ToString(), item, trans);

                    // Each StepID must hit one row for the batch to stand. For example, two items
                    // where one StepID matches nothing give 1 != 2, and both updates roll back. An
                    // empty list commits and returns true.
                    result = _execut == list.Count ? true : false;
                    if (result) trans.Commit(); else trans.Rollback();
                    conn.Close();
                }
                return result;
            }
        }


    }
}
