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
    public class ExtEvalBidService : CSharpSingletion<ExtEvalBidService>, IEvalBidBLL
    {
        public EvalConformItemVM GetVM(System.Guid id)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getvm/";
            var result = HttpClientHelper.Get<EvalConformItemVM, Guid>(_strFuncName, id);
            return result;
        }

        public List<EvalConformItemVM> GetList(string StepID)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getlist/";
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(_strFuncName, StepID);
            return result;
        }

        public List<EvalConformItemVM> GetListByExpertID(MeetItemDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getlistbyexpertid/";
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, MeetItemDto>(_strFuncName, dto);
            return result;
        }

        public List<EvalConformItemVM> GetChildren(string ItemID)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getchildren/";
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(_strFuncName, ItemID);
            return result;
        }

        public List<EvalConformItemVM> GetListByStepID(string stepId)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getlistbystepid/";
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(_strFuncName, stepId);
            return result;
        }

        public bool ListDelete(List<EvalConformItemVM> ConformItemList)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/listdelete/";
            var result = HttpClientHelper.Get<bool, List<EvalConformItemVM>>(_strFuncName, ConformItemList);
            return result;
        }

        public bool SubmitConformDataById(string stepId)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/submitconformdatabyid/";
            var result = HttpClientHelper.Get<bool, string>(_strFuncName, stepId);
            return result;
        }

        public bool ClearConformDataByStepId(string stepId)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/clearconformdatabystepid/";
            var result = HttpClientHelper.Get<bool, string>(_strFuncName, stepId);
            return result;
        }

        public bool UpdateCatalogState(EvalBidDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/updatecatalogstate/";
            var result = HttpClientHelper.Get<bool, EvalBidDto>(_strFuncName, dto);
            return result;
        }

        public List<EvalConformItemVM> GetItemListBYSectionId(string bidSectionId)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getitemlistbysectionid/";
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(_strFuncName, bidSectionId);
            return result;
        }

        public bool BatchImportConformItem(List<EvalConformItemVM> lst)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/batchimportconformitem/";
            var result = HttpClientHelper.Get<bool, List<EvalConformItemVM>>(_strFuncName, lst);
            return result;
        }

        public List<EvalMethodVM> GetEvalMethodListBysectionId(EvalBidDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getevalmethodlistbysectionid/";
            var result = HttpClientHelper.Get<List<EvalMethodVM>, EvalBidDto>(_strFuncName, dto);
            return result;
        }

        public EvalMethodVM GetEvalMethod(EvalBidDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getevalmethod/";
            var result = HttpClientHelper.Get<EvalMethodVM, EvalBidDto>(_strFuncName, dto);
            return result;
        }

        public bool SubmitDataByID(string Id)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/submitdatabyid/";
            var result = HttpClientHelper.Get<bool, string>(_strFuncName, Id);
            return result;
        }

        public List<EvalNodeStepVM> GetListByProcessID(string EvalProcessID)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getlistbyprocessid/";
            var result = HttpClientHelper.Get<List<EvalNodeStepVM>, string>(_strFuncName, EvalProcessID);
            return result;
        }

        public List<EvalNodeStepVM> GetListBySql(string sql)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getlistbysql/";
            var result = HttpClientHelper.Get<List<EvalNodeStepVM>, string>(_strFuncName, sql);
            return result;
        }

        public bool SubmitPriceMethodById(string stepId)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/submitpricemethodbyid/";
            var result = HttpClientHelper.Get<bool, string>(_strFuncName, stepId);
            return result;
        }

        public List<EvalPriorityVM> GetListByEMID(string EvalMethodID)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getlistbyemid/";
            var result = HttpClientHelper.Get<List<EvalPriorityVM>, string>(_strFuncName, EvalMethodID);
            return result;
        }

        public List<EvalStepVM> GetEvalStepListByBidID(string bidID)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/GetEvalStepListByBidID/";
            var result = HttpClientHelper.Get<List<EvalStepVM>, string>(_strFuncName, bidID);
            return result;
        }

        public EvalProcessVM GetModelByBidItemId(string BidItemId)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getmodelbybiditemid/";
            var result = HttpClientHelper.Get<EvalProcessVM, string>(_strFuncName, BidItemId);
            return result;
        }

        public List<EvalResultConfigVM> GetResultConfigList(string EMID)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getresultconfiglist/";
            var result = HttpClientHelper.Get<List<EvalResultConfigVM>, string>(_strFuncName, EMID);
            return result;
        }

        public bool MultiDeleteStep(List<string> ids)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/multideletestep/";
            var result = HttpClientHelper.Get<bool, List<string>>(_strFuncName, ids);
            return result;
        }

        public EvalStepVM GetEvalStepVM(System.Guid id)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getevalstepvm/";
            var result = HttpClientHelper.Get<EvalStepVM, Guid>(_strFuncName, id);
            return result;
        }

        public List<EvalStepVM> GetEvalStepListByEMID(string EvalMethodID)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getevalsteplistbyemid/";
            var result = HttpClientHelper.Get<List<EvalStepVM>, string>(_strFuncName, EvalMethodID);
            return result;
        }

        public List<EvalStepVM> GetEvalStepListBysectionId(string sectionId)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getevalsteplistbysectionid/";
            var result = HttpClientHelper.Get<List<EvalStepVM>, string>(_strFuncName, sectionId);
            return result;
        }

        public bool ClearUpStep(EvalBidDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/clearupstep/";
            var result = HttpClientHelper.Get<bool, EvalBidDto>(_strFuncName, dto);
            return result;
        }

        public int GetStepNum(string methodID)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getstepnum/";
            var result = HttpClientHelper.Get<int, string>(_strFuncName, methodID);
            return result;
        }

        public EvalMethodVM GetEvalMethodVM(string stepId)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getevalmethodvm/";
            var result = HttpClientHelper.Get<EvalMethodVM, string>(_strFuncName, stepId);
            return result;
        }

        public bool AddBidResult(EvalBidDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/addbidresult/";
            var result = HttpClientHelper.Get<bool, EvalBidDto>(_strFuncName, dto);
            return result;
        }

        public bool UpdateBidResult(List<EvalBidResultVM> lst)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/UpdateBidResult/";
            var result = HttpClientHelper.Get<bool, List<EvalBidResultVM>>(_strFuncName, lst);
            return result;
        }

        public List<EvalBidResultVM> GetBidResultListByBidIDAndStageNum(EvalBidDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getbidresultlistbybididandstagenum/";
            var result = HttpClientHelper.Get<List<EvalBidResultVM>, EvalBidDto>(_strFuncName, dto);
            return result;
        }

        public bool ClearBidResultByStepId(string stepId)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/clearbidresultbystepid/";
            var result = HttpClientHelper.Get<bool, string>(_strFuncName, stepId);
            return result;
        }

        public bool ClearBidResultBySectionId(string sectionId)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/clearbidresultbysectionid/";
            var result = HttpClientHelper.Get<bool, string>(_strFuncName, sectionId);
            return result;
        }

        public DataTable GetBidResult(EvalBidDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getbidresult/";
            var result = HttpClientHelper.Get<DataTable, EvalBidDto>(_strFuncName, dto);
            return result;
        }

        public List<EvalBidResultVM> GetBidResultList(string stepId)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getbidresultlist/";
            var result = HttpClientHelper.Get<List<EvalBidResultVM>, string>(_strFuncName, stepId);
            return result;
        }

        public bool UpdateJZJValue(List<EvalBidResultVM> lstResult)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/updatejzjvalue/";
            var result = HttpClientHelper.Get<bool, List<EvalBidResultVM>>(_strFuncName, lstResult);
            return result;
        }

        public List<EvalBidResultVM> GetBidResultListBySectionid(string Sectionid)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getbidresultlistbysectionid/";
            var result = HttpClientHelper.Get<List<EvalBidResultVM>, string>(_strFuncName, Sectionid);
            return result;
        }

        public EvalPriceConfigVM GetPriceConfigVM(System.Guid id)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getpriceconfigvm/";
            var result = HttpClientHelper.Get<EvalPriceConfigVM, Guid>(_strFuncName, id);
            return result;
        }

        public EvalPriceConfigVM GetPriceConfigVMByStepID(string stepId)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getpriceconfigvmbystepid/";
            var result = HttpClientHelper.Get<EvalPriceConfigVM, string>(_strFuncName, stepId);
            return result;
        }


        public bool MultiDelete(string[] ids)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(_strFuncName, ids);
            return result;
        }

        public EvalMethodTemplateVM GetEvalMethodTemplateVM(System.Guid id)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getevalmethodtemplatevm/";
            var result = HttpClientHelper.Get<EvalMethodTemplateVM, Guid>(_strFuncName, id);
            return result;
        }

        public List<EvalMethodTemplateVM> GetEvalMethodTemplateList(string id)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getevalmethodtemplatelist/";
            var result = HttpClientHelper.Get<List<EvalMethodTemplateVM>, string>(_strFuncName, id);
            return result;
        }

        public List<EvalMethodTemplateVM> GetEvalMethodTemplateListByUser(UserInfoVM User)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/GetEvalMethodTemplateListByUser/";
            var result = HttpClientHelper.Get<List<EvalMethodTemplateVM>, UserInfoVM>(_strFuncName, User);
            return result;
        }

        public bool ExistenceData(EvalPriorityVM vm)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/existencedata/";
            var result = HttpClientHelper.Get<bool, EvalPriorityVM>(_strFuncName, vm);
            return result;
        }

        public MethodResponseVM GetMethodResponseAndAtt(AttachmentDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getmethodresponseandatt/";
            var result = HttpClientHelper.Get<MethodResponseVM, AttachmentDto>(_strFuncName, dto);
            return result;
        }

        public MethodResponseVM GetMethodResponseAndAtt2(AttachmentDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getmethodresponseandatt2/";
            var result = HttpClientHelper.Get<MethodResponseVM, AttachmentDto>(_strFuncName, dto);
            return result;
        }

        public AttachmentVM GetBidderAttFile(AttachmentDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getbidderattfile/";
            var result = HttpClientHelper.Get<AttachmentVM, AttachmentDto>(_strFuncName, dto);
            return result;
        }

        public List<AttachmentVM> GetBidderAttFileList(AttachmentDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/GetBidderAttFileList/";
            var result = HttpClientHelper.Get<List<AttachmentVM>, AttachmentDto>(_strFuncName, dto);
            return result;
        }


        public BindDataDto GetMeetBindData(EvalBidDto dto)
        {

            string _strFuncName = _serviceAddr + "/api/evalbid/GetMeetBindData/";
            var result = HttpClientHelper.Get<BindDataDto, EvalBidDto>(_strFuncName, dto, 120, false);
            return result;
        }

        public List<Technology> GetPriceBindData(EvalBidDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/GetPriceBindData/";
            var result = HttpClientHelper.Get<List<Technology>, EvalBidDto>(_strFuncName, dto);
            return result;
        }


        public BindDataDto GetTechnologyBindData(EvalBidDto dto)
        {

            string _strFuncName = _serviceAddr + "/api/evalbid/GetTechnologyBindData/";
            var result = HttpClientHelper.Get<BindDataDto, EvalBidDto>(_strFuncName, dto);
            return result;
        }

        public List<EvalStepVM> GetEvalStepListByFieldID(StepDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/getevalsteplistbyfieldid/";
            var result = HttpClientHelper.Get<List<EvalStepVM>, StepDto>(_strFuncName, dto);
            return result;
        }

        public bool UpdateStepList(List<EvalStepVM> lstStep)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/UpdateStepList/";
            var result = HttpClientHelper.Get<bool, List<EvalStepVM>>(_strFuncName, lstStep);
            return result;
        }

        public List<EvalConformItemVM> GetConformItemVMBySectionID(string bidID)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/GetConformItemVMBySectionID/";
            var result = HttpClientHelper.Get<List<EvalConformItemVM>, string>(_strFuncName, bidID);
            return result;
        }

        public DataTable GetBidResultListByStepID(EvalBidDto dto)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/GetBidResultListByStepID/";
            var result = HttpClientHelper.Get<DataTable, EvalBidDto>(_strFuncName, dto);
            return result;
        }

        public DataTable GetTechnologyresultRemark(string bidID)
        {

            string _strFuncName = _serviceAddr + "/api/evalbid/GetTechnologyresultRemark/";
            var result = HttpClientHelper.Get<DataTable, string>(_strFuncName, bidID);
            return result;
        }

        public List<EvalBidResultVM> GetEvalResultList(string bidsectionId)
        {
            string _strFuncName = _serviceAddr + "/api/evalbid/GetEvalResultList/";
            var result = HttpClientHelper.Get<List<EvalBidResultVM>, string>(_strFuncName, bidsectionId);
            return result;
        }
    }
}
