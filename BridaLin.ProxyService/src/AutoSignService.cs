/*
 * Forwards each auto-sign operation to a remote service. Every method appends a fixed route under
 * /api/AutoSign/ to a configured base address, passes its own argument unchanged as the payload to
 * HttpClientHelper.Get, and returns the typed result as it comes back. The base address is the
 * only state the methods share, so they can be called in any order. Nothing is caught here, so any
 * exception from the helper reaches the caller.
 */
using System.Collections.Generic;
using BridaLin.ServiceLib.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// 文件自动化
    /// </summary>
    public class AutoSignService : IAutoSignBLL
    {
        /// <summary>
        /// Read from ServiceConfig.ToolAzureAddr when the instance is constructed, so a later
        /// change to that setting does not reach an existing instance. It is prepended as-is, with
        /// no slash added or trimmed: a base B gives B/api/AutoSign/insert/.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool Insert(AutoSignModel vm)
        {
            string url = _serviceAddr + "/api/AutoSign/insert/";
            var res = HttpClientHelper.Get<bool, AutoSignModel>(url, vm);
            return res;
        }

        /// <summary>
        /// 根据条件获取一条数据
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public AutoSignModel GetSetModel(AutoSignModel vm)
        {
            string url = _serviceAddr + "/api/AutoSign/GetSetModel/";
            var res = HttpClientHelper.Get<AutoSignModel, AutoSignModel>(url, vm);
            return res;
        }

        /// <summary>
        /// 新建签章信息
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool InsertEx(AutoSignModel vm)
        {
            string url = _serviceAddr + "/api/AutoSign/insertex/";
            var res = HttpClientHelper.Get<bool, AutoSignModel>(url, vm);
            return res;
        }

        /// <summary>
        /// 根据条件获取一条数据
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public AutoSignModel GetSetModelEx(AutoSignModel vm)
        {
            string url = _serviceAddr + "/api/AutoSign/GetSetModelEx/";
            var res = HttpClientHelper.Get<AutoSignModel, AutoSignModel>(url, vm);
            return res;
        }

        /// <summary>
        /// 根据条件查询当前标段下所有的缓存数据
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<AutoSignModel> GetAutoSignList(AutoSignModel vm)
        {
            string url = _serviceAddr + "/api/AutoSign/GetAutoSignList/";
            var res = HttpClientHelper.Get<List<AutoSignModel>, AutoSignModel>(url, vm);
            return res;
        }

        /// <summary>
        /// The key string itself is the payload, and the reply is typed as a plain string that is
        /// returned without any parsing.
        /// </summary>
        public string GetFtpConfig(string key)
        {
            string url = _serviceAddr + "/api/AutoSign/GetFtpConfig/";
            var res = HttpClientHelper.Get<string, string>(url, key);
            return res;
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateAutoSignStatus(AutoSignModel model)
        {
            // Like every method here, this reports only what the remote call returns as a bool.
            string url = _serviceAddr + "/api/AutoSign/UpdateAutoSignStatus/";
            var res = HttpClientHelper.Get<bool, AutoSignModel>(url, model);
            return res;
        }
    }
}
