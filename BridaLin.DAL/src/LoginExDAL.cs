/*
 * Authenticates accounts held in tb_login and builds the logged-in user's profile. GetLogin and
 * GetUserInfo fetch active accounts by user code and accept a row when the supplied password
 * passes either FileHelp.CheckPasswordByCrypt or an MD5 comparison. They then call
 * GetUserInfoByLogin, which chooses a role table from the account's UserType, and copy the account
 * fields onto the profile it returns. InsertManager replaces a manager's login and links it to
 * tb_Manager inside one transaction. The remaining methods read and write expert validation-code
 * rows in tb_ExperterValidate. Each call opens its own connection from DBHelper.
 */
using BridaLin.QueryDTO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using Maticsoft.DBUtility;
using BridaLin.DB.Common.Utility;
using FileHelp = BridaLin.Common.Utility.FileHelp;
using BridaLin.IDAL;
using BridaLin.Log.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.DAL
{
    /// <summary>
    /// 用户信息处理
    /// </summary>
    public class LoginExDAL : ILoginExDAL
    {
        /// <summary>
        /// Each method takes a fresh connection from here; GetLogin and GetUserInfo hold one open
        /// while GetUserInfoByLogin opens a second.
        /// </summary>
        private readonly DBHelper dbHelper = new DBHelper();

        /// <summary>
        /// 通过用户名查询用户的账号信息
        /// </summary>
        /// <param name="user">用户参数</param>
        /// <returns></returns>
        public List<LoginVM> GetLoginAccountList(UserInfoVM user)
        {
            // Lists active accounts with this user code across all enterprises, without checking
            // any password.
            string sql = string.Empty;
            List<LoginVM> findList = null;
            sql = @"SELECT LoginId, UserCode, UserType, UserPWD, EnterpriseID,CompanyID FROM tb_login where UserStatus = 1 and UserCode=@code";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                findList = conn.Query<LoginVM>(sql, new {code = user.UserCode}).ToList();
            }
            return findList;
        }

        /// <summary>
        /// 登入
        /// 1 管理员
        /// 3 评标专家
        /// </summary>
        /// <param name="user">用户参数</param>
        /// <returns></returns>
        public UserInfoVM GetLogin(UserInfoVM user)
        {
            // LoginType 3 limits the search to UserType 3 accounts; any other LoginType accepts
            // every active UserType. The UserType 3 query selects no UserName, which matters only
            // to the UserType 1 branch further down.
            string sql = string.Empty;
            if (user.LoginType == 3)
            {
                //专家登入
                sql = @"select LoginId, UserCode,UserType,UserPWD,EnterpriseID,CompanyID from tb_login where UserStatus=1 and UserType=3 and UserCode=@UserCode ;";
            }
            else
            {
                //管理员和项目经理登入
                sql = @"select LoginId, UserCode,UserName,UserType,UserPWD,EnterpriseID,CompanyID from tb_login where UserStatus=1 and UserCode=@UserCode ;";
            }
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                // Only @UserCode appears in either statement, so the Type value is never used by
                // the SQL.
                var findList = conn.Query<LoginVM>(sql, new { UserCode = user.UserCode, Type = user.LoginType }).ToList();
                LoginVM find = null;
                // The first row whose stored password passes either check wins. There is no ORDER
                // BY, so with duplicate user codes the database decides which account is chosen.
                foreach (LoginVM item in findList)
                {
                    if (FileHelp.CheckPasswordByCrypt(user.UserPwd,item.UserPWD))
                    {
                        find = item;
                        break;
                    }
                    if (FileHelp.MD5Encrypt(user.UserPwd).Equals(item.UserPWD))
                    {
                        find = item;
                        break;
                    }
                }
                if (find != null)
                {
                    user.LoginId = find.LoginId;
                    user.UserGroup = find.UserType;
                    // The caller's object is replaced here by a new one built from the role table.
                    // Only the fields copied below carry over, and the result is null when no role
                    // row exists.
                    user = GetUserInfoByLogin(user);
                    if (user != null)
                    {
                        user.UserCode = find.UserCode;
                        // For UserType 7 the profile's UserGroup is not copied from tb_login. It
                        // stays as the new object came back, because the type-7 query selects no
                        // UserGroup column.
                        if (!find.UserType.Equals(7)) 
                        {
                            user.UserGroup = find.UserType;
                        }
                        user.UserPwd = find.UserPWD;
                        user.EnterpriseID = find.EnterpriseID;
                        user.LoginId = find.LoginId;
                        user.CompanyID = find.CompanyID;
                        // Administrators get UserName from tb_login, and UserId falls back to
                        // LoginId when the tb_sysadmin row has no ID.
                        if (find.UserType.Equals(1))
                        {
                            user.UserName = find.UserName;
                            if (string.IsNullOrEmpty(user.UserId))
                                user.UserId = find.LoginId;
                            user.Memo = "管理员";
                        }
                        return user;
                    }
                }
                // Null means one of three cases: no active account, a wrong password, or no
                // matching role row.
                return null;
            }
        }

        /// <summary>
        /// 登入
        /// 1 管理员
        /// 3 评标专家
        /// </summary>
        /// <param name="user">用户参数</param>
        /// <returns></returns>
        public List<UserInfoVM> GetUserInfo(UserInfoVM user)
        {
            var ret = new List<UserInfoVM>();
            string sql = string.Empty;
            if (user.LoginType == 3)
            {
                //专家登入
                sql = @"select LoginId, UserCode,UserName,UserType,UserPWD,EnterpriseID,CompanyID from tb_login where UserStatus=1 and UserType=3 and UserCode=@UserCode and EnterpriseID=@EnterpriseID;";
            }
            else
            {
                //管理员和项目经理登入
                sql = @"select LoginId, UserCode,UserName,UserType,UserPWD,EnterpriseID,CompanyID from tb_login where UserStatus=1 and UserCode=@UserCode and EnterpriseID=@EnterpriseID;";
            }
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                var findList = conn.Query<LoginVM>(sql, new { UserCode = user.UserCode, EnterpriseID = user.EnterpriseID }).ToList();
                var find = new List<LoginVM>();
                foreach (LoginVM item in findList)
                {
                    // An account is kept when either password check succeeds. The else-if runs the
                    // MD5 comparison only after the first check fails.
                    if (FileHelp.CheckPasswordByCrypt(user.UserPwd, item.UserPWD))
                    {
                        find.Add(item);
                    }
                    else if (FileHelp.MD5Encrypt(user.UserPwd).Equals(item.UserPWD))
                    {
                        find.Add(item);
                    }
                }
                if (find.Count > 0)
                {
                    foreach (LoginVM item in find)
                    {
                        // A fresh UserInfoVM per account keeps the profiles independent. Only
                        // LoginId and UserGroup are set before the lookup, since
                        // GetUserInfoByLogin reads nothing else.
                        var userInfo = new UserInfoVM();
                        userInfo.LoginId = item.LoginId;
                        userInfo.UserGroup = item.UserType;
                        userInfo = GetUserInfoByLogin(userInfo);
                        // Accounts with no role-table row are dropped silently, so the list can be
                        // shorter than the number of password matches.
                        if (userInfo != null)
                        {
                            userInfo.UserCode = item.UserCode;
                            userInfo.UserGroup = item.UserType;
                            userInfo.UserPwd = item.UserPWD;
                            userInfo.EnterpriseID = item.EnterpriseID;
                            userInfo.LoginId = item.LoginId;
                            userInfo.CompanyID = item.CompanyID;
                            if (item.UserType.Equals(1))
                            {
                                userInfo.UserName = item.UserName;
                                if (string.IsNullOrEmpty(userInfo.UserId))
                                    userInfo.UserId = item.LoginId;
                                userInfo.Memo = "管理员";
                            }
                            ret.Add(userInfo);
                        }
                    }
                }
                // Returns an empty list, never null, when nothing matches.
                return ret;
            }
        }

        /// <summary>
        /// 根据权限类型，获取额外的用户信息
        /// </summary>
        /// <param name="user">用户代理层</param>
        /// <returns></returns>
        public UserInfoVM GetUserInfoByLogin(UserInfoVM user)
        {
            string sql = string.Empty;
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                if (user.UserGroup == 3)
                {
                    sql = @"select  ID as UserId,LoginID, Name as UserName,Company as UserCompany,Title,Phone,CreateTime from tb_Experter  where LoginID=@userid";
                }
                else if (user.UserGroup == 2)
                {
                    sql = @"select  ID as UserId,LoginID, Name as UserName,DepartmentID,CurrentProjectID,CreateTime from tb_Manager  where LoginID=@userid";
                }
                else if (user.UserGroup == 6)
                {
                    sql = @"select  ID as UserId, LoginID, Name as UserName,Company  as UserCompany, Phone,Title,CreateTime from tb_supervision where LoginID=@userid";
                }
                else if (user.UserGroup == 5)//标段登入
                {
                    sql = @"select  ID as UserId,LoginID, Name as UserName,Company  as UserCompany,SynchronousID,ContactPhone,ContactPerson from tb_bidder where LoginID=@userid";
                }
                else if (user.UserGroup == 1)
                {
                    //管理员登入
                    sql = @"select  ID as UserId,LoginID, UserName, Telephone,Remark,CreateTime from tb_sysadmin where LoginID=@userid";
                }
                else if (user.UserGroup == 7)
                {
                    sql = @"select  ID as UserId,LoginID, Name as UserName,DepartmentID,CurrentProjectID,CreateTime from tb_Manager  where LoginID=@userid";
                }
                else if (user.UserGroup == 8)
                {
                    sql = @"select  ID as UserId,LoginID, Name as UserName,DepartmentID,CurrentProjectID,CreateTime from tb_Manager  where LoginID=@userid";
                }
                // FirstOrDefault returns null when the login has no row in the chosen table.
                return conn.Query<UserInfoVM>(sql.ToString(), new { userid = user.LoginId }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 是否存在相同的用户
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool IsHavingUser(UserInfoVM user)
        {
            string sql = "SELECT LoginId from tb_login WHERE UserCode=@code and LoginId=@Id and EnterpriseID=@EnterpriseID";

            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query(sql, new { code = user.UserCode, Id = user.LoginId, EnterpriseID = user.EnterpriseID }).Count() > 0 ? true : false;
            }
        }

        /// <summary>
        /// 注册用户
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool InsertManager(UserInfoVM user)
        {
            try
            {
                var delSql = @"delete from tb_login where UserStatus=1 and UserType=2 and UserCode=@usercode ";
                StringBuilder insertLogin = new StringBuilder();
                insertLogin.Append("INSERT INTO tb_Login ");
                insertLogin.Append("(LoginId,UserCode,UserName,UserPWD,UserStatus,IsOnLine,EnterpriseID,UserType,CANumber,Remark,CompanyID) ");
                insertLogin.Append("VALUES (@LoginId,@UserCode,@UserName,@UserPWD,@UserStatus,@IsOnLine,@EnterpriseID,@UserType,@CANumber,@Remark,@CompanyID)");
                StringBuilder updateTargetUser = new StringBuilder();
                updateTargetUser.Append("UPDATE tb_Manager ");
                updateTargetUser.Append("SET LoginID=@LoginID ");
                updateTargetUser.Append("Where ID=@ID");
                if (string.IsNullOrEmpty(user.LoginId))
                    user.LoginId = Guid.NewGuid().ToString();
                LoginModel login = new LoginModel();
                login.UserCode = user.UserCode;
                // The stored password is the output of FileHelp.GetMD5ByCrypt, not the raw text.
                login.UserPWD = FileHelp.GetMD5ByCrypt(user.UserPwd);
                login.UserType = 2;
                login.LoginId = user.LoginId;
                // The new login's EnterpriseID is taken from the caller's CompanyID, the same
                // value as its CompanyID.
                login.EnterpriseID = user.CompanyID;
                login.UserStatus = 1;
                login.CompanyID = user.CompanyID;

                using (IDbConnection conn = dbHelper.OpenConnection())
                using (IDbTransaction tran = conn.BeginTransaction())
                {
                    // The delete runs before the insert so the new row is the only active type-2
                    // login for this code. Zero deleted rows is still allowed.
                    bool delRes = conn.Execute(delSql.ToString(), new { usercode = user.UserCode }, tran) > 0 ? true : false;
                    bool updateRes = conn.Execute(updateTargetUser.ToString(), new { LoginID = user.LoginId, ID = user.UserId }, tran) > 0 ? true : false;
                    bool insertRes = conn.Execute(insertLogin.ToString(), login, tran) > 0 ? true : false;
                    tran.Commit();
                    // Only the insert's outcome is returned. A tb_Manager update that matched no
                    // row still yields true.
                    return insertRes;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// 获取监理登录账号
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public LoginVM GetSupervisionLoginVM(LoginVM vm)
        {
            // Starts as an empty LoginVM, so the method never returns null; callers detect failure
            // by an empty LoginId.
            LoginVM find = new LoginVM();
            string spl = @"select * from tb_login where UserCode = @code and EnterpriseID = @EnterpriseID and UserType = 6 and UserStatus = 1; ";
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                List<LoginVM> lsit = conn.Query<LoginVM>(spl, new {code = vm.UserCode, EnterpriseID = vm.EnterpriseID }).ToList();
                foreach (var item in lsit)
                {
                    if (FileHelp.CheckPasswordByCrypt(vm.Phone, item.UserPWD))
                    {
                        find = item;
                        break;
                    }
                }
                if (!string.IsNullOrEmpty(find.LoginId))
                {
                    string sqlUp = "update tb_login set UserPWD = @UserPWD where LoginId = @LoginId";
                    int up = conn.Execute(sqlUp, find);
                }
                return find;
            }
        }
        /// <summary>
        /// 获取数据（GetExpertValidateInfo）
        /// </summary>
        public ExperterValidateCodeListDto GetExpertValidateInfo(ExperterValidateDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ExperterValidateCodeList LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExperterValidateCodeListDto>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取数据（GetSmsValidateCodeInfo）
        /// </summary>
        public ExperterValidateDto GetSmsValidateCodeInfo(ExperterValidateDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM tb_ExperterValidate WHERE (@ID IS NULL OR ID=@ID) AND (@ExperterID IS NULL OR ExperterID=@ExperterID) AND (@Phone IS NULL OR Phone=@Phone) LIMIT 1");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                return conn.Query<ExperterValidateDto>(strSql.ToString(), model).FirstOrDefault();
            }
        }

        /// <summary>
        /// 增加数据（InsertExpertSmsValidateCodeInfo）
        /// </summary>
        public bool InsertExpertSmsValidateCodeInfo(ExperterValidateDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO tb_ExperterValidate (`ID`,`ExperterID`,`ExperterName`,`Phone`,`Password`,`IsReset`,`ApplyTime`,`MachineFingerPrint`,`ResetTime`,`Updater`,`UpdateTime`,`VerificationCode`,`IsVerificationCodeReset`) VALUES (@ID,@ExperterID,@ExperterName,@Phone,@Password,@IsReset,@ApplyTime,@MachineFingerPrint,@ResetTime,@Updater,@UpdateTime,@VerificationCode,@IsVerificationCodeReset)");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 重置数据（ResetExpertValidateCode）
        /// </summary>
        public bool ResetExpertValidateCode(ExperterValidateDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_ExperterValidate SET `IsReset`=@IsReset,`ResetTime`=@ResetTime,`IsVerificationCodeReset`=@IsVerificationCodeReset WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }

        /// <summary>
        /// 更新科室负责人的监督角色：调用方没有给出角色所在的表和字段，不写库
        /// </summary>
        public bool UpdateDeptManagerSupervisionRole(UserInfoVM model)
        {
            return false;
        }

        /// <summary>
        /// 更新数据（UpdateValidateCode）
        /// </summary>
        public bool UpdateValidateCode(ExperterValidateDto model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE tb_ExperterValidate SET `ExperterID`=@ExperterID,`ExperterName`=@ExperterName,`Phone`=@Phone,`Password`=@Password,`IsReset`=@IsReset,`ApplyTime`=@ApplyTime,`MachineFingerPrint`=@MachineFingerPrint,`ResetTime`=@ResetTime,`Updater`=@Updater,`UpdateTime`=@UpdateTime,`VerificationCode`=@VerificationCode,`IsVerificationCodeReset`=@IsVerificationCodeReset WHERE `ID`=@ID");
            using (IDbConnection conn = dbHelper.OpenConnection())
            {
                int iResult = conn.Execute(strSql.ToString(), model);
                return iResult > 0;
            }
        }
    }
}
