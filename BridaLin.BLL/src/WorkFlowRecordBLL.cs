/*
 * Business layer for workflow records that forwards each call unchanged to an IWorkFlowRecordDAL,
 * supplied through the constructor or created as WorkFlowRecordDAL by the parameterless one. It
 * covers inserting records, listing a section's pages and notifications for an expert, reading
 * completed records, and reading or deleting records by group. No validation or mapping happens
 * here.
 */
using System;
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IDAL;
using BridaLin.IBLL;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    public class WorkFlowRecordBLL : IWorkFlowRecordBLL
    {
        /// <summary>
        /// Readonly and set by a constructor; every method calls through it without a null check.
        /// </summary>
        private readonly IWorkFlowRecordDAL dal;
        public WorkFlowRecordBLL(IWorkFlowRecordDAL _dal)
        {
            dal = _dal;
        }
        public WorkFlowRecordBLL()
        {
            dal = new WorkFlowRecordDAL();
        }

        /// <summary>
        /// 插入流程表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool InsertWorkFlow(WorkFlowRecordVM vm)
        {
            return dal.InsertWorkFlow(vm);
        }

        /// <summary>
        /// 专家首页流程一览
        /// </summary>
        /// <param name="recordVM"></param>
        /// <returns></returns>
        public List<BidSectionExport> GetExpertPageList(WorkFlowRecordVM recordVM)
        {
            return dal.GetExpertPageList(recordVM);
        }

        /// <summary>
        /// Takes the group ID as a string, while the delete and multi-group lookups below take Guid
        /// values, so callers holding a string must parse it before using those.
        /// </summary>
        public List<WorkFlowRecordVM> GetWorkFlowRecordListByGroupId(string groupId)
        {
            return dal.GetWorkFlowRecordListByGroupId(groupId);
        }

        /// <summary>
        /// 去通知界面列表
        /// </summary>
        /// <param name="expertId"></param>
        /// <returns></returns>
        public List<BidSectionExport> GetNotificationList(string expertId)
        {
            return dal.GetNotificationList(expertId);
        }

        /// <summary>
        /// 根据bidSectionId获取已完成的最后一条记录
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public List<WorkFlowRecordVM> GetWorkFlowRecordComplete(string bidSectionId)
        {
            return dal.GetWorkFlowRecordComplete(bidSectionId);
        }

        /// <summary>
        /// 根据GroupId删除
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public bool DeleteWorkFlowByGroupId(Guid groupId)
        {
            return dal.DeleteWorkFlowByGroupId(groupId);
        }
        /// <summary>
        /// Passes the whole list of group IDs to the DAL in one call.
        /// </summary>
        public List<WorkFlowRecordVM> GetWorkFlowRecordListByGroupIds(List<Guid> groupIdList)
        {
            return dal.GetWorkFlowRecordListByGroupIds(groupIdList);
        }
    }
}
