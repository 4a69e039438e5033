using System.Collections.Generic;
using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// FileServerNode 业务接口（实现：FileServerNodeBLL, FileServerNodeService）
    /// </summary>
    public interface IFileServerNodeBLL
    {
        List<FileServerNodeModel> GetFileServerNodeList(FileServerNodeModel model);
    }
}
