/*
 * Forwards expert account operations to two remote services. Most methods call routes under
 * /api/expertauth/ on the configured base address through HttpClientHelper.Get. The two XieTong
 * methods call .asp pages on a fixed host through HttpClientHelper.GetXieTong. Unlike the other
 * proxies here it implements no interface, so callers must reference the class directly.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using BridaLin.Model;

namespace BridaLin.ProxyService
{
    public class ExpertManageService
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// Public and fixed in code rather than read from ServiceConfig, so changing the host means
        /// editing this value.
        /// </summary>
        public readonly string _xieTongAddr = "http://192.168.8.28";

        public List<ExperterModel> GetExperterInfo(ExperterModel model)
        {
            var addr = _serviceAddr + "/api/expertauth/getexperterinfo/";
            var result = HttpClientHelper.Get<List<ExperterModel>, ExperterModel>(addr, model);
            return result;
        }
        /// <summary>
        /// Route names differ from method names: InsertExpert calls insertexpertaccount and Update
        /// calls updateexpertaccount.
        /// </summary>
        public bool InsertExpert(ExperterModel model)
        {
            var addr = _serviceAddr + "/api/expertauth/insertexpertaccount/";
            var result = HttpClientHelper.Get<bool, ExperterModel>(addr, model);
            return result;
        }
        public bool InsertLoginAccount(LoginModel model)
        {
            var addr = _serviceAddr + "/api/expertauth/insertloginaccount/";
            var result = HttpClientHelper.Get<bool, LoginModel>(addr, model);
            return result;
        }
        public bool Update(ExperterModel model)
        {
            var addr = _serviceAddr + "/api/expertauth/updateexpertaccount/";
            var result = HttpClientHelper.Get<bool, ExperterModel>(addr, model);
            return result;
        }
        public ExperterModel GetExpertByID(string id)
        {
            var addr = _serviceAddr + "/api/expertauth/getexpertbyid/";
            var result = HttpClientHelper.Get<ExperterModel, string>(addr, id);
            return result;
        }
        public ExpertInfoResultByXT GetExpertInfoByXieTong(ExpertInfoByXT model)
        {
            var addr = _xieTongAddr + "/norvevo/port/getzjinfo.asp";
            var result = HttpClientHelper.GetXieTong<ExpertInfoResultByXT, ExpertInfoByXT>(addr, model);
            return result;
        }
        /// <summary>
        /// The same type serves as request and result. This route uses mixed case and is sent as
        /// written.
        /// </summary>
        public ExpertEvalAddr GetExpertEvalAddrByXieTong(ExpertEvalAddr model)
        {
            var addr = _xieTongAddr + "/norvevo/port/getZjPbWhere.asp";
            var result = HttpClientHelper.GetXieTong<ExpertEvalAddr, ExpertEvalAddr>(addr, model);
            return result;
        }
    }
}
