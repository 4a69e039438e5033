/*
 * User action message records are created, changed, deleted and read one at a time. Each call is
 * forwarded to a route under the configured base address through HttpClientHelper.Get, and its
 * result is returned as is.
 */
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.Model;

namespace BridaLin.ProxyService
{
    public class UserActionMsgService:IUserActionMsgBLL
    {
        /// <summary>
        /// Read once per instance, so later changes to ServiceConfig.ToolAzureAddr do not reach
        /// existing instances.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(UserActionMsgModel model)
        {
            string serviceUrl = _serviceAddr + "/api/UserActionMsg/insert/";
            var result = HttpClientHelper.Get<bool, UserActionMsgModel>(serviceUrl, model);

            return result;
        }

        public bool Update(UserActionMsgModel model)
        {
            string serviceUrl = _serviceAddr + "/api/UserActionMsg/update/";
            var result = HttpClientHelper.Get<bool, UserActionMsgModel>(serviceUrl, model);

            return result;
        }

        public bool Delete(string ID)
        {
            string serviceUrl = _serviceAddr + "/api/UserActionMsg/delete/";
            var result = HttpClientHelper.Get<bool, string>(serviceUrl, ID);

            return result;
        }

        /// <summary>
        /// Looks up by a string ID, the same key type Delete takes, and returns one model.
        /// </summary>
        public UserActionMsgModel GetModel(string ID)
        {
            string serviceUrl = _serviceAddr + "/api/UserActionMsg/getmodel/";
            var result = HttpClientHelper.Get<UserActionMsgModel, string>(serviceUrl, ID);

            return result;
        }
    }
}
