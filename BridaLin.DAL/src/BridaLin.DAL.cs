/*
 * Four data-access classes for the login, manager, manager-record and material-list tables, each
 * running parameterized SQL through Dapper on connections that DBHelper opens. Every method opens
 * its own connection inside a using block and binds model or anonymous-object properties to the @
 * placeholders by name, so calls share no state beyond each instance's DBHelper. Multi-row writes
 * run in one transaction and commit only when the summed affected-row count matches the number of
 * items. Paging is passed to DBHelper.PageList through a PPModel that carries table name, sort
 * clause, page index and size, with the total handed back by ref or on the view model.
 */
using BridaLin.QueryDTO;
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using Maticsoft.DBUtility;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using System.Data;
using System.Data.SqlClient;
using Dapper;
namespace BridaLin.DAL{
	///<summary>
	///数据访问类:LoginDAL
	///</summary>
	public class LoginDAL : ILoginDAL
    {   
        /// <summary>
        /// Each LoginDAL builds its own DBHelper and keeps no connection in a field; every method
        /// below opens one through OpenConnection and disposes it when its using block ends.
        /// </summary>
        private readonly DBHelper dbHelper =  new DBHelper();
        public LoginDAL()
		{}
        #region  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(BridaLin.Model.LoginModel model)
        {
			StringBuilder strSql=new StringBuilder();
            // Dapper fills each @name from the LoginModel property of the same name, so a
            // placeholder and its property must be renamed together or the statement fails.
            strSql.Append("INSERT INTO tb_Login (LoginId,UserCode,UserName,UserPWD,UserStatus,IsOnLine,EnterpriseID,UserType,CANumber,Remark) VALUES (@LoginId,@UserCode,@UserName,@UserPWD,@UserStatus,@IsOnLine,@EnterpriseID,@UserType,@CANumber,@Remark)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int rows = conn.Execute(strSql.ToString(), model);
                // True when at least one row was inserted; database errors reach the caller as
                // exceptions from Execute rather than as false.
                return rows > 0;
            }
        }		
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(BridaLin.Model.LoginModel model)
        {
			StringBuilder strSql=new StringBuilder();
            // LoginId is both set and matched on, so it is written back with the value it was
            // found by and the row's key never changes; every other listed column is overwritten
            // from the model, including with NULL where a property is null.
            strSql.Append("UPDATE tb_Login SET LoginId=@LoginId,UserCode=@UserCode,UserName=@UserName,UserPWD=@UserPWD,UserStatus=@UserStatus,IsOnLine=@IsOnLine,EnterpriseID=@EnterpriseID,UserType=@UserType,CANumber=@CANumber,Remark=@Remark Where LoginId=@LoginId");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int rows = conn.Execute(strSql.ToString(), model);
                // False here means no row had the given LoginId.
                return rows > 0;
            }
        }		
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(System.Guid id)
        {
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from tb_Login where LoginId=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The Guid is bound in its string form here, while GetModel binds the Guid value
                // itself.
                int rows = conn.Execute(strSql.ToString(), new { id = id.ToString() });
                return rows > 0;
            }
        }
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool MultiDelete(string[] ids)
		{
            bool result = false;
            string strSql = "delete from tb_Login where LoginId=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (var tran = conn.BeginTransaction())
                {
                    int okrows = 0;
                    foreach (string item in ids)
                    {
                        // Every delete is enlisted in the one transaction, so none of them is kept
                        // unless the commit below runs.
                        okrows += conn.Execute(strSql, new { id = item }, tran);
                    }
                    // Success needs exactly one row removed per id. Example: ids {a, b, c} where c
                    // does not exist gives okrows 2 against Length 3, so the transaction rolls
                    // back and a and b remain. A repeated id matches 0 rows the second time and
                    // also forces rollback; an empty array gives 0 == 0 and returns true.
                    result = okrows == ids.Length;
                    if (result) tran.Commit(); else tran.Rollback();
                    conn.Close();
                }
                return result;
            }
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BridaLin.Model.LoginModel GetModel(System.Guid id)
		{
		   StringBuilder strSql=new StringBuilder();
           strSql.Append("select LoginId,UserCode,UserName,UserPWD,UserStatus,IsOnLine,EnterpriseID,UserType,CANumber,Remark from tb_Login ");
           strSql.Append(" where LoginId=@id");
            using(IDbConnection conn=dbHelper.OpenConnection())
            {
				// FirstOrDefault yields null when no row matches, so callers must check before
				// using the result.
				return conn.Query<BridaLin.Model.LoginModel>( strSql.ToString(),new { id = id }).FirstOrDefault();
            }
		}
	
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IEnumerable<BridaLin.Model.LoginModel> PageList(BridaLin.ViewModel.LoginVM vm,ref int total)
		{
			// This overload returns rows typed as LoginModel and reports the row count through the
			// ref argument instead of through the view model.
			BridaLin.Model.PPModel ppmodel=new BridaLin.Model.PPModel();
            ppmodel.PageIndex = vm.PageIndex;
            ppmodel.PageSize = vm.PageSize;
            // Sorting on the same key column that Update and Delete use gives each page a fixed
            // row order.
            ppmodel.Order = " LoginId ASC";
            ppmodel.TableName = "tb_Login";

            // total goes to DBHelper.PageList by reference, and whatever that call leaves in it is
            // what the caller sees.
            return dbHelper.PageList<BridaLin.Model.LoginModel>(ppmodel, ref total);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IEnumerable<BridaLin.ViewModel.LoginVM> PageList(BridaLin.ViewModel.LoginVM vm)
		{
			BridaLin.Model.PPModel ppmodel=new BridaLin.Model.PPModel();
            ppmodel.PageIndex = vm.PageIndex;
            ppmodel.PageSize = vm.PageSize;
            // The caller's current TotalNum is forwarded so DBHelper receives it alongside the
            // page settings.
            ppmodel.TotalNum = vm.TotalNum;
            ppmodel.Order = " LoginId ASC";
            ppmodel.TableName = "tb_Login";

            IEnumerable<BridaLin.ViewModel.LoginVM> rows = dbHelper.PageList<BridaLin.ViewModel.LoginVM>(ppmodel);
            // Copied back only after the call so the view model passed in carries the total that
            // DBHelper left on ppmodel; vm is changed in place.
            vm.TotalNum = ppmodel.TotalNum;
            
            return rows;
		}
        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
namespace BridaLin.DAL{
	///<summary>
	///数据访问类:ManagerDAL
	///</summary>
	public class ManagerDAL : IManagerDAL
    {   
        /// <summary>
        /// ManagerDAL follows the same per-call connection pattern as LoginDAL but keys every row
        /// on the ID column.
        /// </summary>
        private readonly DBHelper dbHelper =  new DBHelper();
        public ManagerDAL()
		{}
        #region  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(BridaLin.Model.ManagerModel model)
        {
			StringBuilder strSql=new StringBuilder();
            // Creator, CreateTime, Updator and UpdateTime are taken straight from the model;
            // nothing here fills them in.
            strSql.Append("INSERT INTO tb_Manager (ID,Name,Pwd,DepartmentID,CurrentProjectID,LoginID,EnterpriseID,Creator,CreateTime,Updator,UpdateTime,Remark) VALUES (@ID,@Name,@Pwd,@DepartmentID,@CurrentProjectID,@LoginID,@EnterpriseID,@Creator,@CreateTime,@Updator,@UpdateTime,@Remark)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int rows = conn.Execute(strSql.ToString(), model);
                return rows > 0;
            }
        }		
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(BridaLin.Model.ManagerModel model)
        {
			StringBuilder strSql=new StringBuilder();
            // Creator and CreateTime are rewritten too, so a caller updating a manager should
            // start from the stored row, for example from GetModel, or those audit values are
            // replaced by whatever the model holds.
            strSql.Append("UPDATE tb_Manager SET ID=@ID,Name=@Name,Pwd=@Pwd,DepartmentID=@DepartmentID,CurrentProjectID=@CurrentProjectID,LoginID=@LoginID,EnterpriseID=@EnterpriseID,Creator=@Creator,CreateTime=@CreateTime,Updator=@Updator,UpdateTime=@UpdateTime,Remark=@Remark Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int rows = conn.Execute(strSql.ToString(), model);
                return rows > 0;
            }
        }		
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(System.Guid id)
        {
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from tb_Manager where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Returns false when no manager has that ID; the id is bound as text, as in the
                // other Delete methods.
                int rows = conn.Execute(strSql.ToString(), new { id = id.ToString() });
                return rows > 0;
            }
        }
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool MultiDelete(string[] ids)
		{
            bool result = false;
            string strSql = "delete from tb_Manager where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (var tran = conn.BeginTransaction())
                {
                    int okrows = 0;
                    foreach (string item in ids)
                    {
                        // Each id must remove exactly one row; any miss, duplicate or
                        // empty-looking id leaves the count short and the whole batch is rolled
                        // back.
                        okrows += conn.Execute(strSql, new { id = item }, tran);
                    }
                    result = okrows == ids.Length;
                    if (result) tran.Commit(); else tran.Rollback();
                    conn.Close();
                }
                return result;
            }
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BridaLin.Model.ManagerModel GetModel(System.Guid id)
		{
		   StringBuilder strSql=new StringBuilder();
           strSql.Append("select ID,Name,Pwd,DepartmentID,CurrentProjectID,LoginID,EnterpriseID,Creator,CreateTime,Updator,UpdateTime,Remark from tb_Manager ");
           strSql.Append(" where ID=@id");
            using(IDbConnection conn=dbHelper.OpenConnection())
            {
				// Null is returned when no manager matches the Guid.
				return conn.Query<BridaLin.Model.ManagerModel>( strSql.ToString(),new { id = id }).FirstOrDefault();
            }
		}
	
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IEnumerable<BridaLin.Model.ManagerModel> PageList(BridaLin.ViewModel.ManagerVM vm,ref int total)
		{
			BridaLin.Model.PPModel ppmodel=new BridaLin.Model.PPModel();
            ppmodel.PageIndex = vm.PageIndex;
            ppmodel.PageSize = vm.PageSize;
            ppmodel.Order = " ID ASC";
            ppmodel.TableName = "tb_Manager";

            // Same paging as the LoginModel overload, ordered by ID, with the count returned
            // through total.
            return dbHelper.PageList<BridaLin.Model.ManagerModel>(ppmodel, ref total);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IEnumerable<BridaLin.ViewModel.ManagerVM> PageList(BridaLin.ViewModel.ManagerVM vm)
		{
			BridaLin.Model.PPModel ppmodel=new BridaLin.Model.PPModel();
            ppmodel.PageIndex = vm.PageIndex;
            ppmodel.PageSize = vm.PageSize;
            ppmodel.TotalNum = vm.TotalNum;
            ppmodel.Order = " ID ASC";
            ppmodel.TableName = "tb_Manager";

            IEnumerable<BridaLin.ViewModel.ManagerVM> rows = dbHelper.PageList<BridaLin.ViewModel.ManagerVM>(ppmodel);
            // After the call the caller's ManagerVM holds the total DBHelper produced.
            vm.TotalNum = ppmodel.TotalNum;
            
            return rows;
		}
        #endregion  ExtensionMethod
        #endregion  BasicMethod
        /// <summary>
        /// 获取数据（GetNewModel）
        /// </summary>
        public ManagerModel GetNewModel(string mangerName)
        {
            StringBuilder strSql = new StringBuilder();
            // Reads the first row of tb_manager with no WHERE clause, no parameters and no ORDER
            // BY, so which row comes back is up to the database; LIMIT ties this statement to a
            // SQL dialect that accepts it. An empty table yields null.
            strSql.Append("SELECT * FROM tb_manager LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ManagerModel>(strSql.ToString(), null).FirstOrDefault();
            }
        }
    }
}
namespace BridaLin.DAL{
	///<summary>
	///数据访问类:ManagerRecordDAL
	///</summary>
	public class ManagerRecordDAL : IManagerRecordDAL
    {   
        /// <summary>
        /// ManagerRecordDAL holds project-to-manager records and uses the same
        /// DBHelper-per-instance, connection-per-call pattern.
        /// </summary>
        private readonly DBHelper dbHelper =  new DBHelper();
        public ManagerRecordDAL()
		{}
        #region  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(BridaLin.Model.ManagerRecordModel model)
        {
			StringBuilder strSql=new StringBuilder();
            // Creater is the column and property name as spelled in this table, and the
            // placeholder must match the model property exactly.
            strSql.Append("INSERT INTO tb_ManagerRecord (ID,ProjectID,ManagerID,Remark,Creater,CreateTime) VALUES (@ID,@ProjectID,@ManagerID,@Remark,@Creater,@CreateTime)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int rows = conn.Execute(strSql.ToString(), model);
                return rows > 0;
            }
        }		
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(BridaLin.Model.ManagerRecordModel model)
        {
			StringBuilder strSql=new StringBuilder();
            // CreateTime is overwritten on every update, so the model should carry the stored
            // value when only other fields change.
            strSql.Append("UPDATE tb_ManagerRecord SET ID=@ID,ProjectID=@ProjectID,ManagerID=@ManagerID,Remark=@Remark,Creater=@Creater,CreateTime=@CreateTime Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int rows = conn.Execute(strSql.ToString(), model);
                return rows > 0;
            }
        }		
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(System.Guid id)
        {
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from tb_ManagerRecord where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // False means no record with that ID existed.
                int rows = conn.Execute(strSql.ToString(), new { id = id.ToString() });
                return rows > 0;
            }
        }
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool MultiDelete(string[] ids)
		{
            bool result = false;
            string strSql = "delete from tb_ManagerRecord where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (var tran = conn.BeginTransaction())
                {
                    int okrows = 0;
                    foreach (string item in ids)
                    {
                        okrows += conn.Execute(strSql, new { id = item }, tran);
                    }
                    // Example: two ids that each match one row give okrows 2 == 2 and commit; if
                    // either is missing the count is 1 and neither delete is kept.
                    result = okrows == ids.Length;
                    if (result) tran.Commit(); else tran.Rollback();
                    conn.Close();
                }
                return result;
            }
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BridaLin.Model.ManagerRecordModel GetModel(System.Guid id)
		{
		   StringBuilder strSql=new StringBuilder();
           strSql.Append("select ID,ProjectID,ManagerID,Remark,Creater,CreateTime from tb_ManagerRecord ");
           strSql.Append(" where ID=@id");
            using(IDbConnection conn=dbHelper.OpenConnection())
            {
				// Returns null when the record is absent.
				return conn.Query<BridaLin.Model.ManagerRecordModel>( strSql.ToString(),new { id = id }).FirstOrDefault();
            }
		}
	
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IEnumerable<BridaLin.Model.ManagerRecordModel> PageList(BridaLin.ViewModel.ManagerRecordVM vm,ref int total)
		{
			BridaLin.Model.PPModel ppmodel=new BridaLin.Model.PPModel();
            ppmodel.PageIndex = vm.PageIndex;
            ppmodel.PageSize = vm.PageSize;
            ppmodel.Order = " ID ASC";
            ppmodel.TableName = "tb_ManagerRecord";

            // total is filled through DBHelper.PageList; records come back sorted by ID.
            return dbHelper.PageList<BridaLin.Model.ManagerRecordModel>(ppmodel, ref total);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IEnumerable<BridaLin.ViewModel.ManagerRecordVM> PageList(BridaLin.ViewModel.ManagerRecordVM vm)
		{
			BridaLin.Model.PPModel ppmodel=new BridaLin.Model.PPModel();
            ppmodel.PageIndex = vm.PageIndex;
            ppmodel.PageSize = vm.PageSize;
            ppmodel.TotalNum = vm.TotalNum;
            ppmodel.Order = " ID ASC";
            ppmodel.TableName = "tb_ManagerRecord";

            IEnumerable<BridaLin.ViewModel.ManagerRecordVM> rows = dbHelper.PageList<BridaLin.ViewModel.ManagerRecordVM>(ppmodel);
            // The record total is written onto the caller's view model after the page is fetched.
            vm.TotalNum = ppmodel.TotalNum;
            
            return rows;
		}
        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
namespace BridaLin.DAL{
	///<summary>
	///数据访问类:MaterialListDAL
	///</summary>
	public class MaterialListDAL : IMaterialListDAL
    {   
        /// <summary>
        /// MaterialListDAL manages bid material lines and adds a replace-all save for one bidder
        /// and section.
        /// </summary>
        private readonly DBHelper dbHelper =  new DBHelper();
        public MaterialListDAL()
		{}
        #region  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(BridaLin.Model.MaterialListModel model)
        {
			StringBuilder strSql=new StringBuilder();
            // ID is absent from the column list, so this statement never writes the model's ID
            // even though Update, Delete and GetModel all look rows up by it.
            strSql.Append("INSERT INTO tb_MaterialList (MaterialCode,MaterialName,MaterialBrand,Specification,Unit,OtherAttribute,DemandSide,Purpose,Quantity,UnitPrice,TotalPrice,Memo,BidderID,BidsectionID,BidderName) VALUES (@MaterialCode,@MaterialName,@MaterialBrand,@Specification,@Unit,@OtherAttribute,@DemandSide,@Purpose,@Quantity,@UnitPrice,@TotalPrice,@Memo,@BidderID,@BidsectionID,@BidderName)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int rows = conn.Execute(strSql.ToString(), model);
                return rows > 0;
            }
        }		

        /// <summary>
        /// 增加物料清单
        /// </summary>
        /// <param name="lstModel"></param>
        /// <returns></returns>
        public bool InsertMaterialList(List<MaterialListModel> lstModel)
        {
            bool result = false;
            // An empty list returns false without opening a connection; a null list throws from
            // Count() before any database work.
            if (lstModel.Count() == 0)
            {
                return false;
            }
            else
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("INSERT INTO tb_MaterialList (MaterialCode,MaterialName,MaterialBrand,Specification,Unit,OtherAttribute,DemandSide,Purpose,Quantity,UnitPrice,TotalPrice,Memo,BidderID,BidsectionID,BidderName) VALUES (@MaterialCode,@MaterialName,@MaterialBrand,@Specification,@Unit,@OtherAttribute,@DemandSide,@Purpose,@Quantity,@UnitPrice,@TotalPrice,@Memo,@BidderID,@BidsectionID,@BidderName)");
                using (IDbConnection conn = dbHelper.OpenConnection())
                {

                    using (var tran = conn.BeginTransaction())
                    {
                        try
                        {
                            // Only the first item's BidderID and BidsectionID decide which stored
                            // rows are cleared, so the list is expected to hold lines for one
                            // bidder and section; lines for other pairs are inserted without their
                            // old rows being removed.
                            var query = lstModel.FirstOrDefault();

                            string dsql = @"DELETE FROM tb_materiallist WHERE BidderID = @BidderID AND BidSectionID = @BidSectionID;";
                            // The delete runs in the same transaction as the inserts, so if saving
                            // fails the previous list stays in place; its affected-row count is
                            // not added to okrows.
                            conn.Execute(dsql.ToString(), new { BidderID = query.BidderID, BidSectionID = query.BidsectionID }, tran);

                            int okrows = 0;
                            foreach (MaterialListModel model in lstModel)
                            {
                                okrows += conn.Execute(strSql.ToString(), model, tran);
                                
                            }
                         


                            // Example: four models each inserting one row gives okrows 4 == Count
                            // 4, so the old lines are replaced and true is returned; any insert
                            // reporting 0 rows rolls everything back.
                            result = okrows == lstModel.Count;
                            if (result) tran.Commit(); else tran.Rollback();
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the delete or an insert rolls back the whole
                            // replacement; result stays false and the exception is not passed on,
                            // so the caller only sees false.
                            tran.Rollback();
                        }
                        

                        conn.Close();



                    }

                    // False after a rollback, true only after a commit.
                    return result;
                }
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(BridaLin.Model.MaterialListModel model)
        {
			StringBuilder strSql=new StringBuilder();
            // ID is set to the value it is matched on, so the row key is unchanged while every
            // other listed column takes the model's value.
            strSql.Append("UPDATE tb_MaterialList SET ID=@ID,MaterialCode=@MaterialCode,MaterialName=@MaterialName,MaterialBrand=@MaterialBrand,Specification=@Specification,Unit=@Unit,OtherAttribute=@OtherAttribute,DemandSide=@DemandSide,Purpose=@Purpose,Quantity=@Quantity,UnitPrice=@UnitPrice,TotalPrice=@TotalPrice,Memo=@Memo,BidderID=@BidderID,BidsectionID=@BidsectionID,BidderName=@BidderName Where ID=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int rows = conn.Execute(strSql.ToString(), model);
                return rows > 0;
            }
        }		
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(System.Guid id)
        {
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from tb_MaterialList where ID=@id");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // The Guid is converted to text before binding, as in the other Delete methods.
                int rows = conn.Execute(strSql.ToString(), new { id = id.ToString() });
                return rows > 0;
            }
        }
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool MultiDelete(string[] ids)
		{
            bool result = false;
            string strSql = "delete from tb_MaterialList where ID=@id";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                using (var tran = conn.BeginTransaction())
                {
                    int okrows = 0;
                    foreach (string item in ids)
                    {
                        // Every id runs in the shared transaction; the batch commits only when
                        // each removes exactly one material line.
                        okrows += conn.Execute(strSql, new { id = item }, tran);
                    }
                    result = okrows == ids.Length;
                    if (result) tran.Commit(); else tran.Rollback();
                    conn.Close();
                }
                return result;
            }
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BridaLin.Model.MaterialListModel GetModel(System.Guid id)
		{
		   StringBuilder strSql=new StringBuilder();
           strSql.Append("select ID,MaterialCode,MaterialName,MaterialBrand,Specification,Unit,OtherAttribute,DemandSide,Purpose,Quantity,UnitPrice,TotalPrice,Memo,BidderID,BidsectionID,BidderName from tb_MaterialList ");
           strSql.Append(" where ID=@id");
            using(IDbConnection conn=dbHelper.OpenConnection())
            {
				// Null comes back when no material line has that ID.
				return conn.Query<BridaLin.Model.MaterialListModel>( strSql.ToString(),new { id = id }).FirstOrDefault();
            }
		}
	
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public IEnumerable<BridaLin.ViewModel.MaterialListVM> PageList(BridaLin.ViewModel.MaterialListVM vm)
		{
			// Only the view-model form of paging exists for material lists, with no ref-total
			// overload.
			BridaLin.Model.PPModel ppmodel=new BridaLin.Model.PPModel();
            ppmodel.PageIndex = vm.PageIndex;
            ppmodel.PageSize = vm.PageSize;
            ppmodel.TotalNum = vm.TotalNum;
            ppmodel.Order = " ID ASC";
            ppmodel.TableName = "tb_MaterialList";

            IEnumerable<BridaLin.ViewModel.MaterialListVM> rows = dbHelper.PageList<BridaLin.ViewModel.MaterialListVM>(ppmodel);
            // The caller's MaterialListVM receives the total from ppmodel once DBHelper.PageList
            // returns.
            vm.TotalNum = ppmodel.TotalNum;
            
            return rows;
		}
        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
