/*
 * Business layer for file synchronisation and its message queue records, backed by an ISyncFileDAL
 * that is injected or defaults to SyncFileDAL. Insert is the only method with logic of its own: it
 * resolves the project's enterprise, loads that enterprise's target machines as JSON, and enriches
 * the model before storing it. The queue methods for adding, updating, counting failures,
 * enqueuing deletions and reading storage info forward to the DAL unchanged.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using Newtonsoft.Json;
using BridaLin.DAL;

namespace BridaLin.BLL
{
    public class SyncFileBLL : ISyncFileBLL
    {
        private readonly ISyncFileDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SyncFileBLL(ISyncFileDAL _dal)
        {
            this.dal = _dal;
        }

        public SyncFileBLL()
        {
            this.dal = new SyncFileDAL();
        }

        /// <summary>
        /// 同步文件到对应服务器
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(SyncFileModel model)
        {

            // The project ID on the model selects the project, and that project's EnterpriseID
            // decides which machines the file is synced to.
            ProjectModel project = dal.GetEnterpriseIDByProjectID(model.TendProjectID);
            if (project == null || String.IsNullOrEmpty(project.EnterpriseID))
            {
                // Without a project or an enterprise ID there is no target to sync to, so nothing
                // is written and false is returned.
                return false;
            }
            string syncMachinesJson = dal.GetSyncMachines(project.EnterpriseID);
            //反序列化Json串为对象格式
            List<FtpMachineModel> lstMachine = JsonConvert.DeserializeObject<List<FtpMachineModel>>(syncMachinesJson);
            // These assignments change the caller's own model object, so after the call it carries
            // the machine list, AgencyID and IsHFSZProject values.
            model.lstMachine = lstMachine;
            string agencyId = project.EnterpriseID;
            model.AgencyID = agencyId;
            model.IsHFSZProject = project.IsHFSZProject;
            return dal.Insert(model);
        }

        public bool Update(SyncFileModel model)
        {
            return dal.Update(model);
        }

        public bool Delete(string id)
        {
            return dal.Delete(id);
        }

        public List<SyncFileModel> GetList(SyncFileModel model)
        {
            return dal.GetList(model);
        }

        /// <summary>
        /// 向消息队列中增加记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool InsertMQ(MQModel model)
        {
            return dal.InsertMQ(model);
        }

        /// <summary>
        /// 增加文件上传次数
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public MQModel MQAddFailTimes(MQModel model)
        {
            return dal.MQAddFailTimes(model);
        }

        /// <summary>
        /// 更新文件队列
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool MQUpdate(MQModel model)
        {
            return dal.MQUpdate(model);
        }

        public bool MQDelFile(MQDelFileModel model)
        {
            return dal.MQDelFile(model);
        }

        public List<MQDelFileModel> SyncDelFileEnQueue(MQDelFileModel model)
        {
            return dal.SyncDelFileEnQueue(model);
        }

        public List<MQModel> GetOssInfo(MQModel model)
        {
            return dal.GetOssInfo(model);
        }
    }
}
