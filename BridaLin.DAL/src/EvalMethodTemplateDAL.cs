/*
 * Does data access for tb_EvalMethodTemplate rows: single-row insert, update, delete and lookup by
 * ID, a transactional multi-row delete, and two paging queries. Every method opens and disposes a
 * connection from the shared DBHelper instance, and Dapper maps model properties to the named SQL
 * parameters. Writes report success as a bool from affected-row counts.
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
    public class EvalMethodTemplateDAL : IEvalMethodTemplateDAL
    {
        /// <summary>
        /// Supplies the connections and the paging query for every method in this class.
        /// </summary>
        private DBHelper dbHelper = new DBHelper();

        public bool Insert(EvalMethodTemplateModel model)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("INSERT INTO tb_EvalMethodTemplate (ID,TemplateName,ProjectType,ScoreType,SumScore,SourceID,SourceProjectID,EnterpriseID,UseTimes,Updator,UpdateTime,Creator,CreateTime) VALUES (@ID,@TemplateName,@ProjectType,@ScoreType,@SumScore,@SourceID,@SourceProjectID,@EnterpriseID,@UseTimes,@Updator,@UpdateTime,@Creator,@CreateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Returns true for any positive affected count; a failing insert surfaces as an
                // exception from Execute rather than as false.
                return conn.Execute(sqlstr.ToString(), model) > 0 ? true : false;
            }
        }

        public bool Update(EvalMethodTemplateModel model)
        {
            StringBuilder sqlstr = new StringBuilder(); ;
            // The SET list covers all thirteen columns, so UseTimes, Creator and CreateTime are
            // written from the model on each update, not kept from the stored row.
            sqlstr.Append("UPDATE tb_EvalMethodTemplate SET ID=@ID,TemplateName=@TemplateName,ProjectType=@ProjectType,ScoreType=@ScoreType,SumScore=@SumScore,SourceID=@SourceID,SourceProjectID=@SourceProjectID,EnterpriseID=@EnterpriseID,UseTimes=@UseTimes,Updator=@Updator,UpdateTime=@UpdateTime,Creator=@Creator,CreateTime=@CreateTime Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sqlstr.ToString(), model) > 0 ? true : false;
            }
        }

        public bool Delete(Guid id)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("delete from tb_EvalMethodTemplate where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The id goes in as a string, while GetModel passes the Guid as is. False means no
                // row matched.
                return conn.Execute(sqlstr.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }
        }

        public bool MultiDelete(string[] ids)
        {
            var result = false;
            var sqlStr = "delete from tb_EvalMethodTemplate where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int _execut = 0;
                    foreach (string id in ids)
                    {
                        _execut += conn.Execute(sqlStr, new { id }, trans);
                    }
                    // Commits only when the rows removed add up to ids.Length exactly. For
                    // example, 4 ids of which one is already gone give 3 != 4 and a rollback. An
                    // empty array commits and returns true.
                    result = _execut == ids.Length ? true : false;
                    if (result) trans.Commit(); else trans.Rollback();
                    conn.Close();
                }
                return result;
            }
        }

        public EvalMethodTemplateModel GetModel(Guid id)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("select ID,TemplateName,ProjectType,ScoreType,SumScore,SourceID,SourceProjectID,EnterpriseID,UseTimes,Updator,UpdateTime,Creator,CreateTime from tb_EvalMethodTemplate  where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault yields null when no template has this ID.
                return conn.Query<EvalMethodTemplateModel>(sqlstr.ToString(), new { id }).FirstOrDefault();
            }
        }

        public IEnumerable<EvalMethodTemplateModel> PageList(EvalMethodTemplateVM vm, ref int total)
        {
            // No columns of vm other than PageIndex and PageSize reach the query; ordering is
            // fixed to ascending ID.
            PPModel info = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_EvalMethodTemplate",
            };

            return dbHelper.PageList<EvalMethodTemplateModel>(info, ref total);
        }

        public IEnumerable<EvalMethodTemplateVM> PageList(EvalMethodTemplateVM vm)
        {
            PPModel info = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_EvalMethodTemplate",
            };
            var result = dbHelper.PageList<EvalMethodTemplateVM>(info);
            // The count that DBHelper leaves on info after the query is copied back, so the caller
            // reads it from vm.TotalNum.
            vm.TotalNum = info.TotalNum;
            return result;
        }


    }
}
