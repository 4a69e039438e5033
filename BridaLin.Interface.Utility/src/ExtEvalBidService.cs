/*
 * Forwards the evaluation-bid operations of IEvalBidBLL to a remote service instead of running
 * them locally. Each method builds an endpoint URL by appending a fixed "/api/evalbid/..." path to
 * _serviceAddr. It then passes that URL and its one argument to HttpClientHelper.Get, whose first
 * type argument sets the result type and whose second sets the argument type. The result goes back
 * to the caller unchanged, with no checks, caching or retries in this class. The methods share no
 * state besides _serviceAddr, and none relies on another having run first, so callers may use them
 * in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;
using BridaLin.Model.Common;
namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// Derives from CSharpSingletion closed over itself and implements IEvalBidBLL, so it can stand
    /// wherever that interface is expected. _serviceAddr is not declared in this class, so it comes
    /// from the base type, and every endpoint below depends on its value.
    /// </summary>
    public class ExtEvalBidService : CSharpSingletion<ExtEvalBidService>, IEvalBidBLL
    {
        /// <summary>
        /// The Guid goes to the helper as it is, typed Guid in the second type argument. With a
        /// base address S, the request URL is S + "/api/evalbid/getvm/". _serviceAddr must
        /// therefore not end in a slash, or the path gets a doubled one.
        /// </summary>
        public EvalConformItemVM GetVM(System.Guid id)
        {
            string url = _serviceAddr + "/api/evalbid/getvm/";
            var result = HttpClientHelper.Get<EvalConformItemVM, Guid>(url, id);
            return result;
        }

        /// <summary>
        /// Returns whatever list the helper yields, with no null check. If the helper gives back
        /// null, that null reaches the caller, who must handle it.
        /// </summary>
        public List<EvalConformItemVM> GetList(string StepID)
        {
            string url = _serviceAddr + "/api/evalbid/getlist/";
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(url, StepID);
            return result;
        }

        /// <summary>
        /// Passes the whole MeetItemDto object as the argument, where most lookups here pass a
        /// single string key. The helper's second type argument changes to match.
        /// </summary>
        public List<EvalConformItemVM> GetListByExpertID(MeetItemDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/getlistbyexpertid/";
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, MeetItemDto>(url, dto);
            return result;
        }

        /// <summary>
        /// Same shape as GetList, differing only in endpoint path. The item key string is forwarded
        /// without trimming or validation.
        /// </summary>
        public List<EvalConformItemVM> GetChildren(string ItemID)
        {
            string url = _serviceAddr + "/api/evalbid/getchildren/";
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(url, ItemID);
            return result;
        }

        public List<EvalConformItemVM> GetListByStepID(string stepId)
        {
            string url = _serviceAddr + "/api/evalbid/getlistbystepid/";
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(url, stepId);
            return result;
        }

        /// <summary>
        /// A deletion, yet it goes through the same Get helper as the reads. The whole list travels
        /// in one call, and the returned bool is the only success signal the caller gets.
        /// </summary>
        public bool ListDelete(List<EvalConformItemVM> ConformItemList)
        {
            string url = _serviceAddr + "/api/evalbid/listdelete/";
            var result = HttpClientHelper.Get<bool, List<EvalConformItemVM>>(url, ConformItemList);
            return result;
        }

        /// <summary>
        /// The bool comes straight from the remote side. Nothing here confirms which rows changed.
        /// </summary>
        public bool SubmitConformDataById(string stepId)
        {
            string url = _serviceAddr + "/api/evalbid/submitconformdatabyid/";
            var result = HttpClientHelper.Get<bool, string>(url, stepId);
            return result;
        }

        /// <summary>
        /// Clearing runs as a separate remote call from SubmitConformDataById. Both take the same
        /// step id string, so nothing here ties the two together or orders them.
        /// </summary>
        public bool ClearConformDataByStepId(string stepId)
        {
            string url = _serviceAddr + "/api/evalbid/clearconformdatabystepid/";
            var result = HttpClientHelper.Get<bool, string>(url, stepId);
            return result;
        }

        /// <summary>
        /// Sends the entire EvalBidDto. Which of its fields the update reads is decided remotely,
        /// not in this method.
        /// </summary>
        public bool UpdateCatalogState(EvalBidDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/updatecatalogstate/";
            var result = HttpClientHelper.Get<bool, EvalBidDto>(url, dto);
            return result;
        }

        /// <summary>
        /// The method name reads "BYSectionId", but the path segment is all lowercase. The two are
        /// independent, so renaming either one leaves the other as it is.
        /// </summary>
        public List<EvalConformItemVM> GetItemListBYSectionId(string bidSectionId)
        {
            string url = _serviceAddr + "/api/evalbid/getitemlistbysectionid/";
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(url, bidSectionId);
            return result;
        }

        /// <summary>
        /// The whole list is imported in one call and answered with one bool. A partial failure
        /// cannot be told apart from a full one at this level.
        /// </summary>
        public bool BatchImportConformItem(List<EvalConformItemVM> lst)
        {
            string url = _serviceAddr + "/api/evalbid/batchimportconformitem/";
            var result = HttpClientHelper.Get<bool, List<EvalConformItemVM>>(url, lst);
            return result;
        }

        /// <summary>
        /// Returns a list of EvalMethodVM, while GetEvalMethod just below takes the same dto type
        /// and returns a single EvalMethodVM.
        /// </summary>
        public List<EvalMethodVM> GetEvalMethodListBysectionId(EvalBidDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/getevalmethodlistbysectionid/";
            var result = HttpClientHelper.Get<List<EvalMethodVM>, EvalBidDto>(url, dto);
            return result;
        }

        public EvalMethodVM GetEvalMethod(EvalBidDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/getevalmethod/";
            var result = HttpClientHelper.Get<EvalMethodVM, EvalBidDto>(url, dto);
            return result;
        }

        public bool SubmitDataByID(string Id)
        {
            string url = _serviceAddr + "/api/evalbid/submitdatabyid/";
            var result = HttpClientHelper.Get<bool, string>(url, Id);
            return result;
        }

        /// <summary>
        /// The result element type is EvalNodeStepVM, not EvalStepVM, even though both describe
        /// steps.
        /// </summary>
        public List<EvalNodeStepVM> GetListByProcessID(string EvalProcessID)
        {
            string url = _serviceAddr + "/api/evalbid/getlistbyprocessid/";
            var result = HttpClientHelper.Get<List<EvalNodeStepVM>, string>(url, EvalProcessID);
            return result;
        }

        /// <summary>
        /// The string argument is forwarded exactly as received. This method adds nothing to it and
        /// does not inspect it.
        /// </summary>
        public List<EvalNodeStepVM> GetListBySql(string sql)
        {
            string url = _serviceAddr + "/api/evalbid/getlistbysql/";
            var result = HttpClientHelper.Get<List<EvalNodeStepVM>, string>(url, sql);
            return result;
        }

        public bool SubmitPriceMethodById(string stepId)
        {
            string url = _serviceAddr + "/api/evalbid/submitpricemethodbyid/";
            var result = HttpClientHelper.Get<bool, string>(url, stepId);
            return result;
        }

        public List<EvalPriorityVM> GetListByEMID(string EvalMethodID)
        {
            string url = _serviceAddr + "/api/evalbid/getlistbyemid/";
            var result = HttpClientHelper.Get<List<EvalPriorityVM>, string>(url, EvalMethodID);
            return result;
        }

        /// <summary>
        /// This path segment is mixed-case, as are several others below. It is written as it
        /// stands, so any edit must keep it matching the route the remote service exposes.
        /// </summary>
        public List<EvalStepVM> GetEvalStepListByBidID(string bidID)
        {
            string url = _serviceAddr + "/api/evalbid/GetEvalStepListByBidID/";
            var result = HttpClientHelper.Get<List<EvalStepVM>, string>(url, bidID);
            return result;
        }

        public EvalProcessVM GetModelByBidItemId(string BidItemId)
        {
            string url = _serviceAddr + "/api/evalbid/getmodelbybiditemid/";
            var result = HttpClientHelper.Get<EvalProcessVM, string>(url, BidItemId);
            return result;
        }

        public List<EvalResultConfigVM> GetResultConfigList(string EMID)
        {
            string url = _serviceAddr + "/api/evalbid/getresultconfiglist/";
            var result = HttpClientHelper.Get<List<EvalResultConfigVM>, string>(url, EMID);
            return result;
        }

        /// <summary>
        /// Takes a List&lt;string&gt; of ids, whereas MultiDelete further down takes a string[].
        /// The helper's second type argument follows each parameter type.
        /// </summary>
        public bool MultiDeleteStep(List<string> ids)
        {
            string url = _serviceAddr + "/api/evalbid/multideletestep/";
            var result = HttpClientHelper.Get<bool, List<string>>(url, ids);
            return result;
        }

        public EvalStepVM GetEvalStepVM(System.Guid id)
        {
            string url = _serviceAddr + "/api/evalbid/getevalstepvm/";
            var result = HttpClientHelper.Get<EvalStepVM, Guid>(url, id);
            return result;
        }

        public List<EvalStepVM> GetEvalStepListByEMID(string EvalMethodID)
        {
            string url = _serviceAddr + "/api/evalbid/getevalsteplistbyemid/";
            var result = HttpClientHelper.Get<List<EvalStepVM>, string>(url, EvalMethodID);
            return result;
        }

        public List<EvalStepVM> GetEvalStepListBysectionId(string sectionId)
        {
            string url = _serviceAddr + "/api/evalbid/getevalsteplistbysectionid/";
            var result = HttpClientHelper.Get<List<EvalStepVM>, string>(url, sectionId);
            return result;
        }

        public bool ClearUpStep(EvalBidDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/clearupstep/";
            var result = HttpClientHelper.Get<bool, EvalBidDto>(url, dto);
            return result;
        }

        /// <summary>
        /// The result type is int, a value type. The value is returned directly, so this method
        /// gives the caller no separate signal for a failed call.
        /// </summary>
        public int GetStepNum(string methodID)
        {
            string url = _serviceAddr + "/api/evalbid/getstepnum/";
            var result = HttpClientHelper.Get<int, string>(url, methodID);
            return result;
        }

        /// <summary>
        /// Looks up a method view model from a step id string, unlike GetEvalMethod, which takes an
        /// EvalBidDto.
        /// </summary>
        public EvalMethodVM GetEvalMethodVM(string stepId)
        {
            string url = _serviceAddr + "/api/evalbid/getevalmethodvm/";
            var result = HttpClientHelper.Get<EvalMethodVM, string>(url, stepId);
            return result;
        }

        public bool AddBidResult(EvalBidDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/addbidresult/";
            var result = HttpClientHelper.Get<bool, EvalBidDto>(url, dto);
            return result;
        }

        /// <summary>
        /// Mixed-case path like GetEvalStepListByBidID. The list of result view models is sent
        /// whole in a single call.
        /// </summary>
        public bool UpdateBidResult(List<EvalBidResultVM> lst)
        {
            string url = _serviceAddr + "/api/evalbid/UpdateBidResult/";
            var result = HttpClientHelper.Get<bool, List<EvalBidResultVM>>(url, lst);
            return result;
        }

        /// <summary>
        /// The dto carries whatever identifies the bid and stage. This method reads none of its
        /// fields itself.
        /// </summary>
        public List<EvalBidResultVM> GetBidResultListByBidIDAndStageNum(EvalBidDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/getbidresultlistbybididandstagenum/";
            var result = HttpClientHelper.Get<List<EvalBidResultVM>, EvalBidDto>(url, dto);
            return result;
        }

        public bool ClearBidResultByStepId(string stepId)
        {
            string url = _serviceAddr + "/api/evalbid/clearbidresultbystepid/";
            var result = HttpClientHelper.Get<bool, string>(url, stepId);
            return result;
        }

        /// <summary>
        /// Clears by section rather than by step. It is a separate endpoint from
        /// ClearBidResultByStepId, not a loop over steps.
        /// </summary>
        public bool ClearBidResultBySectionId(string sectionId)
        {
            string url = _serviceAddr + "/api/evalbid/clearbidresultbysectionid/";
            var result = HttpClientHelper.Get<bool, string>(url, sectionId);
            return result;
        }

        /// <summary>
        /// Returns a DataTable, so its columns and rows are shaped entirely by the remote side.
        /// Callers must read columns by name, not through a typed model.
        /// </summary>
        public DataTable GetBidResult(EvalBidDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/getbidresult/";
            var result = HttpClientHelper.Get<DataTable, EvalBidDto>(url, dto);
            return result;
        }

        public List<EvalBidResultVM> GetBidResultList(string stepId)
        {
            string url = _serviceAddr + "/api/evalbid/getbidresultlist/";
            var result = HttpClientHelper.Get<List<EvalBidResultVM>, string>(url, stepId);
            return result;
        }

        /// <summary>
        /// Sends the whole result list in one call, like UpdateBidResult, but to a different
        /// endpoint.
        /// </summary>
        public bool UpdateJZJValue(List<EvalBidResultVM> lstResult)
        {
            string url = _serviceAddr + "/api/evalbid/updatejzjvalue/";
            var result = HttpClientHelper.Get<bool, List<EvalBidResultVM>>(url, lstResult);
            return result;
        }

        public List<EvalBidResultVM> GetBidResultListBySectionid(string Sectionid)
        {
            string url = _serviceAddr + "/api/evalbid/getbidresultlistbysectionid/";
            var result = HttpClientHelper.Get<List<EvalBidResultVM>, string>(url, Sectionid);
            return result;
        }

        /// <summary>
        /// Keyed by Guid, while GetPriceConfigVMByStepID below takes a step id string. Both return
        /// the same EvalPriceConfigVM type.
        /// </summary>
        public EvalPriceConfigVM GetPriceConfigVM(System.Guid id)
        {
            string url = _serviceAddr + "/api/evalbid/getpriceconfigvm/";
            var result = HttpClientHelper.Get<EvalPriceConfigVM, Guid>(url, id);
            return result;
        }

        public EvalPriceConfigVM GetPriceConfigVMByStepID(string stepId)
        {
            string url = _serviceAddr + "/api/evalbid/getpriceconfigvmbystepid/";
            var result = HttpClientHelper.Get<EvalPriceConfigVM, string>(url, stepId);
            return result;
        }


        /// <summary>
        /// An array of ids goes out in one request, and a single bool covers all of them.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/evalbid/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(url, ids);
            return result;
        }

        public EvalMethodTemplateVM GetEvalMethodTemplateVM(System.Guid id)
        {
            string url = _serviceAddr + "/api/evalbid/getevalmethodtemplatevm/";
            var result = HttpClientHelper.Get<EvalMethodTemplateVM, Guid>(url, id);
            return result;
        }

        public List<EvalMethodTemplateVM> GetEvalMethodTemplateList(string id)
        {
            string url = _serviceAddr + "/api/evalbid/getevalmethodtemplatelist/";
            var result = HttpClientHelper.Get<List<EvalMethodTemplateVM>, string>(url, id);
            return result;
        }

        /// <summary>
        /// Sends the whole UserInfoVM as the argument. Any filtering by user happens remotely, not
        /// here.
        /// </summary>
        public List<EvalMethodTemplateVM> GetEvalMethodTemplateListByUser(UserInfoVM User)
        {
            string url = _serviceAddr + "/api/evalbid/GetEvalMethodTemplateListByUser/";
            var result = HttpClientHelper.Get<List<EvalMethodTemplateVM>, UserInfoVM>(url, User);
            return result;
        }

        /// <summary>
        /// A yes/no existence check. The full EvalPriorityVM is sent rather than a key.
        /// </summary>
        public bool ExistenceData(EvalPriorityVM vm)
        {
            string url = _serviceAddr + "/api/evalbid/existencedata/";
            var result = HttpClientHelper.Get<bool, EvalPriorityVM>(url, vm);
            return result;
        }

        public MethodResponseVM GetMethodResponseAndAtt(AttachmentDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/getmethodresponseandatt/";
            var result = HttpClientHelper.Get<MethodResponseVM, AttachmentDto>(url, dto);
            return result;
        }

        /// <summary>
        /// Targets a separate "2" endpoint with the same argument and result types as
        /// GetMethodResponseAndAtt. Any difference between the two lies on the remote side.
        /// </summary>
        public MethodResponseVM GetMethodResponseAndAtt2(AttachmentDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/getmethodresponseandatt2/";
            var result = HttpClientHelper.Get<MethodResponseVM, AttachmentDto>(url, dto);
            return result;
        }

        public AttachmentVM GetBidderAttFile(AttachmentDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/getbidderattfile/";
            var result = HttpClientHelper.Get<AttachmentVM, AttachmentDto>(url, dto);
            return result;
        }

        /// <summary>
        /// The list form of GetBidderAttFile. It uses the same AttachmentDto argument but a
        /// mixed-case path segment.
        /// </summary>
        public List<AttachmentVM> GetBidderAttFileList(AttachmentDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/GetBidderAttFileList/";
            var result = HttpClientHelper.Get<List<AttachmentVM>, AttachmentDto>(url, dto);
            return result;
        }


        /// <summary>
        /// The only call in the class that passes two extra arguments, 120 and false, to the
        /// helper. Every other call uses the two-argument form, so this is the one place where
        /// those helper options are set explicitly.
        /// </summary>
        public BindDataDto GetMeetBindData(EvalBidDto dto)
        {

            string url = _serviceAddr + "/api/evalbid/GetMeetBindData/";
            var result = HttpClientHelper.Get<BindDataDto, EvalBidDto>(url, dto, 120, false);
            return result;
        }

        /// <summary>
        /// Returns List&lt;Technology&gt;, while the neighbouring bind-data calls return
        /// BindDataDto. This one also uses the plain two-argument helper form.
        /// </summary>
        public List<Technology> GetPriceBindData(EvalBidDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/GetPriceBindData/";
            var result = HttpClientHelper.Get<List<Technology>, EvalBidDto>(url, dto);
            return result;
        }


        /// <summary>
        /// Same argument and result types as GetMeetBindData, but it calls the helper without the
        /// extra 120 and false arguments.
        /// </summary>
        public BindDataDto GetTechnologyBindData(EvalBidDto dto)
        {

            string url = _serviceAddr + "/api/evalbid/GetTechnologyBindData/";
            var result = HttpClientHelper.Get<BindDataDto, EvalBidDto>(url, dto);
            return result;
        }

        /// <summary>
        /// Takes a StepDto rather than the EvalBidDto used by most step lookups. Its path segment
        /// is all lowercase.
        /// </summary>
        public List<EvalStepVM> GetEvalStepListByFieldID(StepDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/getevalsteplistbyfieldid/";
            var result = HttpClientHelper.Get<List<EvalStepVM>, StepDto>(url, dto);
            return result;
        }

        public bool UpdateStepList(List<EvalStepVM> lstStep)
        {
            string url = _serviceAddr + "/api/evalbid/UpdateStepList/";
            var result = HttpClientHelper.Get<bool, List<EvalStepVM>>(url, lstStep);
            return result;
        }

        public List<EvalConformItemVM> GetConformItemVMBySectionID(string bidID)
        {
            string url = _serviceAddr + "/api/evalbid/GetConformItemVMBySectionID/";
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(url, bidID);
            return result;
        }

        /// <summary>
        /// Another DataTable result. It takes the dto instead of a bare step id, even though the
        /// name mentions only the step.
        /// </summary>
        public DataTable GetBidResultListByStepID(EvalBidDto dto)
        {
            string url = _serviceAddr + "/api/evalbid/GetBidResultListByStepID/";
            var result = HttpClientHelper.Get<DataTable, EvalBidDto>(url, dto);
            return result;
        }

        /// <summary>
        /// The argument is named bidID and passed as a plain string. The DataTable that comes back
        /// has whatever shape the remote endpoint gives it.
        /// </summary>
        public DataTable GetTechnologyresultRemark(string bidID)
        {

            string url = _serviceAddr + "/api/evalbid/GetTechnologyresultRemark/";
            var result = HttpClientHelper.Get<DataTable, string>(url, bidID);
            return result;
        }

        /// <summary>
        /// Returns a typed list of EvalBidResultVM for a section, in contrast to the DataTable
        /// results above. As everywhere in this class, the value is returned without checks.
        /// </summary>
        public List<EvalBidResultVM> GetEvalResultList(string bidsectionId)
        {
            string url = _serviceAddr + "/api/evalbid/GetEvalResultList/";
            var result = HttpClientHelper.Get<List<EvalBidResultVM>, string>(url, bidsectionId);
            return result;
        }
    }
}
