/*
 * Each IAccessMachineBLL operation is forwarded to a remote endpoint. A method appends its fixed
 * route to the configured base address and passes the URL and its one argument to
 * HttpClientHelper.Get. It returns that call's result unchanged. The class keeps no state beyond
 * the base address, so it imposes no call order of its own.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    public class AccessMachineService:IAccessMachineBLL
    {
        /// <summary>
        /// Read once when an instance is built, so later changes to ServiceConfig.ToolAzureAddr do
        /// not reach existing instances.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(AccessMachineModel model)
        {
            string serviceUrl = _serviceAddr + "/api/AccessMachine/insert/";
            var result = HttpClientHelper.Get<bool, AccessMachineModel>(serviceUrl, model);

            return result;
        }

        public bool Update(AccessMachineModel model)
        {
            string serviceUrl = _serviceAddr + "/api/AccessMachine/update/";
            var result = HttpClientHelper.Get<bool, AccessMachineModel>(serviceUrl, model);

            return result;
        }

        public bool Delete(string id)
        {
            string serviceUrl = _serviceAddr + "/api/AccessMachine/delete/";
            var result = HttpClientHelper.Get<bool, string>(serviceUrl, id);

            return result;
        }

        public AccessMachineModel GetModel(string id)
        {
            string serviceUrl = _serviceAddr + "/api/AccessMachine/getmodel/";
            var result = HttpClientHelper.Get<AccessMachineModel, string>(serviceUrl, id);

            return result;
        }

        /// <summary>
        /// The AccessMachineDto is sent as the query argument, and a List of models comes back.
        /// </summary>
        public List<AccessMachineModel> GetList(AccessMachineDto dto)
        {
            string serviceUrl = _serviceAddr + "/api/AccessMachine/getlist/";
            var result = HttpClientHelper.Get<List<AccessMachineModel>, AccessMachineDto>(serviceUrl, dto);

            return result;
        }
    }
}
