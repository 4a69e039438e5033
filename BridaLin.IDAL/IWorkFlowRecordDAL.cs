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
    /// 数据访问接口:IWorkFlowRecordDAL
    /// </summary>
    public interface IWorkFlowRecordDAL
    {
        bool DeleteWorkFlowByGroupId(Guid groupID);
        List<BidSectionExport> GetExpertPageList(WorkFlowRecordVM model);
        List<BidSectionExport> GetNotificationList(string expertID);
        List<WorkFlowRecordVM> GetWorkFlowRecordComplete(string bidSectionID);
        List<WorkFlowRecordVM> GetWorkFlowRecordListByGroupId(string groupID);
        List<WorkFlowRecordVM> GetWorkFlowRecordListByGroupIds(List<Guid> groupIdList);
        bool InsertWorkFlow(WorkFlowRecordVM model);
    }
}
