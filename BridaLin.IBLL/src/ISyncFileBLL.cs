using System.Collections.Generic;
using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// SyncFile 业务接口（实现：SyncFileBLL, SyncFileService）
    /// </summary>
    public interface ISyncFileBLL
    {
        bool Insert(SyncFileModel model);
        bool Update(SyncFileModel model);
        bool Delete(string id);
        System.Collections.Generic.List<SyncFileModel> GetList(SyncFileModel model);
        bool InsertMQ(MQModel model);
        MQModel MQAddFailTimes(MQModel model);
        bool MQUpdate(MQModel model);
        bool MQDelFile(MQDelFileModel model);
        List<MQDelFileModel> SyncDelFileEnQueue(MQDelFileModel model);
        List<MQModel> GetOssInfo(MQModel model);
    }
}
