/*
 * Relays identity-card operations for IIdentityCardBLL to remote /api/IdentityCard/ routes,
 * working on IdentityCardModel rather than a view model. Unlike the Guid-keyed services here, its
 * ids are strings. It offers only insert, update, delete and a single lookup, and each returns
 * HttpClientHelper.Get's result unchanged.
 */
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class IdentityCardService : IIdentityCardBLL
    {
        /// <summary>
        /// Read once at construction, and all four routes are appended to it.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        public bool Insert(IdentityCardModel model)
        {

            string url = _serviceAddr + "/api/IdentityCard/insert/";
            bool b = HttpClientHelper.Get<bool, IdentityCardModel>(url, model);
            return b;
        }

        public bool Update(IdentityCardModel model)
        {
            string url = _serviceAddr + "/api/IdentityCard/update/";
            bool b = HttpClientHelper.Get<bool, IdentityCardModel>(url, model);
            return b;

        }

        public bool Delete(string id)
        {
            string url = _serviceAddr + "/api/IdentityCard/delete/";
            bool b = HttpClientHelper.Get<bool, string>(url, id);
            return b;
        }

        public IdentityCardModel GetModel(string id)
        {
            string url = _serviceAddr + "/api/IdentityCard/getmodel/";
            IdentityCardModel b = HttpClientHelper.Get<IdentityCardModel, string>(url, id);
            return b;
        }
    }
}
