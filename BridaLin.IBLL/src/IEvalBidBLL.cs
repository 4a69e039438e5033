using System;
using System.Collections.Generic;
using System.Data;
using BridaLin.Model.Common;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalBid 业务接口（实现：EvalBidService, ExtEvalBidService）
    /// </summary>
    public interface IEvalBidBLL
    {
        EvalConformItemVM GetVM(Guid id);
        List<EvalConformItemVM> GetList(string StepID);
        List<EvalConformItemVM> GetListByExpertID(MeetItemDto dto);
        List<EvalConformItemVM> GetChildren(string ItemID);
        List<EvalConformItemVM> GetListByStepID(string stepId);
        bool ListDelete(List<EvalConformItemVM> ConformItemList);
        bool SubmitConformDataById(string stepId);
        bool ClearConformDataByStepId(string stepId);
        bool UpdateCatalogState(EvalBidDto dto);
        List<EvalConformItemVM> GetItemListBYSectionId(string bidSectionId);
        bool BatchImportConformItem(List<EvalConformItemVM> lst);
        List<EvalMethodVM> GetEvalMethodListBysectionId(EvalBidDto dto);
        EvalMethodVM GetEvalMethod(EvalBidDto dto);
        bool SubmitDataByID(string Id);
        List<EvalNodeStepVM> GetListByProcessID(string EvalProcessID);
        List<EvalNodeStepVM> GetListBySql(string sql);
        bool SubmitPriceMethodById(string stepId);
        List<EvalPriorityVM> GetListByEMID(string EvalMethodID);
        List<EvalStepVM> GetEvalStepListByBidID(string BidID);
        EvalProcessVM GetModelByBidItemId(string BidItemId);
        List<EvalResultConfigVM> GetResultConfigList(string EMID);
        bool MultiDeleteStep(List<string> ids);
        EvalStepVM GetEvalStepVM(Guid id);
        List<EvalStepVM> GetEvalStepListByEMID(string EvalMethodID);
        List<EvalStepVM> GetEvalStepListBysectionId(string sectionId);
        bool ClearUpStep(EvalBidDto dto);
        int GetStepNum(string methodID);
        EvalMethodVM GetEvalMethodVM(string stepId);
        bool AddBidResult(EvalBidDto dto);
        bool UpdateBidResult(List<EvalBidResultVM> lst);
        List<EvalBidResultVM> GetBidResultListByBidIDAndStageNum(EvalBidDto dto);
        bool ClearBidResultByStepId(string stepId);
        bool ClearBidResultBySectionId(string sectionId);
        DataTable GetBidResult(EvalBidDto dto);
        List<EvalBidResultVM> GetBidResultList(string stepId);
        bool UpdateJZJValue(List<EvalBidResultVM> lstResult);
        List<EvalBidResultVM> GetBidResultListBySectionid(string Sectionid);
        List<EvalBidResultVM> GetEvalResultList(string bidsectionId);
        EvalPriceConfigVM GetPriceConfigVM(Guid id);
        EvalPriceConfigVM GetPriceConfigVMByStepID(string stepId);
        bool MultiDelete(string[] ids);
        EvalMethodTemplateVM GetEvalMethodTemplateVM(Guid id);
        List<EvalMethodTemplateVM> GetEvalMethodTemplateList(string id);
        List<EvalMethodTemplateVM> GetEvalMethodTemplateListByUser(UserInfoVM User);
        bool ExistenceData(EvalPriorityVM vm);
        MethodResponseVM GetMethodResponseAndAtt(AttachmentDto dto);
        MethodResponseVM GetMethodResponseAndAtt2(AttachmentDto dto);
        AttachmentVM GetBidderAttFile(AttachmentDto dto);
        List<AttachmentVM> GetBidderAttFileList(AttachmentDto dto);
        BindDataDto GetMeetBindData(EvalBidDto dto);
        List<Technology> GetPriceBindData(EvalBidDto dto);
        BindDataDto GetTechnologyBindData(EvalBidDto dto);
        List<EvalStepVM> GetEvalStepListByFieldID(StepDto dto);
        bool UpdateStepList(List<EvalStepVM> lstStep);
        List<EvalConformItemVM> GetConformItemVMBySectionID(string bidID);
        DataTable GetBidResultListByStepID(EvalBidDto dto);
        DataTable GetTechnologyresultRemark(string bidID);
    }
}
