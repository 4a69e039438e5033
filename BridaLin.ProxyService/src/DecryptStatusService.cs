/*
 * Proxy for decryption-status tracking on the remote tool service. Every method joins a fixed path
 * under /api/DecryptStatus/ to the configured address and passes its argument to
 * HttpClientHelper.Get, whose first type parameter fixes what comes back. Most calls send a
 * DecryptStatusModel as the request, while GetDecryptBidFileList sends an AttachmentDto. The class
 * keeps no state beyond the address.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class DecryptStatusService : IDecryptStatusBLL
    {
        /// <summary>
        /// 服务器IP地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        public bool Insert(DecryptStatusModel model)
        {
            string url = _serviceAddr + "/api/DecryptStatus/Insert/";
            var result = HttpClientHelper.Get<bool, DecryptStatusModel>(url, model);
            return result;
        }

        public DecryptStatusModel GetDecryptStatusModel(DecryptStatusModel model)
        {
            string url = _serviceAddr + "/api/DecryptStatus/GetDecryptStatusModel/";
            var result = HttpClientHelper.Get<DecryptStatusModel, DecryptStatusModel>(url, model);
            return result;
        }

        /// <summary>
        /// The int comes straight from the remote response, and no mapping is done here.
        /// </summary>
        public int GetDecryptStatusById(DecryptStatusModel mod)
        {
            string url = _serviceAddr + "/api/DecryptStatus/GetDecryptStatusById/";
            var result = HttpClientHelper.Get<int, DecryptStatusModel>(url, mod);
            return result;
        }

        public bool SetStatusById(DecryptStatusModel mod)
        {
            string url = _serviceAddr + "/api/DecryptStatus/SetStatusById/";
            var result = HttpClientHelper.Get<bool, DecryptStatusModel>(url, mod);
            return result;
        }

        public List<BidFileKeysDto> GetDecryptBidFileList(AttachmentDto dto)
        {
            string url = _serviceAddr + "/api/DecryptStatus/GetDecryptBidFileList/";
            var result = HttpClientHelper.Get<List<BidFileKeysDto>, AttachmentDto>(url, dto);
            return result;
        }

        public bool UpdateDecryptStatus(DecryptStatusModel mod)
        {
            string url = _serviceAddr + "/api/DecryptStatus/UpdateDecryptStatus/";
            var result = HttpClientHelper.Get<bool, DecryptStatusModel>(url, mod);
            return result;
        }

        /// <summary>
        /// GetDecryptingCount and GetDecryptedCount differ only in their path. Passing the same
        /// model to both gives two counts for one request.
        /// </summary>
        public int GetDecryptingCount(DecryptStatusModel mod)
        {
            string url = _serviceAddr + "/api/DecryptStatus/GetDecryptingCount/";
            var result = HttpClientHelper.Get<int, DecryptStatusModel>(url, mod);
            return result;
        }

        public int GetDecryptedCount(DecryptStatusModel mod)
        {
            string url = _serviceAddr + "/api/DecryptStatus/GetDecryptedCount/";
            var result = HttpClientHelper.Get<int, DecryptStatusModel>(url, mod);
            return result;
        }

        public bool UpdateOverTimeFailture(DecryptStatusModel mod)
        {
            string url = _serviceAddr + "/api/DecryptStatus/UpdateOverTimeFailture/";
            var result = HttpClientHelper.Get<bool, DecryptStatusModel>(url, mod);
            return result;
        }


        /// <summary>
        /// The request and each element of the returned list share the DecryptStatusModel type.
        /// </summary>
        public List<DecryptStatusModel> GetDecryptNodeList(DecryptStatusModel mod)
        {
            string url = _serviceAddr + "/api/DecryptStatus/GetDecryptNodeList/";
            var result = HttpClientHelper.Get<List<DecryptStatusModel>, DecryptStatusModel>(url, mod);
            return result;
        }
    }
}
