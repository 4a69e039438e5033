/*
 * Forwards expert, bidder and project-manager record operations to the service at _serviceAddr,
 * under /api/record/, with one HttpClientHelper.Get call per method. Each method joins a fixed
 * route to the inherited _serviceAddr, passes its argument through unchanged and returns the typed
 * reply as is. SynchorOther is the only method with two inputs, and it packs them into one object
 * before the call. Nothing is cached or shared between calls besides the base address, so there is
 * no required call order on this side.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// Implements IRecordBLL by delegation, inheriting _serviceAddr from CSharpSingletion. Each
    /// interface member maps to exactly one route string here.
    /// </summary>
    public class ExtRecordService : CSharpSingletion<ExtRecordService>, IRecordBLL
    {
        /// <summary>
        /// The RecordDto is sent whole, and one ExperterRecordVM is expected back.
        /// </summary>
        public ExperterRecordVM GetVMByExperterID(RecordDto dto)
        {
            // The route is joined to _serviceAddr by plain concatenation. A trailing slash on
            // _serviceAddr would therefore give a double slash.
            var url = _serviceAddr + "/api/record/getvmbyexperterid/";
            // The generic arguments are the result type, then the argument type.
            var result = HttpClientHelper.Get<ExperterRecordVM, RecordDto>(url, dto);
            return result;
        }

        /// <summary>
        /// This method takes an ExpertDto instead of a RecordDto and returns the same
        /// ExperterRecordVM type. It calls a separate route whose name adds ByCommitteeType.
        /// </summary>
        public ViewModel.ExperterRecordVM GetVMByExperterIDByCommitteeType(ExpertDto dto)
        {
            var url = _serviceAddr + "/api/record/getvmbyexperteridbycommitteetype/";
            var result = HttpClientHelper.Get<ExperterRecordVM, ExpertDto>(url, dto);
            return result;
        }
        /// <summary>
        /// Only the bidID string is sent, and the bool reply is returned unchanged.
        /// </summary>
        public bool SortExpertRecord(string bidID)
        {
            var url = _serviceAddr + "/api/record/sortexpertrecord/";
            var result = HttpClientHelper.Get<bool, string>(url, bidID);
            return result;
        }

        /// <summary>
        /// Every record in the list is sent in one call rather than one call per record.
        /// </summary>
        public bool BatchInsertExperterRecord(List<ExperterRecordVM> list)
        {
            var url = _serviceAddr + "/api/record/batchinsertexperterrecord/";
            var result = HttpClientHelper.Get<bool, List<ExperterRecordVM>>(url, list);
            return result;
        }
        /// <summary>
        /// 获取专家评标记录
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<ExperterRecordVM> GetExperterBySectionId(string sectionId)
        {
            var url = _serviceAddr + "/api/record/getexperterbysectionid/";
            // The reply is a list of ExperterRecordVM for the given sectionId.
            var result = HttpClientHelper.Get<List<ExperterRecordVM>, string>(url, sectionId);
            return result;
        }
        /// <summary>
        /// 更新评审记录的电子印章
        /// </summary>
        /// <returns></returns>
        public bool UpdateRecordESignInfo(List<ESignRecordSignInfo> lstRecord)
        {
            var url = _serviceAddr + "/api/record/updaterecordesigninfo/";
            // The whole list of ESignRecordSignInfo is sent at once.
            var result = HttpClientHelper.Get<bool, List<ESignRecordSignInfo>>(url, lstRecord);
            return result;
        }
        /// <summary>
        /// 通过sectionId删除信息
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public bool DeleteBySectionId(string sectionId)
        {
            var url = _serviceAddr + "/api/record/deletebysectionid/";
            // Deletion is by section, passed as a bare string.
            var result = HttpClientHelper.Get<bool, string>(url, sectionId);
            return result;
        }
        /// <summary>
        /// 按RecordID批量删除
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool MultiDelete(RecordDto dto)
        {
            var url = _serviceAddr + "/api/record/multidelete/";
            // This method takes a RecordDto rather than a single ID, so several records can be
            // named in one request.
            var result = HttpClientHelper.Get<bool, RecordDto>(url, dto);
            return result;
        }
        /// <summary>
        /// 数据提交
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public bool SubmitDataBySectionId(string sectionId)
        {
            var url = _serviceAddr + "/api/record/submitdatabysectionid/";
            // The sectionId string is sent alone, and the bool reply is returned as is.
            var result = HttpClientHelper.Get<bool, string>(url, sectionId);
            return result;
        }
        /// <summary>
        /// 获取签到专家记录
        /// </summary>
        /// <param name="sectionID"></param>
        /// <returns></returns>
        public List<ExperterRecordVM> GetSignInRecord(string sectionID)
        {
            var url = _serviceAddr + "/api/record/getsigninrecord/";
            // This method takes a section ID string, while GetSignInRecordByGovPur takes an
            // ExpertDto for the same result type.
            var result = HttpClientHelper.Get<List<ExperterRecordVM>,string>(url, sectionID);
            return result;
        }
        /// <summary>
        /// 获取签到专家记录
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<ExperterRecordVM> GetSignInRecordByGovPur(ExpertDto dto)
        {
            var url = _serviceAddr + "/api/record/getsigninrecordbygovpur/";
            // The ExpertDto is sent whole to its own route.
            var result = HttpClientHelper.Get<List<ExperterRecordVM>, ExpertDto>(url, dto);
            return result;
        }
        /// <summary>
        /// 初始化投标人信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidderRecordVM CreateBidderVM(RecordDto dto)
        {
            var url = _serviceAddr + "/api/record/createbiddervm/";
            // A BidderRecordVM comes back from the endpoint rather than being built locally.
            var result = HttpClientHelper.Get<BidderRecordVM, RecordDto>(url, dto);
            return result;
        }
        /// <summary>
        /// 获取投标人记录数量
        /// </summary>
        /// <param name="dto">condition:busiType的检索条件类型</param>
        /// <returns></returns>
        public int GetBidderRecordNum(RecordDto dto)
        {
            var url = _serviceAddr + "/api/record/getbidderrecordnum/";
            // The count is returned as int directly from the helper, with no local fallback value.
            var result = HttpClientHelper.Get<int, RecordDto>(url, dto);
            return result;
        }
        /// <summary>
        /// 按增加顺序顺序获取投标人记录
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<BidderRecordVM> GetBidderBySectionId(string sectionId)
        {
            var url = _serviceAddr + "/api/record/getbidderbysectionid/";
            // The list comes back in whatever order the endpoint returns it; no sorting happens
            // here.
            var result = HttpClientHelper.Get<List<BidderRecordVM>, string>(url, sectionId);
            return result;
        }

        /// <summary>
        /// 获取初步评审投标人记录
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public List<BidderEvalResultNORRINIX> GetBidderEvalDataByNORRINIX(string sectionId)
        {
            var url = _serviceAddr + "/api/record/GetBidderEvalDataByNORRINIX/";
            // The reply type is List<BidderEvalResultNORRINIX>, unlike the BidderRecordVM lists
            // used by the neighbouring calls.
            var result = HttpClientHelper.Get<List<BidderEvalResultNORRINIX>, string>(url, sectionId);
            return result;
        }

        /// <summary>
        /// 获取投标人记录
        /// </summary>
        /// <param name="dto">condition:busiType的检索条件类型</param>
        /// <returns></returns>
        public BidderRecordVM GetBidderByBidderIdAndSectionId(RecordDto dto)
        {
            var url = _serviceAddr + "/api/record/getbidderbybidderidandsectionid";
            // The RecordDto is sent whole, and a single BidderRecordVM is expected back.
            var result = HttpClientHelper.Get<BidderRecordVM, RecordDto>(url, dto);
            return result;
        }
        /// <summary>
        /// 批量插入投标人记录
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool BatchInsertRecord(List<BidderRecordVM> list)
        {
            var url = _serviceAddr + "/api/record/batchinsertrecord/";
            // The list is sent in one call; an empty list is passed on unchanged.
            var result = HttpClientHelper.Get<bool, List<BidderRecordVM>>(url, list);
            return result;
        }
        /// <summary>
        /// 插入投标人记录
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public bool InsertBidder(BidderRecordVM record)
        {
            var url = _serviceAddr + "/api/record/insertbidder/";
            // A single BidderRecordVM is sent, and the bool reply is returned as is.
            var result = HttpClientHelper.Get<bool, BidderRecordVM>(url,record);
            return result;
        }
        /// <summary>
        /// 通过sectionId删除投标人信息
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public bool DeleteBidderRecord(string sectionId)
        {
            var url = _serviceAddr + "/api/record/deletebidderrecord/";
            // Only the sectionId string is sent to this route.
            var result = HttpClientHelper.Get<bool, string>(url, sectionId);
            return result;
        }
        /// <summary>
        /// 通过ID批量删除
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool MultiDeleteBidderRecord(RecordDto dto)
        {
            var url = _serviceAddr + "/api/record/multideletebidderrecord/";
            // The RecordDto is passed whole to the multideletebidderrecord route.
            var result = HttpClientHelper.Get<bool, RecordDto>(url, dto);
            return result;
        }
        /// <summary>
        /// 原投标人提交登记信息
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public bool SubmitBidderRecord(string sectionId)
        {
            var url = _serviceAddr + "/api/record/submitbidderrecord/";
            // The sectionId is the only input, and the bool reply is returned directly.
            var result = HttpClientHelper.Get<bool, string>(url, sectionId);
            return result;
        }
        /// <summary>
        /// 获取投标人记录
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidderRecordVM GetBidderRecordById(RecordDto dto)
        {
            var url = _serviceAddr + "/api/record/getbidderrecordbyid/";
            // This method takes a RecordDto and returns a single BidderRecordVM, the same shapes
            // as GetBidderByBidderIdAndSectionId, but it calls a different route.
            var result = HttpClientHelper.Get<BidderRecordVM, RecordDto>(url, dto);
            return result;
        }
        /// <summary>
        /// 获取通过符合性检查的投标人
        /// </summary>
        /// <param name="sectionID"></param>
        /// <returns></returns>
        public List<BidderRecordVM> GetPassBidderBySectionId(string sectionID)
        {
            var url = _serviceAddr + "/api/record/getpassbidderbysectionid/";
            // A bare section ID string is sent, and a list of BidderRecordVM is returned.
            var result = HttpClientHelper.Get<List<BidderRecordVM>, string>(url, sectionID);
            return result;
        }

        /// <summary>
        /// This method takes a UserManageDto rather than a section ID string, so the single
        /// argument can carry more than one value.
        /// </summary>
        public List<BidderRecordVM> GetPassBidderBySectionIdBeforeStepID(UserManageDto userManageDto)
        {
            var url = _serviceAddr + "/api/record/getpassbidderbysectionidbeforestepid/";
            // The UserManageDto is typed as the second generic argument and passed through
            // unchanged.
            var result = HttpClientHelper.Get<List<BidderRecordVM>, UserManageDto>(url, userManageDto);
            return result;
        }
        /// <summary>
        /// 获取通过“当前步骤的”符合性检查的投标人
        /// </summary>
        /// <param name="userManageDto"></param>
        /// <returns></returns>
        public List<BidderRecordVM> GetPassBidderByStepID(UserManageDto userManageDto)
        {
            var url = _serviceAddr + "/api/record/GetPassBidderByStepID/";
            // This method sends the same UserManageDto type as the previous method but calls the
            // GetPassBidderByStepID route.
            var result = HttpClientHelper.Get<List<BidderRecordVM>, UserManageDto>(url, userManageDto);
            return result;
        }
        /// <summary>
        /// 更新投标报价及优惠
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        public bool UpdateBidderBySectionId(string sectionId)
        {
            var url = _serviceAddr + "/api/record/updatebidderbysectionid/";
            // Only the sectionId string is sent, and the bool reply is returned unchanged.
            var result = HttpClientHelper.Get<bool, string>(url, sectionId);
            return result;
        }
        /// <summary>
        /// 按标段ID删除所有记录
        /// </summary>
        /// <param name="BidSectionID"></param>
        /// <returns></returns>
        public bool DeleteByBidSectionId(string BidSectionID)
        {
            var url = _serviceAddr + "/api/record/deletebybidsectionid/";
            // The BidSectionID parameter is passed as the only argument.
            var result = HttpClientHelper.Get<bool, string>(url, BidSectionID);
            return result;
        }

        /// <summary>
        /// 通过BidSectionID获取所有的ManagerList
        /// </summary>
        /// <param name="ProjectID"></param>
        /// <returns></returns>
        public List<ManagerRecordVM> GetManageListByBidSectionID(string ProjectID)
        {
            var url = _serviceAddr + "/api/record/getmanagelistbybidsectionid/";
            // The ProjectID parameter is the value sent to the getmanagelistbybidsectionid route.
            var result = HttpClientHelper.Get<List<ManagerRecordVM>, string>(url, ProjectID);
            return result;
        }

        /// <summary>
        /// 通过MgrIDList更新项目经理的工程项目班子名称
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool UpdateManagerHSTNameByMgrId(ManagerRecordVM vm)
        {
            var url = _serviceAddr + "/api/record/updatemanagerhstnamebymgrid/";
            // A single ManagerRecordVM is sent, and the bool reply is returned.
            var result = HttpClientHelper.Get<bool, ManagerRecordVM>(url, vm);
            return result;
        }

        /// <summary>
        /// 更新listBidderRecord
        /// </summary>
        /// <param name="lstForUpdate"></param>
        /// <returns></returns>
        public bool UpdateListBidderRecord(List<BidderRecordVM> lstForUpdate)
        {
            var url = _serviceAddr + "/api/record/UpdateListBidderRecord/";
            // The full list goes in one call; this method and the next two share the argument type
            // and differ only in route.
            var result = HttpClientHelper.Get<bool, List<BidderRecordVM>>(url, lstForUpdate);
            return result;
        }
        /// <summary>
        /// 更新listBidderRecord的UpdateSumRemark
        /// </summary>
        /// <param name="lstForUpdate"></param>
        /// <returns></returns>
        public bool UpdateSumRemark(List<BidderRecordVM> lstForUpdate)
        {
            var url = _serviceAddr + "/api/record/UpdateSumRemark/";
            // The same List<BidderRecordVM> is sent, this time to the UpdateSumRemark route.
            var result = HttpClientHelper.Get<bool, List<BidderRecordVM>>(url, lstForUpdate);
            return result;
        }
        /// <summary>
        /// 更新listBidderRecord远程投标方面的字段(投标模式，投标地点)
        /// </summary>
        /// <param name="lstForUpdate"></param>
        /// <returns></returns>
        public bool UpdateRemoteBidBidderRecord(List<BidderRecordVM> lstForUpdate)
        {
            var url = _serviceAddr + "/api/record/UpdateRemoteBidBidderRecord/";
            // The list is passed unchanged to the UpdateRemoteBidBidderRecord route.
            var result = HttpClientHelper.Get<bool, List<BidderRecordVM>>(url, lstForUpdate);
            return result;
        }

        /// <summary>
        /// 获取对应投标人的远程投标情况
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidderRecordVM GetBidderRemoteBidInfo(BidderRemoteBidDto dto)
        {
            var url = _serviceAddr + "/api/record/GetBidderRemoteBidInfo/";
            // The BidderRemoteBidDto is sent whole, and one BidderRecordVM is expected back.
            var result = HttpClientHelper.Get<BidderRecordVM, BidderRemoteBidDto>(url, dto);
            return result;
        }
        /// <summary>
        /// 批量插入项目经理信息
        /// </summary>
        /// <param name="lstForInsert"></param>
        /// <returns></returns>
        public bool BatchInsertManagerRecord(List<ManagerRecordVM> lstForInsert)
        {
            var url = _serviceAddr + "/api/record/BatchInsertManagerRecord/";
            // Every ManagerRecordVM in the list is sent in one call.
            var result = HttpClientHelper.Get<bool, List<ManagerRecordVM>>(url, lstForInsert);
            return result;
        }
        /// <summary>
        /// This is the only method here with two parameters. Both must reach the endpoint through a
        /// helper that takes a single argument.
        /// </summary>
        public bool SynchorOther(List<BidSectionVM> lst, string bidsectionID)
        {
            var url = _serviceAddr + "/api/record/SynchorOther/";
            // The two inputs are wrapped in an anonymous object whose property names match the
            // parameter names, lst and bidsectionID.
            var param = new
            {
                lst = lst,
                bidsectionID = bidsectionID
            };
            // The argument type is given as object because an anonymous type has no name that can
            // be written as a type argument.
            var result = HttpClientHelper.Get<bool, object>(url, param);
            return result;
        }
        /// <summary>
        /// 获取当前步骤通过初步评审的投标人 by BidSectionID By ReviewItemName
        /// </summary>
        /// <param name="recordVM"></param>
        /// <returns></returns>
        public List<BidderRecordVM> GetTowStagePassBidderBySectionIdStage(BidderRecordVM recordVM)
        {
            var url = _serviceAddr + "/api/record/GetTowStagePassBidderBySectionIdStage/";
            // A BidderRecordVM is used as the query argument here, while the reply is a list of
            // the same type.
            var result = HttpClientHelper.Get<List<BidderRecordVM>, BidderRecordVM>(url, recordVM);
            return result;
        }


        
    }
}
