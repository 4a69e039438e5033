/*
 * Relays the expert-record operations of IExperterRecordBLL to remote /api/experterrecord/ routes.
 * Besides insert, update, delete, lookup and paging, it offers a targeted name update, a batch
 * update, reading and writing rate content, an audit check and two e-sign calls. Some methods take
 * ExperterRecordVM and others ExperterRecordModel. The type given becomes HttpClientHelper.Get's
 * argument type, so it decides what is sent. Each call is independent and returns the helper's
 * result unchanged.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{

    public class ExperterRecordService : IExperterRecordBLL
    {

        /// <summary>
        /// Captured per instance at construction, and every route below is appended to it as is.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(ExperterRecordVM viewModel)
        {

            string url = _serviceAddr + "/api/experterrecord/insert/";
            bool b = HttpClientHelper.Get<bool, ExperterRecordVM>(url, viewModel);
            return b;
        }

        public bool Update(ExperterRecordVM viewModel)
        {
            string url = _serviceAddr + "/api/experterrecord/update/";
            bool b = HttpClientHelper.Get<bool, ExperterRecordVM>(url, viewModel);
            return b;

        }

        public bool UpdateHSTNameByRecordId(ExperterRecordVM viewModel)
        {
            // Takes the same ExperterRecordVM as Update. On this side the only difference is the
            // route it is sent to.
            string url = _serviceAddr + "/api/experterrecord/updatehstnamebyrecordid/";
            bool b = HttpClientHelper.Get<bool, ExperterRecordVM>(url, viewModel);
            return b;
        }

        public bool UpdateList(List<ExperterRecordVM> lstRecord)
        {
            // All records go in one helper call, which yields a single bool for the whole list.
            string url = _serviceAddr + "/api/experterrecord/updatelist/";
            bool b = HttpClientHelper.Get<bool, List<ExperterRecordVM>>(url, lstRecord);
            return b;
        }

        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/experterrecord/delete/";
            bool b = HttpClientHelper.Get<bool, Guid>(url, id);
            return b;
        }
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/experterrecord/multidelete/";
            bool b = HttpClientHelper.Get<bool, string[]>(url, ids);
            return b;
        }

        public ExperterRecordVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/experterrecord/getvm/";
            ExperterRecordVM models = HttpClientHelper.Get<ExperterRecordVM, Guid>(url, id);
            return models;
        }

        public IEnumerable<ExperterRecordVM> PageList(ExperterRecordVM vm)
        {
            string url = _serviceAddr + "/api/experterrecord/pagelist/";
            IEnumerable<ExperterRecordVM> list = HttpClientHelper.Get<IEnumerable<ExperterRecordVM>, ExperterRecordVM>(url, vm);
            return list;
        }

        public string GetRateContent(string id)
        {
            // Unlike GetVM, the id here is a string rather than a Guid. The mixed-case route is
            // sent exactly as written.
            string url = _serviceAddr + "/api/experterrecord/GetRateContent/";
            string content = HttpClientHelper.Get<string, string>(url,id);
            return content;
        }

        public bool UpdateRateContent(ExperterRecordVM id)
        {
            string url = _serviceAddr + "/api/experterrecord/UpdateRateContent/";
            // The parameter named id is a whole ExperterRecordVM, and it is sent as is to the
            // UpdateRateContent route.
            bool b =HttpClientHelper.Get<bool, ExperterRecordVM>(url, id);
            return b;
           
        }

        /// <summary>
        /// 根据专家ID判断专家是否提交签到信息
        /// </summary>
        /// <param name="experterID"></param>
        /// <returns></returns>
        public bool IsExperterAudit(string experterID)
        {
            string url = _serviceAddr + "/api/experterrecord/IsExperterAudit/";
            bool b = HttpClientHelper.Get<bool, string>(url, experterID);
            return b;
          
        }

        /// <summary>
        /// 更新专家抽取记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool ESignUpdateExperterRecord(ExperterRecordModel model)
        {
            // ESignUpdateExperterRecord and ESignFinish send the same ExperterRecordModel to
            // different routes. This class imposes no order between them, so any required sequence
            // rests with the caller or the remote side.
            string url = _serviceAddr + "/api/experterrecord/ESignUpdateExperterRecord/";
            bool b = HttpClientHelper.Get<bool, ExperterRecordModel>(url, model);
            return b;

        }

        public bool ESignFinish(ExperterRecordModel model)
        {
            string url = _serviceAddr + "/api/experterrecord/ESignFinish/";
            bool b = HttpClientHelper.Get<bool, ExperterRecordModel>(url, model);
            return b;

        }
    }
}
