/*
 * Manages dictionary entries kept by a remote API: insert, update, delete, reset to defaults, and
 * lookups by id, by enterprise id or by a filter view model. Each method joins the shared base
 * address with a lower-case route and returns HttpClientHelper.Get's result for that URL and its
 * one argument.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    public class DataDictionaryExService: IDataDictionaryExBLL
    { 
        /// <summary>
        /// Filled from ServiceConfig.ToolAzureAddr at construction and never reassigned, since the
        /// field is readonly.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(DataDictionaryVM vm)
        {
            var url = _serviceAddr + "/api/datadictionaryex/insert/";
            var res = HttpClientHelper.Get<bool, DataDictionaryVM>(url, vm);
            return res;
        }

        public bool Update(DataDictionaryVM vm)
        {
            var url = _serviceAddr + "/api/datadictionaryex/update/";
            var res = HttpClientHelper.Get<bool, DataDictionaryVM>(url, vm);
            return res;
        }

        public bool Delete(string ID)
        {
            var url = _serviceAddr + "/api/datadictionaryex/delete/";
            var res = HttpClientHelper.Get<bool, string>(url, ID);
            return res;
        }

        /// <summary>
        /// 恢复默认值
        /// </summary>
        public bool RecoveryDefaultValue(string EnterpriseID)
        {
            var url = _serviceAddr + "/api/datadictionaryex/recoverydefaultvalue/";
            // The enterprise id string is the whole request input, and one bool comes back.
            var res = HttpClientHelper.Get<bool, string>(url, EnterpriseID);
            return res;
        }

        /// <summary>
        /// 根据企业ID获取模板
        /// </summary>
        public List<DataDictionaryVM> GetDataDictionaryListByID(string EnterpriseID)
        {
            var url = _serviceAddr + "/api/datadictionaryex/getdatadictionarylistbyid/";
            var res = HttpClientHelper.Get<List<DataDictionaryVM>, string>(url, EnterpriseID);
            return res;
        }

        public List<DataDictionaryVM> GetDataDictionaryList(DataDictionaryVM vm)
        {
            var url = _serviceAddr + "/api/datadictionaryex/getdatadictionarylist/";
            // The view model serves as the filter here, while GetDataDictionary below takes a bare
            // id and returns one entry.
            var res = HttpClientHelper.Get<List<DataDictionaryVM>, DataDictionaryVM>(url, vm);
            return res;
        }

        public DataDictionaryVM GetDataDictionary(string ID)
        {
            var url = _serviceAddr + "/api/datadictionaryex/getdatadictionary/";
            var res = HttpClientHelper.Get<DataDictionaryVM, string>(url, ID);
            return res;
        }
    }
}
