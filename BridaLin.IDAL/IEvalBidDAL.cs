using BridaLin.Model;
using BridaLin.Model.Common;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:IEvalBidDAL
    /// </summary>
    public interface IEvalBidDAL
    {
        DeviationConfigVM GetDeviationConfigVM(string id);
        EvalConformItemModel GetModel(Guid id);
        List<EvalConformItemVM> GetList(string StepID);
        List<EvalConformItemVM> GetChildren(string ItemID);
        List<EvalConformItemVM> GetListByStepID(string stepId);
        bool MultiDelete(List<EvalConformItemVM> ConformItemList);
        bool SubmitConformDataById(string stepId);
        bool ClearConformDataByStepId(string stepId);
        bool UpdateCatalogState(string stepID, int maxlevel);
        List<EvalConformItemVM> GetItemListBYSectionId(string bidSectionId);
        bool BatchImportConformItem(List<EvalConformItemVM> lst);
        List<EvalMethodVM> GetListByBidID(string bidSectionID);
        List<EvalMethodVM> GetEvalMethodListBysectionId(string sectionId, int StageNum = 0);
        List<EvalStepVM> GetEvalStepListByBidID(string sectionId);
        EvalMethodVM GetEvalMethod(string sectionId, int StageNum = 0);
        bool SubmitDataByID(string Id);
        List<EvalNodeStepVM> GetListByProcessID(string EvalProcessID);
        List<EvalNodeStepVM> GetListBySql(string sql);
        bool SubmitPriceMethodById(string stepId);
        List<EvalPriorityVM> GetListByEMID(string EvalMethodID);
        bool ExistenceData(EvalPriorityVM vm);
        EvalProcessModel GetModelByBidItemId(string BidItemId);
        List<EvalResultConfigVM> GetResultConfigList(string EMID);
        bool MultiDeleteStep(List<string> lst);
        EvalStepModel GetEvalStepModel(Guid id);
        List<EvalStepVM> GetEvalStepListByEMID(string EvalMethodID);
        List<EvalStepVM> GetEvalStepListBysectionId(string sectionId);
        bool ClearUpStep(string methodID, string sectionId = null);
        int GetStepNum(string methodID);
        EvalMethodVM GetEvalMethodVM(string stepId);
        bool AddBidResult(List<EvalBidResultVM> lst, string StepID);
        List<EvalBidResultVM> GetBidResultList(string sectionId, int StageNum = 0);
        List<EvalBidResultVM> GetBidResultListByStepID(List<EvalStepVM> stepList);
        bool ClearBidResultByStepId(string stepId);
        bool ClearBidResultBySectionId(string sectionId);
        List<EvalBidResultVM> GetBidResultList(string stepId);
        List<EvalBidResultVM> GetBidResultListBySectionid(string Sectionid);
        EvalPriceConfigModel GetPriceConfigModel(Guid id);
        EvalPriceConfigModel GetPriceConfigVMByStepID(string stepID);
        bool MultiDelete(string[] ids);
        EvalMethodTemplateModel GetEvalMethodTemplateModel(Guid id);
        List<EvalMethodTemplateVM> GetEvalMethodTemplateList(string id);
        List<EvalMethodTemplateVM> GetEvalMethodTemplateListByUser(UserInfoVM vm);
        MethodResponseVM GetMethodResponseAndAtt(string bidId, string BidSectionID, string itemID = "");
        MethodResponseVM GetMethodResponseAndAtt2(string stepID, string bidderId, string itemID = "");
        bool AddBidderAtt(BidderAttachVM bidderAtt);
        AttachmentVM GetBidderAttFile(string bidsectionId, string bidderId, int fileType);
        List<AttachmentVM> GetBidderAttFileList(string bidsectionId, string bidderId, int fileType);
        List<AttachmentVM> GetBidderAttChapterFileList(string bidsectionId, string bidderId, int fileType);
        bool UpdateStepList(List<EvalStepVM> lstStep);
        BindDataDto GetMeetBindData(string nodeID, string expertID);
        BindDataDto GetTechnologyBindData(string nodeID, string expertID);
        List<EvalStepVM> GetEvalStepListByFieldID(string sectionID, string fieldID);
        List<Technology> GetPriceBindData(string sectionID);
        List<EvalConformItemVM> GetConformItemVMBySectionID(string bidID);
        DataTable GetTechnologyresultRemark(string sectionId);
    }
}
