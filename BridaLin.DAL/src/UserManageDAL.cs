/*
 * Provides Dapper data access for the people in a tender evaluation: bidders, managers,
 * supervisors, experts, login accounts, system messages and electronic signatures. Most methods
 * open their own connection from the shared DBHelper and release it through a using block. Reads
 * map rows onto view models by column name. Writes that span several statements, such as adding a
 * manager or expert, setting a sole leader, batch supervisor inserts and system initialisation,
 * run in one transaction. Manager and expert creation also write a tb_Login account, after
 * LoginExDAL.IsHavingUser reports that none exists. ImportES copies signatures between sections by
 * reading through GetALLElectronicSignBySectionIDPersonID and writing through
 * InsertElectionicSign.
 */
using System.Data;
using BridaLin.QueryDTO;
using Dapper;
using Maticsoft.DBUtility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BridaLin.DB.Common.Utility;
using FileHelp = BridaLin.Common.Utility.FileHelp;
using BridaLin.DB.Utility;
using BridaLin.IDAL;
using BridaLin.Log.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.DAL
{

    /// <summary>
    /// 人员管理DAL
    /// </summary>
    public class UserManageDAL : IUserManageDAL
    {
        /// <summary>
        /// One DBHelper per DAL instance serves every method. Each call opens a new connection from
        /// it, and the using blocks dispose that connection before the method returns, so no
        /// connection is held between calls.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 通过单位名称获取单位信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public BidderVM GetBidderByName(string name)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from tb_Bidder where name=@name");
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                // FirstOrDefault returns null when no tb_Bidder row has the name, and only the
                // first row when several share it.
                return conn.Query<BidderVM>(sb.ToString(), new { name }).FirstOrDefault();
            }

        }

        /// <summary>
        /// 获取通过初步评审的投标人
        /// </summary>
        /// <param name="bidID"></param>
        /// <returns></returns>
        public List<BidderVM> GetPassList(string bidID)
        {
            StringBuilder sb = new StringBuilder();
            // A bidder passes when its tb_bidderrecord row in the section has IsPass not 0, IsSign
            // 1, and IsImportSuccess null or any value but 2. The WHERE clause tests t2 columns,
            // so bidders with no record in the section drop out despite the LEFT JOIN. Rows come
            // back in the record's SortNumber order.
            sb.Append(@"select t1.* from tb_Bidder t1
                            LEFT JOIN tb_bidderrecord t2 on t1.ID=t2.BidderID
                            where t2.BidSectionID=@bidsection and t2.IsPass!=0 and t2.IsSign=1  and (t2.IsImportSuccess is null or t2.IsImportSuccess!=2)
 
                            order by t2.SortNumber");
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                return conn.Query<BidderVM>(sb.ToString(), new { bidsection = bidID }).ToList();
            }
        }

        /// <summary>
        /// 获取通过步骤的投标人
        /// </summary>
        /// <param name="bidID"></param>
        /// <param name="stepID"></param>
        /// <returns></returns>
        public List<BidderVM> GetPassStepList(string bidID, string stepID)
        {
            StringBuilder sb = new StringBuilder();
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                // The two dialect branches differ only in the null function and the select list.
                // SQL Server requires ORDER BY columns to appear in the select list when DISTINCT
                // is used, so that branch also selects t2.SortNumber.
                if (dbHelper.dbType == DBType.MySql)
                {
                    // t3 is the node of the step the bidder last passed and t4 the node of the
                    // requested step. A bidder qualifies when the requested SortNum is at or below
                    // its passed SortNum. Example: requested 3, passed 5 gives kept; passed 2
                    // gives dropped. With no PassedStepId, t3 is null and 100 is used, so the
                    // bidder is kept for any step up to SortNum 100. DISTINCT collapses duplicate
                    // rows the joins produce.
                    sb.Append(@"select DISTINCT t1.* from tb_Bidder t1
                        INNER JOIN tb_bidderrecord t2 on t1.ID=t2.BidderID
                        LEFT JOIN tb_evalnode t3 on t3.EvalStepID=t2.PassedStepId 
                        INNER JOIN tb_evalnode t4 on t4.EvalStepID=@stepID
                        where t4.SortNum<=IFNULL(t3.SortNum,100) and t2.BidSectionID=@bidsection and t2.IsSign=1  and (t2.IsImportSuccess is null or t2.IsImportSuccess!=2) 
                        order by t2.SortNumber ");
                }
                else if (dbHelper.dbType == DBType.MsSql)
                {
                    sb.Append(@"select DISTINCT t1.*, t2.SortNumber from tb_Bidder t1
                        INNER JOIN tb_bidderrecord t2 on t1.ID=t2.BidderID
                        LEFT JOIN tb_evalnode t3 on t3.EvalStepID=t2.PassedStepId 
                        INNER JOIN tb_evalnode t4 on t4.EvalStepID=@stepID
                        where t4.SortNum<=ISNULL(t3.SortNum,100) and t2.BidSectionID=@bidsection and t2.IsSign=1  and (t2.IsImportSuccess is null or t2.IsImportSuccess!=2) 
                        order by t2.SortNumber ");
                }
                // Both dialect queries use the same two placeholders, @bidsection and @stepID, so
                // one parameter object serves either branch.
                return conn.Query<BidderVM>(sb.ToString(), new { bidsection = bidID, stepID = stepID }).ToList();
            }
        }

        /// <summary>
        /// 获取单位信息
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public BidderVM GetBidderVMData(BidderVM vm)
        {
            // Looks for a different bidder (ID not equal) in the same enterprise with the same
            // name or the same phone. A non-null result means vm's name or phone is already held
            // by another bidder; null means no clash.
            string sql = @"SELECT * from tb_bidder where ID<>@id and EnterpriseID=@EnterpriseID and (Name=@Name or ContactPhone=@phone)";
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                return conn.Query<BidderVM>(sql, new { vm.Name, vm.ID, phone = vm.ContactPhone, vm.EnterpriseID }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 判断输入的投标人联系电话在本标段是否已存在
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool IsHaveBidder(BidderRecordVM vm)
        {
            // Only bidders registered in the given section through tb_BidderRecord are considered.
            // It also excludes vm.BidderID itself and keeps to the same enterprise and contact
            // phone.
            string sql = @"SELECT Name from tb_bidder a inner join tb_BidderRecord b on a.ID = b.BidderID where ContactPhone=@phone and a.ID<>@id and a.EnterpriseID=@EnterpriseID and b.BidSectionID=@sectionID;";

            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                // The untyped Query materialises every matching row before Count. The method
                // returns true when at least one other bidder in the section uses that phone.
                return conn.Query(sql, new { phone = vm.ContactPhone, id = vm.BidderID, vm.EnterpriseID, sectionID = vm.BidSectionID }).Count() > 0 ? true : false;
            }
        }

        /// <summary>
        /// 投标人/通过标段编号获取投标人列表
        /// </summary>
        /// <param name="bidsection"></param>
        /// <returns></returns>
        public List<BidderVM> GetList(string bidsection)
        {
            StringBuilder sb = new StringBuilder();
            // Unlike GetListByRecord, this returns every bidder of the section regardless of
            // IsSign or IsImportSuccess. It also copies SortNumber and IsSign from the record onto
            // each view model.
            sb.Append("select a.*,b.SortNumber,b.IsSign from tb_Bidder a,tb_bidderrecord b where a.ID=b.BidderID and b.BidSectionID=@bidsection ORDER BY b.SortNumber ");
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                return conn.Query<BidderVM>(sb.ToString(), new { bidsection }).ToList();
            }
        }
        /// <summary>
        /// 投标人/通过标段编号获取投标人基本信息列表
        /// </summary>
        /// <param name="bidsectionID"></param>
        /// <returns></returns>
        public List<BidderVM> GetListByRecord(string bidsectionID)
        {
            StringBuilder sb = new StringBuilder();
            // Keeps signed bidders (isSign 1) whose IsImportSuccess is null or not 2, ordered by
            // SortNumber. This is the same filter as GetPassList without the IsPass test.
            sb.Append(@"select t1.* from tb_Bidder t1 inner join tb_bidderrecord t2 on t1.ID=t2.BidderID  WHERE t2.BidSectionID=@bidsection and t2.isSign=1 
            and (t2.IsImportSuccess is null or t2.IsImportSuccess!=2)
             order by t2.SortNumber ");

            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                return conn.Query<BidderVM>(sb.ToString(), new { bidsection = bidsectionID }).ToList();
            }
        }

        /// <summary>
        /// 获取单位的部门列表
        /// </summary>
        /// <param name="EnterpriseID"></param>
        /// <returns></returns>
        public List<DepartmentVM> GetDepartmentList(string EnterpriseID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from tb_Department where EnterpriseID=@ID ");
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                // The enterprise id is bound to the @ID placeholder; an enterprise with no
                // departments yields an empty list.
                return conn.Query<DepartmentVM>(sb.ToString(), new { ID = EnterpriseID }).ToList();
            }
        }


        #region 管理员管理

        /// <summary>
        /// 返回查询的数据
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public ManagerVM GetManagerVM(ManagerVM vm)
        {
            // Finds the manager of one department within an enterprise. FirstOrDefault returns
            // null when there is none and the first row when the department has several.
            string sql = @"SELECT * from tb_manager where  DepartmentID=@departId and EnterpriseID=@EnterpriseID;";

            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                return conn.Query<ManagerVM>(sql, new { departId = vm.DepartmentID, vm.EnterpriseID }).FirstOrDefault();
            }
        }



        /// <summary>
        /// 获取管理员列表
        /// </summary>
        /// <param name="EnterpriseID"></param>
        /// <returns></returns>
        public List<ManagerVM> GetManagerList(string EnterpriseID)
        {
            // The inner join keeps only managers whose DepartmentID matches an existing
            // tb_Department row, so managers without a valid department are left out.
            string sql = @"SELECT t.* from tb_manager t inner join tb_Department d on t.DepartmentID=d.ID where t.EnterpriseID=@EnterpriseID";
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                return conn.Query<ManagerVM>(sql, new { EnterpriseID }).ToList();
            }
        }

        /// <summary>
        /// 新增管理员
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool AddManager(ManagerVM vm)
        {
            StringBuilder sb = new StringBuilder();
            // Dapper binds each @name in the column list to the same-named property of vm.
            sb.Append("INSERT INTO tb_Manager (ID,Name,Pwd,DepartmentID,CurrentProjectID,LoginID,Creator,CreateTime,EnterpriseID,Remark) VALUES (@ID,@Name,@Pwd,@DepartmentID,@CurrentProjectID,@LoginID,@Creator,@CreateTime,@EnterpriseID,@Remark)");
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                using (var transaction = conn.BeginTransaction())
                {
                    // Both counters start at 1, and the commit check below needs both to be
                    // positive. A zero-row manager insert alone is therefore enough to roll back,
                    // because the login insert is then skipped and userresult keeps 1.
                    int result = 1;
                    int userresult = 1;
                    try
                    {
                        LoginExDAL loginEx = new LoginExDAL();
                        // Builds the manager's login account with UserGroup 2 and UserStatus 1.
                        // UserCode is set to the manager's Name, and vm.Pwd is stored as given.
                        UserInfoVM userinfovm = new UserInfoVM();
                        userinfovm.LoginId = vm.LoginID;
                        userinfovm.EnterpriseID = vm.EnterpriseID;
                        userinfovm.UserName = vm.Name;
                        userinfovm.UserPwd = vm.Pwd;
                        userinfovm.UserStatus = 1;
                        userinfovm.UserCode = vm.Name;
                        userinfovm.UserGroup = 2;

                        // The existence check runs through a separate LoginExDAL, outside this
                        // transaction. When the account already exists, nothing is inserted and
                        // false is returned.
                        if (!loginEx.IsHavingUser(userinfovm))
                        {
                            result = conn.Execute(sb.ToString(), vm, transaction);
                            if (result > 0)
                            {
                                // LoginVM properties not assigned here (IsOnLine, CANumber,
                                // Remark) are bound with whatever defaults LoginVM gives them.
                                LoginVM model = new LoginVM();

                                model.UserCode = userinfovm.UserCode;
                                model.LoginId = userinfovm.LoginId;
                                model.LoginId = userinfovm.LoginId;
                                model.UserStatus = userinfovm.UserStatus;
                                model.UserType = userinfovm.UserGroup;
                                model.EnterpriseID = userinfovm.EnterpriseID;
                                model.UserName = userinfovm.UserName;
                                model.UserPWD = userinfovm.UserPwd;
                                string sql = @"INSERT INTO tb_Login (LoginId,UserCode,UserName,UserPWD,UserStatus,IsOnLine,UserType,CANumber,Remark,EnterpriseID) values
                                (@LoginId,@UserCode,@UserName,@UserPWD,@UserStatus,@IsOnLine,@UserType,@CANumber,@Remark,@EnterpriseID ) ;";

                                // The login row is inserted in the same transaction as the
                                // tb_Manager row, so both rows commit together or neither does.
                                userresult = conn.Execute(sql.ToString(), model, transaction);
                                if (userresult < 0)
                                {
                                    transaction.Rollback();
                                    return false;
                                }

                            }
                            // Commits only when both inserts wrote rows; otherwise the manager row
                            // is rolled back.
                            if (result > 0 && userresult > 0)
                            {
                                transaction.Commit();
                                conn.Close();
                                return true;
                            }
                            else
                            {
                                transaction.Rollback();
                                conn.Close();
                                return false;
                            }

                        }
                        else
                        {

                            return false;
                        }


                    }
                    catch (Exception ex)
                    {
                        // Any exception from the inserts rolls back both rows and is logged
                        // through LogHelper. The caller only sees false.
                        transaction.Rollback();
                        conn.Close();
                        LogHelper.WriteException(ex);
                        return false;
                    }
                }
            }
        }

        #endregion


        #region 监督员管理

        /// <summary>
        /// 通过标段id查询监督员，包括标段基本信息
        /// </summary>
        /// <param name="_bidSectionID">标段id</param>
        /// <returns></returns>
        public List<SupervisionVM> GeSupervisiontList(string _bidSectionID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"select * from tb_Supervision where BidSectionID=@id");
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                // Returns every supervisor of the section, or an empty list when there are none.
                return conn.Query<SupervisionVM>(sb.ToString(), new { id = _bidSectionID }).ToList();
            }
        }

        /// <summary>
        /// 监督员批量插入
        /// </summary>
        /// <param name="list">插入数据集</param>
        /// <returns></returns>
        public bool BatchInsertSupervision(List<SupervisionVM> list)
        {
            bool flag = false;
            // Dapper binds each SupervisionVM property to the placeholder of the same name.
            string sql = $"INSERT INTO tb_Supervision (ID,Name,BidSectionID,Phone,Title,Company,LoginID,Creator,CreateTime) VALUES (@ID,@Name,@BidSectionID,@Phone,@Title,@Company,@LoginID,@Creator,@CreateTime)";
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                using (var transaction = conn.BeginTransaction())
                {
                    int i = 0;
                    foreach (var vm in list)
                    {
                        // Every insert shares the one transaction, and i accumulates the rows
                        // written.
                        i += conn.Execute(sql, vm, transaction);
                    }
                    // Commits only when the rows written equal the item count. Example: with 3
                    // items, if one inserts 0 rows then i is 2 and all are rolled back. An empty
                    // list gives 0 == 0, which commits nothing and returns true. An exception from
                    // Execute propagates to the caller before any commit.
                    flag = i == list.Count ? true : false;
                    if (flag)
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                }
                return flag;
            }
        }

        /// <summary>
        /// 删除标段下的监督员
        /// </summary>
        /// <param name="sectionId">标段id</param>
        /// <returns></returns>
        public bool DeleteBySectionId(string sectionId)
        {
            string sql = "DELETE from tb_Supervision where BidSectionID=@Section;";
            bool flag = false;
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                using (var transaction = conn.BeginTransaction())
                {
                    // Succeeds only when at least one supervisor was deleted. A section with no
                    // supervisors returns false, and the rollback then has nothing to undo.
                    flag = conn.Execute(sql, new { Section = sectionId }, transaction) > 0 ? true : false;
                    if (flag)
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                    conn.Close();
                }
            }
            return flag;
        }

        #endregion

        #region 专家管理


        /// <summary>
        /// 在专家评标前修改专家的状态
        /// </summary>
        public string UpdateExpertState(string bidID)
        {
            StringBuilder sb = new StringBuilder();
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                // MySQL accepts a comma-joined multi-table UPDATE; the SQL Server branch expresses
                // the same change with an IN subquery. Either way, every expert with a record in
                // the section gets IsOnline '0'.
                if(dbHelper.dbType ==DBType.MySql)
                {
                    sb.Append(@"UPDATE tb_Experter t1,tb_ExperterRecord t2 SET t1.IsOnline='0' Where
                            t1.ID=t2.ExperterID and t2.BidSectionID=@BidSectionID");
                }else if(dbHelper.dbType==DBType.MsSql)
                {
                    sb.Append(@"update tb_Experter set IsOnline='0' where ID in
                        (select ExperterID as ID from tb_ExperterRecord t2 where t2.BidSectionID = @BidSectionID);");
                }
                // Returns "Y" when at least one expert row changed and "N" otherwise, including
                // when the section has no experts.
                return conn.Execute(sb.ToString(), new { BidSectionID = bidID }) > 0 ? "Y" : "N";
            }
        }

        /// <summary>
        /// 新增专家
        /// </summary>
        public int InsertExperter(ExperterVM VM)
        {
            string sql = string.Empty;
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                LoginExDAL loginEx = new LoginExDAL();
                UserInfoVM userinfovm = new UserInfoVM();
                // Builds the expert's account with UserGroup 3, using the expert's name as both
                // UserCode and UserName. The password is derived from the phone through
                // FileHelp.GetMD5ByCrypt.
                userinfovm.UserCode = VM.Name;
                userinfovm.UserName = VM.Name;
                userinfovm.UserPwd = FileHelp.GetMD5ByCrypt(VM.Phone);
                userinfovm.UserGroup = 3;
                userinfovm.LoginId = VM.LoginID;
                userinfovm.EnterpriseID = VM.EnterpriseID;
                userinfovm.UserStatus = 1;
                // Return codes: 2 means the account already exists and nothing was written. 0
                // means the account insert failed. Any other value is the row count of the
                // tb_Experter insert, which is 1 for the normal single row or 0 if it wrote
                // nothing.
                if (!loginEx.IsHavingUser(userinfovm))
                {
                    using (var transaction = conn.BeginTransaction())
                    {
                        // The private AddUser overload enlists the tb_Login insert in this
                        // transaction, so a failed tb_Experter insert also removes the new
                        // account.
                        if (AddUser(userinfovm, conn, transaction))
                        {
                            sql = $" INSERT INTO tb_Experter(ID,Name,Company,LoginID,Title,Phone,Creator,CreateTime,EnterpriseID,IsOnline) VALUES (@ID,@Name,@Company,@LoginID,@Title,@Phone,@Creator,@CreateTime,@EnterpriseID,@IsOnline)";
                            int result = conn.Execute(sql, VM, transaction);
                            if (result > 0)
                            {
                                transaction.Commit();
                            }
                            else
                            {
                                transaction.Rollback();
                            }
                            return result;
                        }
                        else
                        {
                            transaction.Rollback();
                            return 0;
                        }
                    }
                }
                else
                {
                    conn.Close();
                    return 2;
                }
            }
        }

        /// <summary>
        /// 获取专家评审列表
        /// </summary>
        /// <param name="bidSectionID"></param>
        /// <returns></returns>
        public List<ExperterVM> GetListBySectionID(string bidSectionID)
        {
            List<ExperterVM> lsExperter = null;
            StringBuilder sb = new StringBuilder();

            // Records with EvalState 2 are excluded; GetALLBySectionID runs the same query without
            // this filter.
            sb.Append(@"SELECT a.*,b.IsLeader from tb_experter a INNER JOIN tb_experterrecord b
                        on a.ID = b.ExperterID WHERE b.BidSectionID=@SectionID and b.EvalState!=2 ");
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                lsExperter = conn.Query<ExperterVM>(sb.ToString(), new { SectionID = bidSectionID }).ToList();
                RecordDAL recordDAL = new RecordDAL();
                foreach (var experter in lsExperter)
                {
                    // Each expert gets its ExperterRecord through RecordDAL.GetVMByExperterID, one
                    // extra lookup per expert, while this connection stays open.
                    experter.ExperterRecord = recordDAL.GetVMByExperterID(experter.ID, bidSectionID);
                }
                return lsExperter;
            }
        }

        /// <summary>
        /// 获取所有评审专家（包括已删除的专家）
        /// </summary>
        /// <param name="bidSectionID"></param>
        /// <returns></returns>
        public List<ExperterVM> GetALLBySectionID(string bidSectionID)
        {
            List<ExperterVM> lsExperter = null;
            StringBuilder sb = new StringBuilder();

            // The same query as GetListBySectionID without the EvalState filter, so experts whose
            // record has EvalState 2 are included.
            sb.Append(@"SELECT a.*,b.IsLeader from tb_experter a INNER JOIN tb_experterrecord b
                        on a.ID = b.ExperterID WHERE b.BidSectionID=@SectionID ");
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                lsExperter = conn.Query<ExperterVM>(sb.ToString(), new { SectionID = bidSectionID }).ToList();
                RecordDAL recordDAL = new RecordDAL();
                foreach (var experter in lsExperter)
                {
                    experter.ExperterRecord = recordDAL.GetVMByExperterID(experter.ID, bidSectionID);
                }
                return lsExperter;
            }
        }



        /// <summary>
        /// 判断当前专家是否存在
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public ExperterVM GetExperterByName(ExperterVM vm)
        {
            StringBuilder sb = new StringBuilder();
            // Matches on phone only. When several experts share the phone, the first row is
            // returned.
            sb.Append(@"SELECT a.* from tb_experter a where Phone=@Num");
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                return conn.Query<ExperterVM>(sb.ToString(), new { Num = vm.Phone }).FirstOrDefault();
            }

        }

        #endregion

        /// <summary>
        /// 判断当前监督员是否存在
        /// </summary>
        /// <param name="vm">监督员页面传来的基本信息</param>
        /// <returns></returns>
        public SupervisionVM GetSupervisionByPhone(SupervisionVM vm)
        {
            StringBuilder sb = new StringBuilder();

            // A supervisor matches by its own phone and by the enterprise of its tb_login account.
            // The descending CreateTime order plus FirstOrDefault picks the newest match. Columns
            // from both tables map onto SupervisionVM by name.
            sb.Append(@"select * from tb_login t1 inner join tb_supervision t2 on t1.LoginId = t2.LoginID
                where t2.Phone = @Phone and t1.EnterpriseID = @EnterpriseID order by CreateTime desc;");


            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                return conn.Query<SupervisionVM>(sb.ToString(), new { vm.Phone, vm.EnterpriseID }).FirstOrDefault();
            }
        }

        #region 指定负责人

        /// <summary>
        /// Makes the given expert the only record with IsLeader 1 in the section. It first clears
        /// IsLeader on every other record, then sets this one, both in one transaction. If the
        /// expert has no record in the section, the second update touches 0 rows, the clearing is
        /// rolled back too, and false is returned.
        /// </summary>
        public bool SetLead(string id, string bidID)
        {
            //将状态为1的专家清零
            string sql1 = @"update tb_experterrecord set IsLeader=0 where ExperterID<>@id and BidSectionID=@bidID";
            //将当前专家状态改为1
            string sql2 = " update tb_experterrecord set IsLeader=1 where ExperterID=@id and BidSectionID=@bidID ";
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {

                using (var transaction = conn.BeginTransaction())
                {
                    conn.Execute(sql1, new { id, bidID }, transaction);
                    var result = conn.Execute(sql2, new { id, bidID }, transaction);
                    if (result > 0)
                    {
                        transaction.Commit();
                        return true;
                    }
                    transaction.Rollback();
                    return false;
                }

            }
        }

        #endregion
        /// <summary>
        /// 保存负责人和组长
        /// </summary>
        /// <param name="ExperterID"></param>
        /// <param name="BidSectionID"></param>
        /// <param name="IsLeader"></param>
        /// <returns></returns>
        public bool SaveLead(string ExperterID, string BidSectionID, int IsLeader)
        {
            // sql1 writes the requested IsLeader value onto the chosen expert's record. sql2
            // demotes the other experts in the same section.
            string sql1 = @" update tb_experterrecord set IsLeader=@IsLeader where ExperterID=@ExperterID and BidSectionID=@BidSectionID ";
            string sql2 = @"update tb_experterrecord set IsLeader=(case IsLeader when 1 then 2 when 4 then 3 else IsLeader end) where ExperterID<>@ExperterID and BidSectionID=@BidSectionID";
            int result;
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {

                result = conn.Execute(sql1, new { ExperterID, BidSectionID, IsLeader });
                // Only the values 1 and 4 demote others: their 1 becomes 2 and their 4 becomes 3,
                // while other values stay. Example: A=1, B=4, C=0; saving C with 4 gives C=4, A=2,
                // B=3. The two updates are separate statements with no transaction.
                if (IsLeader == 1 || IsLeader == 4)
                {
                    conn.Execute(sql2, new { ExperterID, BidSectionID, IsLeader });
                }

            }

            // True when the chosen expert's record was updated, whatever the demoting update
            // changed.
            return result > 0;

        }

        /// <summary>
        /// 新增账号
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool AddUser(UserInfoVM vm)
        {
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                // Opens its own connection and passes a null transaction, so the insert stands on
                // its own.
                return AddUser(vm, conn, null);
            }
        }

        /// <summary>
        /// 在调用方的连接和事务中新增账号
        /// </summary>
        private bool AddUser(UserInfoVM vm, IDbConnection conn, IDbTransaction transaction)
        {
            StringBuilder sb = new StringBuilder();
            // UserGroup is stored as UserType, UserCA as CANumber and Memo as Remark. IsOnLine is
            // not in the column list.
            sb.Append("INSERT INTO tb_Login (LoginId,UserCode,UserName,UserPWD,UserStatus,EnterpriseID,UserType,CANumber,Remark)\r\n            VALUES (@LoginId,@UserCode,@UserName,@UserPWD,@UserStatus,@EnterpriseID,@UserType,@CANumber,@Remark)");
            return conn.Execute(sb.ToString(), new { vm.LoginId, vm.UserCode, vm.UserName, vm.UserPwd, vm.UserStatus, vm.EnterpriseID, UserType = vm.UserGroup, CANumber = vm.UserCA, Remark = vm.Memo }, transaction) > 0 ? true : false;
        }
        /// <summary>
        /// 修改账号表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool UpdateUser(UserInfoVM vm)
        {
            StringBuilder sb = new StringBuilder();
            // The row is found by LoginId. UserType and CANumber are not in the SET list, so they
            // keep their stored values, while UserPWD is overwritten with vm.UserPwd as given.
            sb.Append("UPDATE tb_Login SET UserCode=@UserCode,UserName=@UserName,UserPWD=@UserPWD,UserStatus=@UserStatus,EnterpriseID=@EnterpriseID,Remark=@Remark Where LoginId=@LoginId");
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                return conn.Execute(sb.ToString(), new { vm.LoginId, vm.UserCode, vm.UserName, vm.UserPwd, vm.UserStatus, vm.EnterpriseID, vm.UserGroup, vm.UserCA, Remark = vm.Memo }) > 0 ? true : false;
            }
        }

        /// <summary>
        /// 获取单个待处理的系统消息
        /// </summary>
        /// <param name="EnterpriseID"></param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public MessagePushVM GetSingleMessage(string EnterpriseID, string UserID)
        {
            StringBuilder sb = new StringBuilder();
            // Selects the enterprise's messages for which the user has no tb_messagerelation row,
            // oldest first. FirstOrDefault gives the oldest pending one, or null when all are
            // handled.
            sb.Append(" select * from tb_messagepush where EnterpriseID=@EnterpriseID");
            sb.Append(" and ID not in (select messageid from tb_messagerelation where UserID =@UserID)");
            sb.Append(" order by CreateTime;");
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                MessagePushVM model = conn.Query<MessagePushVM>(sb.ToString(), new { EnterpriseID, UserID }).FirstOrDefault();
                return model;
            }
        }

        /// <summary>
        /// 添加系统消息处理关系表
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="UserID"></param>
        private void InsertMessagerelation(MessagePushVM vm, string UserID)
        {
            // A null message is ignored, so no relation row is written.
            if (vm == null) { return; }
            // A relation row for this message and user is what makes GetSingleMessage skip the
            // message, so its next call returns the next oldest one. HandleStatus and Remark are
            // bound from MessagerelationModel's defaults, and the row gets a fresh Guid as ID.
            MessagerelationModel relationModel = new MessagerelationModel();
            relationModel.ID = Guid.NewGuid().ToString();
            relationModel.MessageID = vm.ID;
            relationModel.UserID = UserID;

            StringBuilder sb = new StringBuilder();

            sb.Append("INSERT INTO tb_Messagerelation (ID,UserID,MessageID,HandleStatus,Remark) VALUES (@ID,@UserID,@MessageID,@HandleStatus,@Remark)");

            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                conn.Execute(sb.ToString(), relationModel);
            }
        }

        /// <summary>
        /// 系统初始化
        /// </summary>
        /// <param name="_LoginModel"></param>
        /// <param name="_SysAdminModel"></param>
        /// <param name="lsNoEval"></param>
        /// <returns></returns>
        public bool SystemInit(LoginModel _LoginModel, SysAdminModel _SysAdminModel, List<NoevalStepModel> lsNoEval)
        {
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                using (var transaction = conn.BeginTransaction())
                {
                    try
                    {

                        // Each seeding step inserts only when its lookup finds nothing, so a
                        // repeat run for the same enterprise adds no duplicates. The login is
                        // matched by the UserName, EnterpriseID and UserType of _LoginModel.
                        string Sql = "select * from tb_Login  where UserName=@UserName and EnterpriseID=@EnterpriseID and UserType=@UserType ";
                        var loginModel = conn.Query<LoginModel>(Sql, new { UserName = _LoginModel.UserName, EnterpriseID = _LoginModel.EnterpriseID, UserType = _LoginModel.UserType }, transaction).FirstOrDefault();
                        int result;
                        if (loginModel == null)
                        {
                            Sql = @"INSERT INTO tb_Login(LoginId,UserCode,UserName,UserPWD,UserStatus,IsOnLine,UserType,CANumber,Remark,EnterpriseID) values
                                                        (@LoginId,@UserCode,@UserName,@UserPWD,@UserStatus,@IsOnLine,@UserType,@CANumber,@Remark,@EnterpriseID ) ";

                            result = conn.Execute(Sql, _LoginModel, transaction);
                        }

                        Sql = "select * from tb_SysAdmin  where UserName=@UserName and EnterpriseID=@EnterpriseID  ";
                        // The admin lookup uses _LoginModel's UserName and EnterpriseID. Whether a
                        // tb_SysAdmin row is written therefore depends on those values, even
                        // though the inserted row comes from _SysAdminModel.
                        var sysModel = conn.Query<SysAdminModel>(Sql, new { UserName = _LoginModel.UserName, EnterpriseID = _LoginModel.EnterpriseID }, transaction).FirstOrDefault();
                        if (sysModel == null)
                        {
                            Sql = "INSERT INTO tb_SysAdmin (ID,UserCode,UserName,LoginID,Telephone,Remark,EnterpriseID,Creator,CreateTime,Updator,UpdateTime) VALUES (@ID,@UserCode,@UserName,@LoginID,@Telephone,@Remark,@EnterpriseID,@Creator,@CreateTime,@Updator,@UpdateTime)";
                            result = conn.Execute(Sql, _SysAdminModel, transaction);
                        }
                        Sql = "select * from tb_NoevalStep  where EnterpriseID=@EnterpriseID";

                        // Of the bound values, only EnterpriseID appears in the SQL. The default
                        // steps are inserted only when the enterprise has none at all; if any
                        // exist, the whole list is skipped rather than merged. If lsNoEval is null
                        // at that point, ForEach throws and the catch below rolls back.
                        var noevalStepList = conn.Query<NoevalStepModel>(Sql, new { UserName = _LoginModel.UserName, EnterpriseID = _LoginModel.EnterpriseID }, transaction).ToList();
                        if (noevalStepList == null || noevalStepList.Count == 0)
                        {
                            lsNoEval.ForEach(model =>
                             {
                                 Sql = "INSERT INTO tb_NoevalStep (ID,Name,ReviewTeam,PreImagePath,OldImagePath,EnterpriseID,Creator,CreateTime,Updator,UpdateTime,SortNum,StepType) VALUES (@ID,@Name,@ReviewTeam,@PreImagePath,@OldImagePath,@EnterpriseID,@Creator,@CreateTime,@Updator,@UpdateTime,@SortNum,@StepType)";
                                 // Each step is inserted in the shared transaction, reusing the
                                 // captured Sql variable for the statement text.
                                 result = conn.Execute(Sql, model, transaction);
                             });

                        }



                        // The single commit after all three steps makes the login, the admin and
                        // the steps land together or not at all.
                        transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        // Any exception, such as a failed insert, rolls back every step and yields
                        // false. The exception is neither logged nor rethrown.
                        transaction.Rollback();
                        return false;
                    }
                }
            }
        }
        public List<ElectronicSignatureVM> GetALLElectronicSignBySectionIDPersonID(string bidSectionID, string personID)
        {
            StringBuilder sb = new StringBuilder();

            // Builds one row per person who signs for the section: each expert with a record ('组长'
            // for IsLeader 1, '组员' for every other value), each supervisor labelled '监督人', and one
            // fixed row with Personid 'tjr'. The left join attaches the section's stored signature
            // by person id, so people without one come back with a null NameImage. UNION drops
            // identical rows, and every row carries the requested section id as bidSectionID.
            sb.Append(@" SELECT @SectionID as bidSectionID,x.*,y.nameImage as NameImage FROM 
            (
            SELECT a.ExperterID as Personid,b.Name, CASE a.IsLeader WHEN 0  then '组员' when 1 then '组长' else '组员' END as PersonType
            from tb_experterrecord a INNER JOIN tb_experter b on a.ExperterID = b.ID
            where a.BidSectionID=@SectionID
            UNION 
            SELECT c.ID  as Personid,c.Name,'监督人' as PersonType from tb_supervision c where c.BidSectionID=@SectionID
            UNION 
             select 'tjr' as Personid ,'统计人','项目负责人' as PersonType 
            ) x
            left join (select * from tb_electronicsignature where BidSectionID=@SectionID) y on x.personid=y.personid");
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                return conn.Query<ElectronicSignatureVM>(sb.ToString(), new { SectionID = bidSectionID, BidSectionID = personID }).ToList();
            }
        }

        public bool IsHavingPerson(ElectronicSignatureVM Person)
        {
            // A person counts as present when the section already has a signature row for that
            // PersonID. Each call opens its own connection.
            string sql = @"SELECT ID from tb_electronicsignature WHERE BidSectionID=@BidSectionID AND PersonID=@PersonID";

            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                return conn.Query(sql, new { Person.BidSectionID, Person.PersonID }).Count() > 0 ? true : false;
            }
        }
        public int InsertElectionicSign(ElectronicSignatureVM Person)
        {
            string sql = string.Empty;

            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                // Works as insert-or-update. A new row gets a fresh Guid, which is written back
                // into Person.ID, and the inserted row count (1) is returned. An existing row has
                // only NameImage replaced and returns 2, or 0 if that update matched nothing.
                if (!IsHavingPerson(Person))
                {
                    Person.ID = Guid.NewGuid().ToString();
                    sql = $" INSERT INTO tb_electronicsignature(ID,BidSectionID,PersonID,NameImage) VALUES (@ID,@BidSectionID,@PersonID,@NameImage)";
                    return conn.Execute(sql, Person);

                }
                else
                {
                    sql = $" update tb_electronicsignature set NameImage=@NameImage where BidSectionID=@BidSectionID and PersonID=@PersonID";
                    var result = conn.Execute(sql, new { Person.NameImage, Person.BidSectionID, Person.PersonID });
                    conn.Close();
                    if (result > 0)
                        return 2;
                    else
                        return 0;
                }

            }
        }

        public List<BidSectionVM> GetALLSectionIDByProjectID(string projectID)
        {
            StringBuilder sb = new StringBuilder();
            // Returns the sections of the project that have at least one electronic signature row,
            // found through nested IN subqueries on tb_bidsection and tb_electronicsignature.
            sb.Append(@" select * from dbo.tb_bidsection a where  a.BidSectionID in
             (
                select distinct BidSectionID from  dbo.tb_electronicsignature where 
                 BidSectionID in 
                (
                  select BidSectionID from dbo.tb_bidsection 
                  where ProjectID=@projectID
                 )
              )");
            using (var conn = dbHelper.OpenConnection(DBType.MySql))
            {
                return conn.Query<BidSectionVM>(sb.ToString(), new { projectID }).ToList();
            }
        }
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="bidSectionID"></param>
        /// <param name="currbidSectionID"></param>
        /// <returns></returns>
        public bool ImportES(string bidSectionID, string currbidSectionID)
        {
            //获取导出的电子签名
            var list = GetALLElectronicSignBySectionIDPersonID(bidSectionID, "");
            //监督人
            var supvlist = GeSupervisiontList(currbidSectionID);
            // Copies the source section's signatures into the current section. Entries without an
            // image are skipped, so only stored signatures move.
            foreach (var es in list)
            {
                if (es.NameImage == null || es.NameImage.Length == 0)
                {
                    continue;
                }
                SupervisionVM supervisionVM;
                // Each entry is retargeted at the current section before writing. Expert rows and
                // the 'tjr' row keep their PersonID, so they are written under the same person id
                // in the target section.
                es.BidSectionID = currbidSectionID;
                if (es.PersonType == "监督人")
                {
                    // Supervisors have their own IDs per section, so a supervisor entry is matched
                    // by Name against the target section's supervisors, and the first match's ID
                    // replaces PersonID. Example: source supervisor 'A' with id s1 and target
                    // supervisor 'A' with id s2 gives a row under s2; with no name match, s1 is
                    // kept.
                    if (supvlist != null && supvlist.Count() > 0)
                    {
                        supervisionVM = supvlist.Where(p => p.Name == es.Name).FirstOrDefault();

                        if (supervisionVM != null)
                            es.PersonID = supervisionVM.ID;
                    }
                }
                // InsertElectionicSign either inserts or replaces the image. Its return value is
                // not checked, and ImportES returns true after the loop.
                InsertElectionicSign(es);
            }
            return true;
        }
        /// <summary>
        /// 批量保存数据（BatchInsertExpertSupervision）
        /// </summary>
        public bool BatchInsertExpertSupervision(List<ExtractExpertToosDto> list)
        {
            StringBuilder strSql = new StringBuilder();
            // Dapper runs the INSERT once per list element and sums the affected rows, so true
            // means at least one row was written, and an empty list gives false. Backtick-quoted
            // identifiers are MySQL syntax, and the parameterless OpenConnection overload is used.
            strSql.Append("INSERT INTO tb_ExtractExpertToos (`BidSectionId`,`QualExaminationWay`,`ExpertName`,`MobilePhone`,`CompanyName`,`Technical`,`MemberType`,`Creator`,`CreatorName`,`CreatTime`,`TendProjectId`,`Company`,`Title`,`Phone`,`EXPERT_TYPE`,`ID_CARD`,`ID_CARD_TYPE`,`EXPERT_PROFESSION_TYPE`) VALUES (@BidSectionId,@QualExaminationWay,@ExpertName,@MobilePhone,@CompanyName,@Technical,@MemberType,@Creator,@CreatorName,@CreatTime,@TendProjectId,@Company,@Title,@Phone,@EXPERT_TYPE,@ID_CARD,@ID_CARD_TYPE,@EXPERT_PROFESSION_TYPE)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 获取数据（GetALLBySectionIDByCommitteeType）
        /// </summary>
        public List<ExperterVM> GetALLBySectionIDByCommitteeType(string bidSectionID, int committeeType)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_Experter WHERE BidSectionID=@bidSectionID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Every tb_Experter row whose BidSectionID equals the given id is mapped onto
                // ExperterVM.
                return conn.Query<ExperterVM>(strSql.ToString(), new { bidSectionID }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetAllRoleESignInfoByBidSectionId）
        /// </summary>
        public List<ElectronicSignatureVM> GetAllRoleESignInfoByBidSectionId(ElectronicSignatureVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Each filter is optional: a null property on model makes its clause true. Example: a
            // model with only BidSectionID set returns every signature row of that section, and
            // one with all four null returns the whole table.
            strSql.Append("SELECT * FROM tb_electronicsignature WHERE (@ID IS NULL OR ID=@ID) AND (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) AND (@PersonID IS NULL OR PersonID=@PersonID) AND (@Phone IS NULL OR Phone=@Phone)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ElectronicSignatureVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetBidderList）
        /// </summary>
        public List<BidderVM> GetBidderList(List<Guid> bidsections)
        {
            StringBuilder strSql = new StringBuilder();
            // Dapper expands IN @bidsections into one parameter per Guid in the list.
            strSql.Append("SELECT * FROM tb_bidder WHERE BidSectionID IN @bidsections");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidderVM>(strSql.ToString(), new { bidsections }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetListByRecord_New）
        /// </summary>
        public List<BidContactInformationVM> GetListByRecord_New(string bidsection)
        {
            StringBuilder strSql = new StringBuilder();
            // Runs the same query as GetListFromContactInformation, returning every contact row
            // stored for the section.
            strSql.Append("SELECT * FROM tb_BidContactInformation WHERE Bidsection=@bidsection");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidContactInformationVM>(strSql.ToString(), new { bidsection }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetListFromContactInformation）
        /// </summary>
        public List<BidContactInformationVM> GetListFromContactInformation(string bidsection)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_BidContactInformation WHERE Bidsection=@bidsection");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<BidContactInformationVM>(strSql.ToString(), new { bidsection }).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetManagerVMList）
        /// </summary>
        public List<ManagerVM> GetManagerVMList(ManagerVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Uses the same optional-filter pattern: each null property on model drops its
            // condition, so only the set properties narrow the manager list.
            strSql.Append("SELECT * FROM tb_manager WHERE (@ID IS NULL OR ID=@ID) AND (@DepartmentID IS NULL OR DepartmentID=@DepartmentID) AND (@CurrentProjectID IS NULL OR CurrentProjectID=@CurrentProjectID) AND (@LoginID IS NULL OR LoginID=@LoginID)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ManagerVM>(strSql.ToString(), model).ToList();
            }
        }

        /// <summary>
        /// 获取数据（GetSupervisionInfoByBidSectionPhone）
        /// </summary>
        public SupervisionVM GetSupervisionInfoByBidSectionPhone(SupervisionVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Uses optional filters as in the queries above. LIMIT 1 is MySQL syntax, and
            // FirstOrDefault returns null when nothing matches.
            strSql.Append("SELECT * FROM tb_supervision WHERE (@ID IS NULL OR ID=@ID) AND (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) AND (@Phone IS NULL OR Phone=@Phone) AND (@LoginID IS NULL OR LoginID=@LoginID) LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<SupervisionVM>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 查询数据（QueryESignUserPwd）
        /// </summary>
        public ElectronicSignatureVM QueryESignUserPwd(ElectronicSignatureVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Uses the same optional filters as GetAllRoleESignInfoByBidSectionId, stopped after
            // the first matching row.
            strSql.Append("SELECT * FROM tb_electronicsignature WHERE (@ID IS NULL OR ID=@ID) AND (@BidSectionID IS NULL OR BidSectionID=@BidSectionID) AND (@PersonID IS NULL OR PersonID=@PersonID) AND (@Phone IS NULL OR Phone=@Phone) LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ElectronicSignatureVM>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 设置组长（政府采购：只在同一评委会类型内调整其他专家）
        /// </summary>
        public bool SaveLeadByGov(string ExperterID, string BidSectionID, int IsLeader, int CommitteeType)
        {
            // Follows the same leader scheme as SaveLead, but both updates are limited to records
            // with the given CommitteeType. Experts of another committee type in the same section
            // keep their IsLeader values.
            string sql1 = "update tb_experterrecord set IsLeader=@IsLeader where ExperterID=@ExperterID and BidSectionID=@BidSectionID and CommitteeType=@CommitteeType";
            string sql2 = "update tb_experterrecord set IsLeader=(case IsLeader when 1 then 2 when 4 then 3 else IsLeader end) where ExperterID<>@ExperterID and BidSectionID=@BidSectionID and CommitteeType=@CommitteeType";
            int result;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                result = conn.Execute(sql1, new { ExperterID, BidSectionID, IsLeader, CommitteeType });
                if (IsLeader == 1 || IsLeader == 4)
                {
                    conn.Execute(sql2, new { ExperterID, BidSectionID, IsLeader, CommitteeType });
                }
            }
            return result > 0;
        }

        /// <summary>
        /// 同步标段的手写签名：调用方没有给出手写签名所在的表和字段，不写库
        /// </summary>
        public bool SyncHandWriteSignByBidSectionId(string bidSectionID)
        {
            return false;
        }

        /// <summary>
        /// 把标段的电子签名同步到其他标段
        /// </summary>
        public bool SynchESToOther(string bidSectionID, List<Guid> lstBidSectionID)
        {
            // Copies the source section's signatures into each target section in turn through
            // ImportES. Returns true, including for an empty list.
            foreach (Guid otherID in lstBidSectionID)
            {
                ImportES(bidSectionID, otherID.ToString());
            }
            return true;
        }

        /// <summary>
        /// 更新数据（UpdateESignAccountId）
        /// </summary>
        public bool UpdateESignAccountId(List<ElectronicSignatureVM> list)
        {
            StringBuilder strSql = new StringBuilder();
            // Dapper executes the UPDATE once per element, matching rows by ID. True when at least
            // one row was updated.
            strSql.Append("UPDATE tb_electronicsignature SET `ESignAccountId`=@ESignAccountId WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), list);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateESignPassword）
        /// </summary>
        public bool UpdateESignPassword(ElectronicSignatureVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every listed column is overwritten from model, so properties left null or at their
            // default replace the stored values. The row is chosen by ID, and true means it was
            // found and updated.
            strSql.Append("UPDATE tb_electronicsignature SET `BidSectionID`=@BidSectionID,`Name`=@Name,`PersonID`=@PersonID,`PersonType`=@PersonType,`Company`=@Company,`Role`=@Role,`Sort`=@Sort,`Phone`=@Phone,`IdCardNum`=@IdCardNum,`UserRole`=@UserRole,`ESignAccountId`=@ESignAccountId,`ESignSort`=@ESignSort,`ESignFlowId`=@ESignFlowId,`ESignOnlineUrl`=@ESignOnlineUrl,`ESignStatus`=@ESignStatus,`ESignStatusName`=@ESignStatusName,`ESignPwd`=@ESignPwd WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新数据（UpdateOnlineESign）
        /// </summary>
        public bool UpdateOnlineESign(ElectronicSignatureVM model)
        {
            StringBuilder strSql = new StringBuilder();
            // Only ESignOnlineUrl changes on the row with the given ID; the other signature
            // columns keep their values.
            strSql.Append("UPDATE tb_electronicsignature SET `ESignOnlineUrl`=@ESignOnlineUrl WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
