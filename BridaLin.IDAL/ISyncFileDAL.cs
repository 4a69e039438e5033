using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:ISyncFileDAL
    /// </summary>
    public interface ISyncFileDAL
    {
        bool Insert(SyncFileModel model);
        bool Update(SyncFileModel model);
        bool Delete(string id);
        List<SyncFileModel> GetList(SyncFileModel model);
        ProjectModel GetEnterpriseIDByProjectID(string tendProjectID);
        List<MQModel> GetOssInfo(MQModel model);
        string GetSyncMachines(string enterpriseID);
        bool InsertMQ(MQModel model);
        MQModel MQAddFailTimes(MQModel model);
        bool MQDelFile(MQDelFileModel model);
        bool MQUpdate(MQModel model);
        List<MQDelFileModel> SyncDelFileEnQueue(MQDelFileModel model);
    }
}
