/*
 * Stores and reads tb_EvalPriceMethod rows, which hold fields such as HtmlContent,
 * ExternalParameter, Score and Version, through Dapper. Single-row insert, full update, delete and
 * lookup by ID each open and dispose their own connection from DBHelper. A multi-row delete runs
 * inside one transaction. Two paging variants hand the table name and ID ordering to DBHelper.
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
    public class EvalPriceMethodDAL : IEvalPriceMethodDAL
    {
        /// <summary>
        /// The helper instance is shared by every method here for connections and paging.
        /// </summary>
        private DBHelper dbHelper = new DBHelper();

        public bool Insert(EvalPriceMethodModel model)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("INSERT INTO tb_EvalPriceMethod (ID,Name,HtmlContent,ExternalParameter,UsageFrequency,Introduction,IsSubmit,CreateTime,Creator,Updator,UpdateTime,Score,Remark,Version) VALUES (@ID,@Name,@HtmlContent,@ExternalParameter,@UsageFrequency,@Introduction,@IsSubmit,@CreateTime,@Creator,@Updator,@UpdateTime,@Score,@Remark,@Version)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Returns true when at least one row was inserted; Dapper fills each @ parameter
                // from the matching model property.
                return conn.Execute(sqlstr.ToString(), model) > 0 ? true : false;
            }
        }

        public bool Update(EvalPriceMethodModel model)
        {
            StringBuilder sqlstr = new StringBuilder();
            // Every column is rewritten from the model, including CreateTime, Creator and Version.
            // Only the row whose ID equals model.ID changes, and no match returns false.
            sqlstr.Append("UPDATE tb_EvalPriceMethod SET ID=@ID,Name=@Name,HtmlContent=@HtmlContent,ExternalParameter=@ExternalParameter,UsageFrequency=@UsageFrequency,Introduction=@Introduction,IsSubmit=@IsSubmit,CreateTime=@CreateTime,Creator=@Creator,Updator=@Updator,UpdateTime=@UpdateTime,Score=@Score,Remark=@Remark,Version=@Version Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sqlstr.ToString(), model) > 0 ? true : false;
            }
        }

        public bool Delete(Guid id)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("delete from tb_EvalPriceMethod where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The Guid is converted to a string before binding; GetModel in this class does
                // the same.
                return conn.Execute(sqlstr.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }
        }

        public bool MultiDelete(string[] ids)
        {
            var result = false;
            var sqlStr = "delete from tb_EvalPriceMethod where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int _execut = 0;
                    foreach (string id in ids)
                    {
                        _execut += conn.Execute(sqlStr, new { id }, trans);
                    }
                    // The delete is committed only if the rows removed match the number of ids.
                    // For example, 2 ids where one is unknown give 1 != 2, so the other delete is
                    // undone too. An empty array commits and returns true.
                    result = _execut == ids.Length ? true : false;
                    if (result) trans.Commit(); else trans.Rollback();
                    conn.Close();
                }
                return result;
            }
        }

        public EvalPriceMethodModel GetModel(Guid id)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("select ID,Name,HtmlContent,ExternalParameter,UsageFrequency,Introduction,IsSubmit,CreateTime,Creator,Updator,UpdateTime,Score,Remark,Version from tb_EvalPriceMethod  where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Unlike the other DALs' GetModel, this lookup binds the id as a string. It
                // returns null when no row matches.
                return conn.Query<EvalPriceMethodModel>(sqlstr.ToString(), new { id = id.ToString() }).FirstOrDefault();
            }
        }

        public IEnumerable<EvalPriceMethodModel> PageList(EvalPriceMethodVM vm, ref int total)
        {
            // Only paging values come from vm, with no filtering; the order is ascending ID and
            // total is passed to DBHelper by reference.
            PPModel info = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_EvalPriceMethod",
            };

            return dbHelper.PageList<EvalPriceMethodModel>(info, ref total);
        }

        public IEnumerable<EvalPriceMethodVM> PageList(EvalPriceMethodVM vm)
        {
            PPModel info = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_EvalPriceMethod",
            };
            var result = dbHelper.PageList<EvalPriceMethodVM>(info);
            // The total is read from info after the query and stored on vm, where the caller picks
            // it up.
            vm.TotalNum = info.TotalNum;
            return result;
        }


    }
}
