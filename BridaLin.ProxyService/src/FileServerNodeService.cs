/*
 * Fetches the list of file server nodes from the remote tool service. It sends a
 * FileServerNodeModel through HttpClientHelper.Get as the request and returns the typed list.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class FileServerNodeService : IFileServerNodeBLL
    {
        /// <summary>
        /// 服务器IP地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public List<FileServerNodeModel> GetFileServerNodeList(FileServerNodeModel model)
        {
            string url = _serviceAddr + "/api/FileServerNode/GetFileServerNodeList/";
            var result = HttpClientHelper.Get<List<FileServerNodeModel>, FileServerNodeModel>(url, model);
            return result;
        }
    }
}
