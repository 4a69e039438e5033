/*
 * File sync records and related MQModel and MQDelFileModel entries are handled remotely. Each call
 * goes to a route under the configured base address through HttpClientHelper.Get, passes one
 * argument and returns the typed result. The first group works on SyncFileModel records, and the
 * MQ group sends MQModel or MQDelFileModel instances. Several MQ calls return models or lists
 * rather than a bool. Only the base address is shared between calls.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.Model;

namespace BridaLin.ProxyService
{
    public class SyncFileService:ISyncFileBLL
    {
        /// <summary>
        /// Set once at construction from ServiceConfig.ToolAzureAddr.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(SyncFileModel model)
        {
            string serviceUrl = _serviceAddr + "/api/SyncFile/insert/";
            var result = HttpClientHelper.Get<bool, SyncFileModel>(serviceUrl, model);

            return result;
        }

        public bool Update(SyncFileModel model)
        {
            string serviceUrl = _serviceAddr + "/api/SyncFile/update/";
            var result = HttpClientHelper.Get<bool, SyncFileModel>(serviceUrl, model);

            return result;
        }

        /// <summary>
        /// Deletes by a string id, while the MQ methods below take whole models.
        /// </summary>
        public bool Delete(string id)
        {
            string serviceUrl = _serviceAddr + "/api/SyncFile/delete/";
            var result = HttpClientHelper.Get<bool, string>(serviceUrl, id);

            return result;
        }

        /// <summary>
        /// The model argument is forwarded as the filter for the returned list.
        /// </summary>
        public System.Collections.Generic.List<SyncFileModel> GetList(SyncFileModel model)
        {
            string serviceUrl = _serviceAddr + "/api/SyncFile/getlist/";
            var result = HttpClientHelper.Get<List<SyncFileModel>, SyncFileModel>(serviceUrl, model);

            return result;
        }


        public bool InsertMQ(MQModel model)
        {
            string serviceUrl = _serviceAddr + "/api/SyncFile/InsertMQ/";
            var result = HttpClientHelper.Get<bool, MQModel>(serviceUrl, model);

            return result;
        }

        /// <summary>
        /// Returns an MQModel instead of a bool, so the caller receives a model from the remote
        /// call rather than a success flag.
        /// </summary>
        public MQModel MQAddFailTimes(MQModel model)
        {
            string serviceUrl = _serviceAddr + "/api/SyncFile/MQAddFailTimes/";
            var result = HttpClientHelper.Get<MQModel,MQModel>(serviceUrl, model);

            return result;
        }

        public bool MQUpdate(MQModel model)
        {
            string serviceUrl = _serviceAddr + "/api/SyncFile/MQUpdate/";
            var result = HttpClientHelper.Get<bool, MQModel>(serviceUrl, model);

            return result;
        }

        public bool MQDelFile(MQDelFileModel model)
        {
            string serviceUrl = _serviceAddr + "/api/SyncFile/MQDelFile/";
            var result = HttpClientHelper.Get<bool, MQDelFileModel>(serviceUrl, model);

            return result;
        }

        /// <summary>
        /// Sends one MQDelFileModel and receives a List of them, so a single input can yield
        /// several entries.
        /// </summary>
        public List<MQDelFileModel> SyncDelFileEnQueue(MQDelFileModel model)
        {
            string serviceUrl = _serviceAddr + "/api/SyncFile/SyncDelFileEnQueue/";
            var result = HttpClientHelper.Get<List<MQDelFileModel>,MQDelFileModel>(serviceUrl, model);

            return result;
        }

        /// <summary>
        /// As in SyncDelFileEnQueue, one model goes out and a List comes back.
        /// </summary>
        public List<MQModel> GetOssInfo(MQModel model)
        {
            string serviceUrl = _serviceAddr + "/api/SyncFile/GetOssInfo/";
            var result = HttpClientHelper.Get<List<MQModel>, MQModel>(serviceUrl, model);

            return result;
        }
    }
}
