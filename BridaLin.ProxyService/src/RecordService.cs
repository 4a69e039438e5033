/*
 * Proxy for record operations on experts, bidders and managers tied to a bid section. Every method
 * appends its own route under /api/record/ to the configured service address and hands the URL
 * plus one argument to HttpClientHelper.Get, returning the typed result unchanged. Several routes
 * come in pairs, such as a per-item and a batch form, or a delete-by-section and a delete-many
 * form. Batch forms send the whole list in one call and get a single bool back. SynchorOther is
 * the one method with two arguments; it packs them into an anonymous object so the helper still
 * receives one value.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;
using BridaLin.Model;

namespace BridaLin.ProxyService
{
    public class RecordService:IRecordBLL
    {

      
        /// <summary>
        /// ip地扯和端口
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;



         /// <summary>
         /// Both expert lookups return one ExperterRecordVM. This one keys on a RecordDto and the
         /// next on an ExpertDto, and each route decides which dto fields it uses.
         /// </summary>
         public ExperterRecordVM GetVMByExperterID(RecordDto dto)
        {
            string url = this._serviceAddr + "/api/record/getvmbyexperterid/";
            var result = HttpClientHelper.Get<ExperterRecordVM, RecordDto>(url, dto);
            return result;
        }



         public ExperterRecordVM GetVMByExperterIDByCommitteeType(ExpertDto dto)
         {
             string url = this._serviceAddr + "/api/record/getvmbyexperteridbycommitteetype/";
             var result = HttpClientHelper.Get<ExperterRecordVM, ExpertDto>(url, dto);
             return result;
         }

         /// <summary>
         /// Only the bid id goes out and only a bool comes back. Any ordering the call produces is
         /// not returned and has to be read again through a listing call.
         /// </summary>
         public bool SortExpertRecord(string bidID)
         {
             string url = this._serviceAddr + "/api/record/sortexpertrecord/";
             var result = HttpClientHelper.Get<bool,string>(url, bidID);
             return result;
         }

         public bool BatchInsertExperterRecord(List<ExperterRecordVM> list)
         {
             string url = this._serviceAddr + "/api/record/batchinsertexperterrecord/";
             var result = HttpClientHelper.Get<bool,List<ExperterRecordVM>>(url, list);
             return result;
         }

         public List<ExperterRecordVM> GetExperterBySectionId(string sectionId)
        {
             var url = this._serviceAddr + "/api/record/getexperterbysectionid/";
             var result = HttpClientHelper.Get<List<ExperterRecordVM>,string>(url, sectionId);
             return result;
        }

        /// <summary>
        /// All e-sign entries travel in one request, so the single bool cannot tell which entries
        /// were applied.
        /// </summary>
        public bool UpdateRecordESignInfo(List<ESignRecordSignInfo> lstRecord)
        {
            var url = this._serviceAddr + "/api/record/updaterecordesigninfo/";
            var result = HttpClientHelper.Get<bool, List<ESignRecordSignInfo>>(url, lstRecord);
            return result;
        }

         /// <summary>
         /// DeleteBySectionId works from a section id string, MultiDelete from the ids carried in a
         /// RecordDto. Both return the helper's bool as-is.
         /// </summary>
         public bool DeleteBySectionId(string sectionId)
        {
             var url = this._serviceAddr + "/api/record/deletebysectionid/";
             var result = HttpClientHelper.Get<bool, string>(url, sectionId);
             return result;
        }

         public bool MultiDelete(RecordDto dto)
        {
             var url = this._serviceAddr + "/api/record/multidelete/";
             var result = HttpClientHelper.Get<bool, RecordDto>(url, dto);
             return result;
        }

         /// <summary>
         /// A different route from SubmitBidderRecord, although both take only a section id string.
         /// </summary>
         public bool SubmitDataBySectionId(string sectionId)
        {
             var url = this._serviceAddr + "/api/record/submitdatabysectionid/";
             var result = HttpClientHelper.Get<bool, string>(url, sectionId);
             return result;
        }

         public List<ExperterRecordVM> GetSignInRecord(string sectionID)
         {
             string url = this._serviceAddr + "/api/record/getsigninrecord/";
             var result = HttpClientHelper.Get<List<ExperterRecordVM>, string>(url, sectionID);
             return result;
         }

         /// <summary>
         /// GetSignInRecord keys on a section id string, while this variant sends an ExpertDto to
         /// its own route. Callers pick one by which inputs they hold.
         /// </summary>
         public List<ExperterRecordVM> GetSignInRecordByGovPur(ExpertDto dto)
         {
             string url = this._serviceAddr + "/api/record/getsigninrecordbygovpur/";
             var result = HttpClientHelper.Get<List<ExperterRecordVM>, ExpertDto>(url, dto);
             return result;
         }


         #region  投标人
         /// <summary>
         /// The BidderRecordVM is produced remotely and returned as the helper yields it; no
         /// defaults are set here.
         /// </summary>
         public BidderRecordVM CreateBidderVM(RecordDto dto)
        {
            var url = this._serviceAddr + "/api/record/createbiddervm/";
            var result = HttpClientHelper.Get<BidderRecordVM, RecordDto>(url, dto);
            return result;
        }

         /// <summary>
         /// The int comes straight from the helper. A failed or empty reply shows up as whatever
         /// the helper returns for int, not as an exception raised by this method.
         /// </summary>
         public int GetBidderRecordNum(RecordDto dto)
        {
            var url = this._serviceAddr + "/api/record/getbidderrecordnum/";
            var result = HttpClientHelper.Get<int, RecordDto>(url, dto);
            return result;
        }

        /// <summary>
        /// 根据标段ID获取投标人列表
        /// </summary>
        /// <param name="sectionId"></param>
        /// <returns></returns>
         public List<BidderRecordVM> GetBidderBySectionId(string sectionId)
         {
             var url = this._serviceAddr + "/api/record/getbidderbysectionid/";
             var result = HttpClientHelper.Get<List<BidderRecordVM>, string>(url, sectionId);
             return result;
         }



         public List<BidderEvalResultNORRINIX> GetBidderEvalDataByNORRINIX(string sectionId)
         {
             var url = this._serviceAddr + "/api/record/GetBidderEvalDataByNORRINIX/";
             var result = HttpClientHelper.Get<List<BidderEvalResultNORRINIX>, string>(url, sectionId);
             return result;
         }
        /// <summary>
        /// 获取投标人信
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
         public BidderRecordVM GetBidderByBidderIdAndSectionId(RecordDto dto)
         {
             var url = this._serviceAddr + "/api/record/getbidderbybidderidandsectionid";
             var result = HttpClientHelper.Get<BidderRecordVM, RecordDto>(url, dto);
             return result;
         }

        /// <summary>
        /// 批量插入投标人
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
         public bool BatchInsertRecord(List<BidderRecordVM> list)
        {
            // BatchInsertRecord and InsertBidder use different routes. The batch sends the whole
            // list at once and gets one bool for it.
            var url = this._serviceAddr + "/api/record/batchinsertrecord/";
            var result = HttpClientHelper.Get<bool, List<BidderRecordVM>>(url, list);
            return result;
        }
        /// <summary>
        /// 插入投标人
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
         public bool InsertBidder(BidderRecordVM record)
         {
             var url = this._serviceAddr + "/api/record/insertbidder/";
             var result = HttpClientHelper.Get<bool, BidderRecordVM>(url, record);
             return result;
         }



         /// <summary>
         /// DeleteBidderRecord works by section id and MultiDeleteBidderRecord by the ids in a
         /// RecordDto. DeleteBySectionId and DeleteByBidSectionId take the same argument types but
         /// use other routes.
         /// </summary>
         public bool DeleteBidderRecord(string sectionId)
        {
            var url = this._serviceAddr + "/api/record/deletebidderrecord/";
            var result = HttpClientHelper.Get<bool, string>(url, sectionId);
            return result;
        }

         public bool MultiDeleteBidderRecord(RecordDto dto)
         {
             var url = this._serviceAddr + "/api/record/multideletebidderrecord/";
             var result = HttpClientHelper.Get<bool, RecordDto>(url, dto);
             return result;
         }

         /// <summary>
         /// Submission goes by section id only; no check is made here that bidders were entered
         /// beforehand.
         /// </summary>
         public bool SubmitBidderRecord(string sectionId)
        {
             var url = this._serviceAddr + "/api/record/submitbidderrecord/";
            var result = HttpClientHelper.Get<bool, string>(url, sectionId);
            return result;
        }
        /// <summary>
        /// 根据ID得到
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
         public BidderRecordVM GetBidderRecordById(RecordDto dto)
         {
             var url = this._serviceAddr + "/api/record/getbidderrecordbyid/";
             var result = HttpClientHelper.Get<BidderRecordVM, RecordDto>(url, dto);
             return result;
         }

        /// <summary>
        /// 获取符合要求的投标人（即标段录入完投标人、专家评审工作对其合格性、有效性评审已经通过的潜在投标人）
        /// </summary>
        /// <param name="sectionID"></param>
        /// <returns></returns>
         public List<BidderRecordVM> GetPassBidderBySectionId(string sectionID)
         {
             var url = this._serviceAddr + "/api/record/getpassbidderbysectionid/";
             var result = HttpClientHelper.Get<List<BidderRecordVM>, string>(url, sectionID);
             return result;
         }

         /// <summary>
         /// GetPassBidderBySectionIdBeforeStepID and GetPassBidderByStepID both take a
         /// UserManageDto and return bidder lists from separate routes. Which dto fields count is
         /// up to each route.
         /// </summary>
         public List<BidderRecordVM> GetPassBidderBySectionIdBeforeStepID(UserManageDto userManageDto)
         {
             var url = this._serviceAddr + "/api/record/getpassbidderbysectionidbeforestepid/";
             var result = HttpClientHelper.Get<List<BidderRecordVM>, UserManageDto>(url, userManageDto);
             return result;
         }
        /// <summary>
        /// 根据标段ID和当前步骤ID查询合格投标人
        /// </summary>
        /// <returns></returns>
         public List<BidderRecordVM> GetPassBidderByStepID(UserManageDto userManageDto)
         {
             var url = this._serviceAddr + "/api/record/GetPassBidderByStepID/";
             var result = HttpClientHelper.Get<List<BidderRecordVM>, UserManageDto>(url, userManageDto);
             return result;
         }

         /// <summary>
         /// Only the section id is sent; which bidder fields change is decided on the remote side.
         /// </summary>
         public bool UpdateBidderBySectionId(string sectionId)
         {
             var url = this._serviceAddr + "/api/record/updatebidderbysectionid/";
             var result = HttpClientHelper.Get<bool, string>(url, sectionId);
             return result;
         }
        #endregion



         /// <summary>
         /// A separate route from DeleteBySectionId even though both take one section id string, so
         /// the two cannot be assumed to remove the same data.
         /// </summary>
         public bool DeleteByBidSectionId(string BidSectionID)
         {
             var url = this._serviceAddr + "/api/record/deletebybidsectionid/";
             var result = HttpClientHelper.Get<bool, string>(url, BidSectionID);
             return result;
         }




         /// <summary>
         /// The string is sent unchanged as the single argument of the getmanagelistbybidsectionid
         /// route.
         /// </summary>
         public List<ManagerRecordVM> GetManageListByBidSectionID(string ProjectID)
         {
             var url = this._serviceAddr + "/api/record/getmanagelistbybidsectionid/";
             var result = HttpClientHelper.Get<List<ManagerRecordVM>, string>(url, ProjectID);
             return result;
         }
         public bool UpdateManagerHSTNameByMgrId(ManagerRecordVM vm)
         {
             var url = this._serviceAddr + "/api/record/updatemanagerhstnamebymgrid/";
             var result = HttpClientHelper.Get<bool, ManagerRecordVM>(url, vm);
             return result;
         }

         /// <summary>
         /// UpdateListBidderRecord and UpdateRemoteBidBidderRecord send the same list type to
         /// different routes, so the route, not the payload type, selects the update performed.
         /// </summary>
         public bool UpdateListBidderRecord(List<BidderRecordVM> lstForUpdate)
         {
             var url = this._serviceAddr + "/api/record/UpdateListBidderRecord/";
             var result = HttpClientHelper.Get<bool, List<BidderRecordVM>>(url, lstForUpdate);
             return result;
         }

         public bool UpdateRemoteBidBidderRecord(List<BidderRecordVM> lstForUpdate)
         {
             var url = this._serviceAddr + "/api/record/UpdateRemoteBidBidderRecord/";
             var result = HttpClientHelper.Get<bool, List<BidderRecordVM>>(url, lstForUpdate);
             return result;
         }
         public BidderRecordVM GetBidderRemoteBidInfo(BidderRemoteBidDto dto)
         {
             var url = this._serviceAddr + "/api/record/GetBidderRemoteBidInfo/";
             var result = HttpClientHelper.Get<BidderRecordVM, BidderRemoteBidDto>(url, dto);
             return result;
         }

         /// <summary>
         /// Manager records go in as one list, and the single bool covers the whole batch.
         /// </summary>
         public bool BatchInsertManagerRecord(List<ManagerRecordVM> lstForInsert)
         {
             var url = this._serviceAddr + "/api/record/BatchInsertManagerRecord/";
             var result = HttpClientHelper.Get<bool, List<ManagerRecordVM>>(url, lstForInsert);
             return result;
         }
       
         /// <summary>
         /// Two values are needed but the helper takes one argument, so they are wrapped in an
         /// anonymous object passed as object. Renaming its properties lst or bidsectionID changes
         /// what the helper is given.
         /// </summary>
         public bool SynchorOther(List<BidSectionVM> lst,string bidsectionID)
         {
             var url = this._serviceAddr + "/api/record/SynchorOther/";
             var obj = new
             {
                 lst = lst,
                 bidsectionID = bidsectionID,
             };
             var result = HttpClientHelper.Get<bool,object>(url, obj);
             return result;
         }
    }
}
