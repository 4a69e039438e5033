/*
 * Stores and reads tb_Department rows with Dapper, and each method opens and disposes its own
 * connection from a per-instance DBHelper. Single-row writes succeed when a row is affected.
 * MultiDelete removes a batch of IDs in one transaction that commits only if every ID removed a
 * row. The two PageList overloads differ in how the total is returned: one through a ref argument,
 * the other by writing it onto the view model.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using BridaLin.IDAL;
using Maticsoft.DBUtility;
using BridaLin.Model;
using System.Collections.Generic;
using System.Data;
using Dapper;
using System.Linq;
using BridaLin.Log.Utility;
using BridaLin.ViewModel;
namespace BridaLin.DAL
{
    /// <summary>
    /// 数据访问类:Department
    /// </summary>
    public class DepartmentDAL : IDepartmentDAL
    {
        /// <summary>
        /// Every method opens a new connection through this helper.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();
        public DepartmentDAL()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(DepartmentModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // The parameters bind by name from DepartmentModel properties. Insert returns true
            // when at least one row is added.
            strSql.Append("INSERT INTO tb_Department (ID,DepartmentName,Remark,EnterpriseID,Creator,CreateTime) VALUES (@ID,@DepartmentName,@Remark,@EnterpriseID,@Creator,@CreateTime)");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                int effentCount = conneciton.Execute(strSql.ToString(), model);
                return effentCount > 0 ? true : false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DepartmentModel model)
        {
            StringBuilder strSql = new StringBuilder();
            // The row is matched by ID, and every column, including EnterpriseID and CreateTime,
            // is overwritten from the model.
            strSql.Append("UPDATE tb_Department SET ID=@ID,DepartmentName=@DepartmentName,Remark=@Remark,EnterpriseID=@EnterpriseID,Creator=@Creator,CreateTime=@CreateTime Where ID=@ID");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                int effentCount = conneciton.Execute(strSql.ToString(), model);
                return effentCount > 0 ? true : false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tb_Department where ID=@id");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                // The Guid is sent as a string, while GetModel binds the Guid value itself.
                int effentCount = conneciton.Execute(strSql.ToString(), new { id = id.ToString() });
                return effentCount > 0 ? true : false;
            }
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            bool result = false;
            string strSql = "delete from tb_Department where ID=@id";
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {                
                using (IDbTransaction transaction = conneciton.BeginTransaction())
                {
                    int count = 0;
                    foreach (var id in ids)
                    {
                        count+= conneciton.Execute(strSql, new { id = id }, transaction);                       
                    }
                    // All deletes are undone unless the affected rows equal ids.Length. For
                    // example, three ids where one matches nothing gives 2 against 3, so the batch
                    // rolls back. An empty array commits and returns true.
                    result = count == ids.Length ? true : false;
                    if (result == true)
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                    conneciton.Close();
                }
                return result;
            }
        }
        /// <summary>
        /// 获得数据实体模型
        /// </summary>
        public DepartmentModel GetModel(Guid id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,DepartmentName,Remark,EnterpriseID,Creator,CreateTime from tb_Department  where ID=@id");
            using (IDbConnection conneciton = dbHelper.OpenConnection())
            {
                // Returns null when no department has this ID.
                return conneciton.Query<DepartmentModel>(strSql.ToString(), new { id = id }).FirstOrDefault();
            }
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public IEnumerable<DepartmentModel> PageList(DepartmentVM vm,ref int total)
        {
            // TotalNum is not set here. The total comes back through the ref argument rather than
            // through ppModel.
            PPModel ppModel = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                Order = " ID ASC",
                TableName = "tb_Department"
            };
            // Rows map to DepartmentModel here, while the other overload maps to DepartmentVM.
            return dbHelper.PageList<DepartmentModel>(ppModel,ref total);
        }
        public IEnumerable<DepartmentVM> PageList(DepartmentVM vm)
        {
            PPModel ppModel = new PPModel()
            {
                PageIndex = vm.PageIndex,
                PageSize = vm.PageSize,
                TotalNum = vm.TotalNum,
                Order = " ID ASC",
                TableName = "tb_Department"
            };
            var lst= dbHelper.PageList<DepartmentVM>(ppModel);
            // Copies the total left in ppModel after the call onto vm, so callers of this overload
            // read it from vm.TotalNum.
            vm.TotalNum = ppModel.TotalNum;
            return lst;
        }
    }
}
