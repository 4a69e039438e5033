/*
 * Proxies workflow-record operations to the /api/workflowrecord/ routes. Each method passes its
 * single argument to HttpClientHelper.Get, using the base address captured at construction, and
 * returns the helper's result unchanged. A WorkFlowRecordVM serves both as the record to insert
 * and as the query for GetExpertPageList. Group ids appear as a string, a Guid or a List<Guid>,
 * depending on the method.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    public class WorkFlowRecordService : IWorkFlowRecordBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool InsertWorkFlow(BridaLin.ViewModel.WorkFlowRecordVM vm)
        {
            var url = _serviceAddr + "/api/workflowrecord/insertworkflow/";
            var result = HttpClientHelper.Get<bool, BridaLin.ViewModel.WorkFlowRecordVM>(url, vm);
            return result;
        }

        public List<BridaLin.ViewModel.BidSectionExport> GetExpertPageList(BridaLin.ViewModel.WorkFlowRecordVM recordVM)
        {
            var url = _serviceAddr + "/api/workflowrecord/getexpertpagelist/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.BidSectionExport>, BridaLin.ViewModel.WorkFlowRecordVM>(url, recordVM);
            return result;
        }

        /// <summary>
        /// This route and those after it keep mixed case exactly as written, unlike the two
        /// lowercase routes above.
        /// </summary>
        public List<BridaLin.ViewModel.WorkFlowRecordVM> GetWorkFlowRecordListByGroupId(string groupId)
        {
            var url = _serviceAddr + "/api/workflowrecord/GetWorkFlowRecordListByGroupId/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.WorkFlowRecordVM>, string>(url, groupId);
            return result;
        }

        public List<BridaLin.ViewModel.BidSectionExport> GetNotificationList(string expertId)
        {
            var url = _serviceAddr + "/api/workflowrecord/GetNotificationList/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.BidSectionExport>, string>(url, expertId);
            return result;
        }

        public List<BridaLin.ViewModel.WorkFlowRecordVM> GetWorkFlowRecordComplete(string bidSectionId)
        {
            var url = _serviceAddr + "/api/workflowrecord/GetWorkFlowRecordComplete/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.WorkFlowRecordVM>, string>(url, bidSectionId);
            return result;
        }

        /// <summary>
        /// Takes the group id as a Guid, whereas GetWorkFlowRecordListByGroupId takes it as a
        /// string.
        /// </summary>
        public bool DeleteWorkFlowByGroupId(System.Guid groupId)
        {
            var url = _serviceAddr + "/api/workflowrecord/DeleteWorkFlowByGroupId/";
            var result = HttpClientHelper.Get<bool, System.Guid>(url, groupId);
            return result;
        }

        /// <summary>
        /// Sends all group ids in one call rather than one call per id; an empty list is forwarded
        /// without a check.
        /// </summary>
        public List<BridaLin.ViewModel.WorkFlowRecordVM> GetWorkFlowRecordListByGroupIds(List<Guid> groupIdList)
        {
            var url = _serviceAddr + "/api/workflowrecord/GetWorkFlowRecordListByGroupIds/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<BridaLin.ViewModel.WorkFlowRecordVM>, System.Collections.Generic.List<System.Guid>>(url, groupIdList);
            return result;
        }
    }
}
