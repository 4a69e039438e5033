/*
 * Reads and writes rows of tb_ProjectEvalRule through Dapper, opening one short-lived connection
 * per call from the class's DBHelper. Single-row methods bind a model or an anonymous object to
 * parameterised SQL and turn the affected-row count into a bool. MultiDelete runs all its deletes
 * in one transaction and keeps them only if every id removed a row. The two PageList overloads
 * pass table name, sort order and page settings to DBHelper.PageList. One reports the total
 * through a ref argument and the other reports it back on the view model.
 */
using Dapper;
using Maticsoft.DBUtility;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;


namespace BridaLin.DAL
{
    /// <summary>
    /// ProjectEvalRuleDAL数据访问类
    /// </summary>
    public class ProjectEvalRuleDAL : IProjectEvalRuleDAL
    {
        /// <summary>
        /// Every method here uses this helper, and each call opens its own connection from it and
        /// disposes that connection when its using block ends.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(ProjectEvalRuleModel model)
        {
            StringBuilder sbSql = new StringBuilder();
            // Dapper binds each @name to the property of the same name on model, so the caller
            // must fill all eight values, including the Id key, which nothing here generates.
            sbSql.Append("INSERT INTO tb_ProjectEvalRule (Id,sectionid,EvalTitle,IsScoreItem,Score,EvalContent,EvalStandard,OrderNo) VALUES (@Id,@sectionid,@EvalTitle,@IsScoreItem,@Score,@EvalContent,@EvalStandard,@OrderNo)");

            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sbSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ProjectEvalRuleModel model)
        {
            StringBuilder sbSql = new StringBuilder();
            // The WHERE clause matches on the same @Id that SET writes, so the key keeps its
            // value; if no row has that Id, 0 rows are affected and the method returns false.
            sbSql.Append("UPDATE tb_ProjectEvalRule SET Id=@Id,sectionid=@sectionid,EvalTitle=@EvalTitle,IsScoreItem=@IsScoreItem,Score=@Score,EvalContent=@EvalContent,EvalStandard=@EvalStandard,OrderNo=@OrderNo Where Id=@Id");

            using (var conn = dbHelper.OpenConnection())
            {
                return conn.Execute(sbSql.ToString(), model) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>	
        public bool Delete(System.Guid id)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("delete tb_ProjectEvalRule where Id=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // The Guid is sent in its string form, and the result is true only when at least
                // one row was deleted, so an unknown id returns false.
                return conn.Execute(sbSql.ToString(), new { id = id.ToString() }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string strSql = "delete tb_ProjectEvalRule where Id=@id";
            using (var conn = dbHelper.OpenConnection())
            {
                using (var ideTrans = conn.BeginTransaction())
                {
                    int effectNum = 0;
                    // All deletes share ideTrans, so they are kept or undone together. For
                    // example, ids {"a","a"} where a is one existing row deletes 1 row and then 0
                    // rows; 1 ≠ 2, so the first delete is rolled back too. An empty array gives 0
                    // == 0 and commits with true.
                    foreach (string id in ids)
                    {
                        effectNum = effectNum + conn.Execute(strSql, new { id = id }, ideTrans);
                    }
                    result = effectNum == ids.Length ? true : false;
                    if (result)
                    {
                        ideTrans.Commit();
                    }
                    else
                    {
                        ideTrans.Rollback();
                    }
                    conn.Close();
                }
                return result;
            }

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ProjectEvalRuleModel GetModel(System.Guid id)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("select Id,sectionid,EvalTitle,IsScoreItem,Score,EvalContent,EvalStandard,OrderNo from tb_ProjectEvalRule  where Id=@id");
            using (var conn = dbHelper.OpenConnection())
            {
                // FirstOrDefault yields null when no row has this id.
                return conn.Query<ProjectEvalRuleModel>(sbSql.ToString(), new { id = id }).FirstOrDefault();
            }


        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<ProjectEvalRuleModel> PageList(ProjectEvalRuleVM vm, ref int total)
        {
            PPModel ppModel = new PPModel();
            ppModel.PageIndex = vm.PageIndex;
            ppModel.PageSize = vm.PageSize;
            // vm supplies only PageIndex and PageSize, so none of its other fields filter the
            // rows; the whole table is paged in ascending Id order.
            ppModel.Order = " Id ASC";
            ppModel.TableName = "tb_ProjectEvalRule";
            return dbHelper.PageList<ProjectEvalRuleModel>(ppModel, ref total);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<ProjectEvalRuleVM> PageList(ProjectEvalRuleVM vm)
        {
            PPModel ppModel = new PPModel();
            ppModel.PageIndex = vm.PageIndex;
            ppModel.PageSize = vm.PageSize;
            // TotalNum goes in with the caller's value and is copied back from ppModel after the
            // call, so whatever total DBHelper.PageList leaves there reaches the caller through
            // vm.
            ppModel.TotalNum = vm.TotalNum;
            ppModel.Order = " Id ASC";
            ppModel.TableName = "tb_ProjectEvalRule";
            var result = dbHelper.PageList<ProjectEvalRuleVM>(ppModel);
            vm.TotalNum = ppModel.TotalNum;
            return result;

        }
        #endregion  基本方法

        #region  扩展方法

        #endregion  扩展方法
    }
}
