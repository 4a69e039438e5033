/*
 * Business layer that lists file server nodes, passing the filter model straight to an
 * IFileServerNodeDAL and returning its list unchanged.
 */
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;

namespace BridaLin.BLL
{
    public class FileServerNodeBLL : IFileServerNodeBLL
    {
        private readonly IFileServerNodeDAL dal;

        /// <summary>
        /// Uses the given IFileServerNodeDAL as is, with no null check.
        /// </summary>
        public FileServerNodeBLL(IFileServerNodeDAL _dal)
        {
            dal = _dal;
        }

        public FileServerNodeBLL()
        {
            dal = new FileServerNodeDAL();
        }

        /// <summary>
        /// 获取解密服务器列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<FileServerNodeModel> GetFileServerNodeList(FileServerNodeModel model)
        {
            // The model acts as the filter; what an empty filter returns depends on the DAL.
            return dal.GetFileServerNodeList(model);
        }

    }
}
