using System;
using System.Collections.Generic;

namespace BridaLin.IBLL
{
    /// <summary>
    /// WorkFlowRecord 业务接口（实现：WorkFlowRecordBLL, WorkFlowRecordService）
    /// </summary>
    public interface IWorkFlowRecordBLL
    {
        bool InsertWorkFlow(BridaLin.ViewModel.WorkFlowRecordVM vm);
        List<BridaLin.ViewModel.BidSectionExport> GetExpertPageList(BridaLin.ViewModel.WorkFlowRecordVM recordVM);
        List<BridaLin.ViewModel.WorkFlowRecordVM> GetWorkFlowRecordListByGroupId(string groupId);
        List<BridaLin.ViewModel.BidSectionExport> GetNotificationList(string expertId);
        List<BridaLin.ViewModel.WorkFlowRecordVM> GetWorkFlowRecordComplete(string bidSectionId);
        bool DeleteWorkFlowByGroupId(System.Guid groupId);
        List<BridaLin.ViewModel.WorkFlowRecordVM> GetWorkFlowRecordListByGroupIds(List<Guid> groupIdList);
    }
}
