/*
 * Persists EvalPriceConfigModel rows in tb_EvalPriceConfig with Dapper and DBHelper-supplied
 * connections. It offers single-row insert, update, delete and lookup by ID, a multi-row delete
 * that commits only if every id removed a row, and paged listing in ID order. Each method owns its
 * connection for one call only; success of a write is reported as a bool built from affected-row
 * counts.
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
    public class EvalPriceConfigDAL : IEvalPriceConfigDAL
    {
        /// <summary>
        /// The only shared state: a helper used for every connection and for paging.
        /// </summary>
        private DBHelper dbHelper = new DBHelper();

        public bool Insert(EvalPriceConfigModel model)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("INSERT INTO tb_EvalPriceConfig (ID,StepID,EvalID,BidSectionID,EvalPriceMethodID,EvalPriceConfig,EvalPriceData,IsSubmit,Remark,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@StepID,@EvalID,@BidSectionID,@EvalPriceMethodID,@EvalPriceConfig,@EvalPriceData,@IsSubmit,@Remark,@Creator,@CreateTime,@Updator,@UpdateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Dapper reads @StepID, @EvalPriceData and the other parameters from same-named
                // model properties; any positive affected count gives true.
                return conn.Execute(sqlstr.ToString(), model) > 0 ? true : false;
            }
        }

        public bool Update(EvalPriceConfigModel model)
        {
            StringBuilder sqlstr = new StringBuilder();
            // Overwrites every column from the model, including the creation fields, so pass a
            // fully loaded model; no matching ID gives false.
            sqlstr.Append("UPDATE tb_EvalPriceConfig SET ID=@ID,StepID=@StepID,EvalID=@EvalID,BidSectionID=@BidSectionID,EvalPriceMethodID=@EvalPriceMethodID,EvalPriceConfig=@EvalPriceConfig,EvalPriceData=@EvalPriceData,IsSubmit=@IsSubmit,Remark=@Remark,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sqlstr.ToString(), model) > 0 ? true : false;
            }
        }

        public bool Delete(Guid id)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("delete from tb_EvalPriceConfig where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The Guid is bound as a string here, while GetModel binds the Guid value.
                return conn.Execute(sqlstr.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }
        }

        public bool MultiDelete(string[] ids)
        {
            var result = false;
            var sqlStr = "delete from tb_EvalPriceConfig where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int _execut = 0;
                    foreach (string id in ids)
                    {
                        _execut += conn.Execute(sqlStr, new { id }, trans);
                    }
                    // All ids are deleted in one transaction, and it is rolled back unless the
                    // deleted rows total ids.Length. For example, 5 ids with one duplicated delete
                    // 4 rows, 4 != 5, so nothing is removed. An empty array commits and returns
                    // true.
                    result = _execut == ids.Length ? true : false;
                    if (result) trans.Commit(); else trans.Rollback();
                    conn.Close();
                }
                return result;
            }
        }

        public EvalPriceConfigModel GetModel(Guid id)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("select ID,StepID,EvalID,BidSectionID,EvalPriceMethodID,EvalPriceConfig,EvalPriceData,IsSubmit,Remark,Creator,CreateTime,Updator,UpdateTime from tb_EvalPriceConfig  where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault gives null when no config row has this ID.
                return conn.Query<EvalPriceConfigModel>(sqlstr.ToString(), new { id }).FirstOrDefault();
            }
        }

        public IEnumerable<EvalPriceConfigModel> PageList(EvalPriceConfigVM vm, ref int total)
        {
            // Paging ignores every vm field except PageIndex and PageSize; rows are ordered by
            // ascending ID and total goes to DBHelper by reference.
            PPModel info = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_EvalPriceConfig",
            };

            return dbHelper.PageList<EvalPriceConfigModel>(info, ref total);
        }

        public IEnumerable<EvalPriceConfigVM> PageList(EvalPriceConfigVM vm)
        {
            PPModel info = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_EvalPriceConfig",
            };
            var result = dbHelper.PageList<EvalPriceConfigVM>(info);
            // The total is copied from info to vm after the query, so the caller reads the row
            // count on the vm it passed.
            vm.TotalNum = info.TotalNum;
            return result;
        }


    }
}
