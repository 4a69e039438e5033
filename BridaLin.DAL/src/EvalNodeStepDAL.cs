/*
 * Maps tb_EvalNodeStep rows to and from EvalNodeStepModel with Dapper: insert, full-row update,
 * delete, lookup by ID, a multi-row delete inside one transaction, and two paging queries through
 * DBHelper. Each call opens its own connection from the helper and disposes it at the end of its
 * using block. The insert, update and select lists name the same eighteen columns, so a column
 * added to one statement must be added to the others to round-trip.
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
    public class EvalNodeStepDAL : IEvalNodeStepDAL
    {
        /// <summary>
        /// Holds the helper that opens every connection used by this DAL and runs the paging query.
        /// </summary>
        private DBHelper dbHelper = new DBHelper();

        public bool Insert(EvalNodeStepModel model)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("INSERT INTO tb_EvalNodeStep (ID,EvalProcessID,IsOpen,EvalStepID,IsEvalStep,NoEvalStepID,PreImagePath,ReviewEnum,OldImagePath,SortNum,Creator,CreateTime,Updator,UpdateTime,ExpertList,NodeName,StepType,ReviewModeType) VALUES (@ID,@EvalProcessID,@IsOpen,@EvalStepID,@IsEvalStep,@NoEvalStepID,@PreImagePath,@ReviewEnum,@OldImagePath,@SortNum,@Creator,@CreateTime,@Updator,@UpdateTime,@ExpertList,@NodeName,@StepType,@ReviewModeType)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Each @ placeholder is filled from the model property of the same name, so
                // properties like ExpertList or NodeName must exist on the model with these exact
                // names.
                return conn.Execute(sqlstr.ToString(), model) > 0 ? true : false;
            }
        }

        public bool Update(EvalNodeStepModel model)
        {
            StringBuilder sqlstr = new StringBuilder();
            // All eighteen columns are set from the model; returns false when no row has the
            // model's ID.
            sqlstr.Append("UPDATE tb_EvalNodeStep SET ID=@ID,EvalProcessID=@EvalProcessID,IsOpen=@IsOpen,EvalStepID=@EvalStepID,IsEvalStep=@IsEvalStep,NoEvalStepID=@NoEvalStepID,PreImagePath=@PreImagePath,ReviewEnum=@ReviewEnum,OldImagePath=@OldImagePath,SortNum=@SortNum,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,ExpertList=@ExpertList,NodeName=@NodeName,StepType=@StepType,ReviewModeType=@ReviewModeType Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sqlstr.ToString(), model) > 0 ? true : false;
            }
        }

        public bool Delete(Guid id)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("delete from tb_EvalNodeStep where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Binds the id as a string, unlike GetModel, which passes the Guid directly.
                return conn.Execute(sqlstr.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }
        }

        public bool MultiDelete(string[] ids)
        {
            var result = false;
            var sqlStr = "delete from tb_EvalNodeStep where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (IDbTransaction trans = conn.BeginTransaction())
                {
                    int _execut = 0;
                    foreach (string id in ids)
                    {
                        _execut += conn.Execute(sqlStr, new { id }, trans);
                    }
                    // The batch stands only if the summed affected rows match the number of ids.
                    // For example, deleting ids {x, y} where y matches nothing gives 1 != 2, and
                    // x's delete is rolled back too. An empty array commits and returns true.
                    result = _execut == ids.Length ? true : false;
                    if (result) trans.Commit(); else trans.Rollback();
                    conn.Close();
                }
                return result;
            }
        }

        public EvalNodeStepModel GetModel(Guid id)
        {
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("select ID,EvalProcessID,IsOpen,EvalStepID,IsEvalStep,NoEvalStepID,PreImagePath,ReviewEnum,OldImagePath,SortNum,Creator,CreateTime,Updator,UpdateTime,ExpertList,NodeName,StepType,ReviewModeType from tb_EvalNodeStep  where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Returns null when no node step carries this ID.
                return conn.Query<EvalNodeStepModel>(sqlstr.ToString(), new { id }).FirstOrDefault();
            }
        }

        public IEnumerable<EvalNodeStepModel> PageList(EvalNodeStepVM vm, ref int total)
        {
            // Paging takes only PageIndex and PageSize from vm, sorts by ID ascending, and passes
            // total by reference to DBHelper.
            PPModel info = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_EvalNodeStep",
            };

            return dbHelper.PageList<EvalNodeStepModel>(info, ref total);
        }

        public IEnumerable<EvalNodeStepVM> PageList(EvalNodeStepVM vm)
        {
            PPModel info = new PPModel
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_EvalNodeStep",
            };
            // PageList maps rows straight into EvalNodeStepVM; info.TotalNum is then copied back
            // to vm for the caller.
            var result = dbHelper.PageList<EvalNodeStepVM>(info);
            vm.TotalNum = info.TotalNum;
            return result;
        }


    }
}
