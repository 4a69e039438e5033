using System;
using System.Collections.Generic;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.IBLL;
using BridaLin.DAL;

namespace BridaLin.BLL
{
    /// <summary>
    /// 新加入的记录表处理类
    /// </summary>
    public class RecordBLL : IRecordBLL
    {
        private readonly IRecordDAL dal;

        /// <summary>
        /// Takes the DAL from outside, so tests or callers can supply their own implementation.
        /// </summary>
        public RecordBLL(IRecordDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// The parameterless constructor always uses the concrete RecordDAL.
        /// </summary>
        public RecordBLL()
        {
            dal = new RecordDAL();
        }

        /// <summary>
        /// 根据专家id和标段id数据对象
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ExperterRecordVM GetVMByExperterID(RecordDto dto)
        {
            // A null dto throws; only the expert ID and section ID are passed on.
            return dal.GetVMByExperterID(dto.experterid, dto.bidsectionid);
        }

        /// <summary>
        /// 根据专家ID和委员会类型获得专家数据对象（政府采购专用）
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ExperterRecordVM GetVMByExperterIDByCommitteeType(ExpertDto dto)
        {
            return dal.GetVMByExperterIDByCommitteeType(dto.ExperterID,dto.BidSectionID,dto.CommitteeType);
        }

        /// <summary>
        /// 排序专家记录
        /// </summary>
        /// <param name="bidID"></param>
        /// <returns></returns>
        public bool SortExpertRecord(string bidID)
        {
            return dal.SortExpertRecord(bidID);
        }

        /// <summary>
        /// 批量添加专家记录
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool BatchInsertExperterRecord(List<ExperterRecordVM> list)
        {
            return dal.BatchInsertRecord(list);
        }

        /// <summary>
        /// 根据sectionID读取专家信息
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<ExperterRecordVM> GetExperterBySectionId(string sectionId)
        {
            return dal.GetExperterBySectionId(sectionId);
        }

        /// <summary>
        /// 更新专家签到表(ESign参数)
        /// </summary>
        /// <param name="lstExperters"></param>
        /// <returns></returns>
        public bool UpdateRecordESignInfo(List<ESignRecordSignInfo> lstExperters)
        {
            return dal.UpdateRecordESignInfo(lstExperters);
        }

        /// <summary>
        /// 清除指定标段下的专家
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public bool DeleteBySectionId(string sectionId)
        {
            return dal.DeleteBySectionId(sectionId);
        }

        /// <summary>
        /// 批量删除专家记录
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool MultiDelete(RecordDto dto)
        {
            // dto.arr holds the record keys to delete and is scoped to dto.bidsectionid.
            return dal.MultiDelete(dto.arr,dto.bidsectionid);
        }

        /// <summary>
        /// 提交专家录入
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public bool SubmitDataBySectionId(string sectionId)
        {
            return dal.SubmitDataBySectionId(sectionId);
        }

        /// <summary>
        /// 根据标段ID读取签到信息
        /// </summary>
        /// <param name="sectionID"></param>
        /// <returns></returns>
        public List<ExperterRecordVM> GetSignInRecord(string sectionID)
        {
            return dal.GetSignInRecord(sectionID);
        }

        /// <summary>
        /// 根据标段ID和委员会类型获得专家签到数据集合
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<ExperterRecordVM> GetSignInRecordByGovPur(ExpertDto dto)
        {
            return dal.GetSignInRecordByGovPur(dto.BidSectionID, dto.CommitteeType);
        }

        #region 投标人签到
        /// <summary>
        /// 依据输入参数创建一个投标人签到数据对象（用于输入编号签到的第一次统一。后面直接调用添加接口）
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidderRecordVM CreateBidderVM(RecordDto dto)
        {
            // Builds an unsaved sign-in record for the next bidder in the section; the caller
            // persists it through the insert methods.
            try
            {
                // The new position is the current count plus one, so the first bidder gets 1 and
                // the name "投标人[1]". Two concurrent sign-ins can read the same count and get the
                // same number.
                int count = GetBidderRecordNum(dto);
                count++;
                BidderRecordVM vm = new BidderRecordVM();
                // The record ID is a new GUID string, never taken from the dto.
                vm.RecordID = System.Guid.NewGuid().ToString();
                vm.BidderID = dto.bidderid;
                vm.BidSectionID = dto.bidsectionid;
                vm.SortNumber = count; //排序号为总人数.1
                // Local server time is used, not UTC.
                vm.BidderDate = System.DateTime.Now;
                // A new record starts signed in (State 1) and qualified (IsPass 1).
                vm.State = 1; //是否签到(1:签到,0:未签到)
                vm.IsPass = 1;//是否合格(1:合格,0:不合格)
                // The display name holds the same number as SortNumber, so the two stay in step
                // only while records are created here.
                vm.HideName = "投标人[" + count.ToString() + "]";//H1默认值：投标人[", Count
                return vm;
            }
            catch (Exception)
            {
                // Any failure, including a count lookup error or a null dto, is passed on to the
                // caller with its original cause.
                throw;
            }
        }

        /// <summary>
        /// 当前要签到的标段已经签到数量
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public int GetBidderRecordNum(RecordDto dto)
        {
            // The count is scoped by both bidder ID and section ID as passed to the DAL.
            return dal.GetBidderRecordNum(dto.bidderid, dto.bidsectionid);
        }

        /// <summary>
        /// 通过标段主键获得已签到的投标人
        /// </summary>
        /// <param name="sectionId">标段主键ID</param>
        /// <returns></returns>
        public List<BidderRecordVM> GetBidderBySectionId(string sectionId)
        {
            return dal.GetBidderBySectionId(sectionId);
        }

        /// <summary>
        /// 通过标段主键获取已签到的投标人（NORRINIX）
        /// </summary>
        /// <param name="sectionId">标段主键ID</param>
        /// <returns></returns>
        public List<BidderEvalResultNORRINIX> GetBidderEvalDataByNORRINIX(string sectionId)
        {
            return dal.GetBidderEvalDataByNORRINIX(sectionId);
        }

        /// <summary>
        /// 通过标段主键ID和投标商主键ID获得投标商记录数据
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidderRecordVM GetBidderByBidderIdAndSectionId(RecordDto dto)
        {
            return dal.GetBidderRecordByBidderIdAndSectionId(dto.bidderid, dto.bidsectionid);
        }

        /// <summary>
        /// 批量插入投标商记录
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool BatchInsertRecord(List<BidderRecordVM> list)
        {
            return dal.BatchInsertRecord(list);
        }

        /// <summary>
        /// 批量更新投标商记录
        /// </summary>
        /// <param name="lstForUpdate"></param>
        /// <returns></returns>
        public bool UpdateListBidderRecord(List<BidderRecordVM> lstForUpdate)
        {
            return dal.UpdateListBidderRecord(lstForUpdate);
        }

        /// <summary>
        /// 更新远程报价的解密时间
        /// </summary>
        /// <param name="lstForUpdate"></param>
        /// <returns></returns>
        public bool UpdateRemoteBidBidderRecord(List<BidderRecordVM> lstForUpdate)
        {
            return dal.UpdateRemoteBidBidderRecord(lstForUpdate);
        }

        /// <summary>
        /// 根据投标人ID和标段ID以及远程报价ID获得远程开评标签到的投标人
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidderRecordVM GetBidderRemoteBidInfo(BidderRemoteBidDto dto)
        {
            return dal.GetBidderRemoteBidInfo(dto);
        }

        /// <summary>
        /// 投标人签到添加（数据字典及比较细致的数据）
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public bool InsertBidder(BidderRecordVM record)
        {
            return dal.InsertBidder(record);
        }

        /// <summary>
        /// 清除指定标段下的投标人信息
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public bool DeleteBidderRecord(string sectionId)
        {
            return dal.DeleteBidderRecord(sectionId);
        }

        /// <summary>
        /// 批量删除投标人记录
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool MultiDeleteBidderRecord(RecordDto dto)
        {
            return dal.MultiDeleteBidderRecord(dto.arr,dto.bidsectionid);
        }   

        /// <summary>
        /// 提交投标商录入
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public bool SubmitBidderRecord(string sectionId)
        {
            return dal.SubmitBidderRecord(sectionId);
        }

        /// <summary>
        /// 根据投标商ID和标段主键获得投标商对象
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidderRecordVM GetBidderRecordById(RecordDto dto)
        {
            // Parameter order differs from GetBidderByBidderIdAndSectionId: here the section ID
            // comes first.
            return dal.GetBidderRecordById(dto.bidsectionid, dto.bidderid);
        }

        /// <summary>
        /// 通过标段主键ID获得已签到的投标人（合格的）
        /// </summary>
        /// <param name="sectionID"></param>
        /// <returns></returns>
        public List<BidderRecordVM> GetPassBidderBySectionId(string sectionID)
        {
            return dal.GetPassBidderBySectionId(sectionID);
        }

        /// <summary>
        /// 通过标段主键ID获得指定StepID之前已签到的投标人（合格的）（iCalc调用此接口获得合格的投标人）
        /// </summary>
        /// <param name="userManageDto"></param>
        /// <returns></returns>
        public List<BidderRecordVM> GetPassBidderBySectionIdBeforeStepID(UserManageDto userManageDto)
        {
            // UserManageDto.bidID is passed as the section key together with the step limit.
            return dal.GetPassBidderBySectionIdBeforeStepID(userManageDto.bidID, userManageDto.StepID);
        }

        /// <summary>
        /// 获得当前StepID合格的投标人
        /// </summary>
        /// <param name="userManageDto"></param>
        /// <returns></returns>
        public List<BidderRecordVM> GetPassBidderByStepID(UserManageDto userManageDto)
        {
            // Same keys as above, but only bidders qualified at exactly this step are returned.
            return dal.GetPassBidderByStepID(userManageDto.bidID, userManageDto.StepID);
        }

        /// <summary>
        /// 通过标段主键ID更新投标人记录
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public bool UpdateBidderBySectionId(string sectionId)
        {
            return dal.UpdateBidderBySectionId(sectionId);
        }

        /// <summary>
        /// 删除投标人信息
        /// </summary>
        /// <param name="BidSectionID"></param>
        /// <returns></returns>
        public bool DeleteByBidSectionId(string BidSectionID)
        {
            return dal.DeleteByBidSectionId(BidSectionID);
        }
        #endregion


        #region 评分者管理
        /// <summary>
        /// 依据标段主键ID获得评分者集合
        /// </summary>
        /// <param name="ProjectID"></param>
        /// <returns></returns>
        public List<ManagerRecordVM> GetManageListByBidSectionID(string ProjectID)
        {
            // The argument is passed on as the section key, even though its name is ProjectID.
            return dal.GetManageListByBidSectionID(ProjectID);
        }

        /// <summary>
        /// 通过评分者ID更新评分者的换身份的姓名（似乎不支持按投标人更新）
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool UpdateManagerHSTNameByMgrId(ManagerRecordVM vm)
        {
            return dal.UpdateManagerHSTNameByMgrId(vm);
        }

        /// <summary>
        /// 批量插入评分者签到记录
        /// </summary>
        /// <param name="lstForInsert"></param>
        /// <returns></returns>
        public bool BatchInsertManagerRecord(List<ManagerRecordVM> lstForInsert)
        {
            return dal.BatchInsertManagerRecord(lstForInsert);
        }

        /// <summary>
        /// 统一同步评标账号-
        /// </summary>
        /// <param name="lst">投标人信息</param>
        /// <param name="bidsectionID">项目信息</param>
        /// <returns></returns>
        public bool SynchorOther(List<BidSectionVM> lst, string bidsectionID)
        {
            // Passes the lot list and the section ID to the DAL unchanged; the sync result is
            // reported only as a bool.
            return dal.SynchorOther(lst, bidsectionID);
        }
        #endregion
    }
}
