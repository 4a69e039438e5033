// 替身（stand-in）：平台的统一身份服务（tb_SystemConfig “登录地址”“CA登录地址” 指向这里）。
// 服务端 LoginExBLL.GetUserByDTO / GetForCADto / GetForCALogin / RecordUserLoginLog 把请求转到这里；
// 账号密码用项目自己的 LoginExBLL.GetLogin（tb_login，MD5-crypt 或 MD5）核对，CA 锁号对 tb_login.CANumber。
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BridaLin.ApiServer
{
    /// <summary>
    /// 统一身份服务
    /// </summary>
    public static class UserCentre
    {
        /// <summary>
        /// 投标人（tb_login.UserType 5）在平台上的主体类型
        /// </summary>
        private const int BidderGroup = 5;

        public static Reply Call(string action, string body, string clientIp)
        {
            string a = action.ToLowerInvariant();
            if (a.EndsWith("getforlogin"))
            {
                return Login(JObject.Parse(body));
            }
            if (a.EndsWith("getforcadto"))
            {
                return CaDto(JsonConvert.DeserializeObject<string>(body));
            }
            if (a.EndsWith("getforahcalogin"))
            {
                return CaLogin(JObject.Parse(body));
            }
            if (a.EndsWith("addloginlogrecord"))
            {
                return LoginLog(JObject.Parse(body), clientIp);
            }
            return new Reply(404, "text/plain", "no user-centre route " + action);
        }

        /// <summary>
        /// 账号密码登录：UnifiedUserDTO{Account,Password} → UnifiedUserDTO
        /// </summary>
        private static Reply Login(JObject dto)
        {
            string account = (string)dto["Account"];
            string password = (string)dto["Password"];
            JObject user = new JObject { { "UserCode", account }, { "UserPwd", password }, { "LoginType", 0 } };
            Reply found = JsonRoutes.Call("LoginEx", "GetLogin", user.ToString(), new System.Collections.Specialized.NameValueCollection(), null);
            JObject vm = found.Status == 200 ? JsonConvert.DeserializeObject(found.Body) as JObject : null;
            if (vm == null)
            {
                return JsonRoutes.Json(new JObject { { "Account", account }, { "ErrorMsg", "用户名或密码有误" } });
            }
            return JsonRoutes.Json(ToUnified(vm, account, password));
        }

        /// <summary>
        /// 由 LoginExBLL 的 UserInfoVM 组成 UnifiedUserDTO
        /// </summary>
        private static JObject ToUnified(JObject vm, string account, string password)
        {
            int group = vm.Value<int?>("UserGroup") ?? 0;
            return new JObject
            {
                { "ID", (string)vm["LoginId"] },
                { "CompanyId", (string)vm["CompanyID"] ?? Guid.Empty.ToString() },
                { "Account", account },
                { "Password", password },
                { "Name", (string)vm["UserName"] },
                { "SubName", (string)vm["UserCompany"] ?? (string)vm["UserName"] },
                { "SubjectType", group == BidderGroup ? "1" : "2" },
                { "UserType", group == BidderGroup ? "1" : group.ToString() },
            };
        }

        /// <summary>
        /// CA 锁号 → CompanyCaDto（锁号记在 tb_login.CANumber；未绑定为 null）
        /// </summary>
        private static Reply CaDto(string caKey)
        {
            List<Dictionary<string, object>> rows = Db.Query("select LoginId, UserStatus from tb_login where CANumber=@ca", "@ca", caKey);
            if (rows.Count == 0)
            {
                return JsonRoutes.Json(null);
            }
            return JsonRoutes.Json(new JObject { { "CaKey", caKey }, { "Status", rows[0].Int("UserStatus") } });
        }

        /// <summary>
        /// CA 登录：CompanyCaDto → UnifiedUserDTO（锁号对应的账号）
        /// </summary>
        private static Reply CaLogin(JObject dto)
        {
            string caKey = (string)dto["CaKey"];
            List<Dictionary<string, object>> rows = Db.Query("select LoginId, UserCode, UserType, CompanyID from tb_login where UserStatus=1 and CANumber=@ca", "@ca", caKey);
            if (rows.Count == 0)
            {
                return JsonRoutes.Json(new JObject { { "ErrorMsg", "CA锁未绑定" } });
            }
            Dictionary<string, object> row = rows[0];
            JObject user = new JObject { { "LoginId", row.Str("LoginId") }, { "UserGroup", row.Int("UserType") } };
            Reply found = JsonRoutes.Call("LoginEx", "GetUserInfoByLogin", user.ToString(), new System.Collections.Specialized.NameValueCollection(), null);
            JObject vm = found.Status == 200 ? JsonConvert.DeserializeObject(found.Body) as JObject : null;
            if (vm == null)
            {
                return JsonRoutes.Json(new JObject { { "ErrorMsg", "CA锁未绑定" } });
            }
            vm["LoginId"] = row.Str("LoginId");
            vm["CompanyID"] = row.Str("CompanyID");
            vm["UserGroup"] = row.Int("UserType");
            return JsonRoutes.Json(ToUnified(vm, row.Str("UserCode"), null));
        }

        /// <summary>
        /// 登录日志：SystemLogDTO 记入 tb_log（经 LogBLL）
        /// </summary>
        private static Reply LoginLog(JObject log, string clientIp)
        {
            JObject vm = new JObject
            {
                { "ID", Guid.NewGuid().ToString() },
                { "AppName", "登录日志" },
                { "Message", log.ToString(Formatting.None) },
                { "MachineIP", (string)log["IPAddress"] ?? clientIp },
                { "MachineName", (string)log["MACAddress"] },
                { "Creator", (string)log["OperUserId"] },
                { "CreateTime", DateTime.Now },
                { "EnterpriseID", (string)log["CompanyId"] },
            };
            return JsonRoutes.Call("Log", "Insert", vm.ToString(), new System.Collections.Specialized.NameValueCollection(), clientIp);
        }
    }
}
