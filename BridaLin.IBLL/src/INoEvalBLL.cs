using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// NoEval 业务接口（实现：NoEvalService）
    /// </summary>
    public interface INoEvalBLL
    {
        bool MultiStepDelete(string[] ids);
        BridaLin.ViewModel.NoevalStepVM GetVM(System.Guid id);
        System.Collections.Generic.List<BridaLin.ViewModel.NoevalStepVM> GetList(string id);
        bool ClearByExperter(string experter);
        BridaLin.ViewModel.NoevalresultVM Get(System.Guid id);
        System.Collections.Generic.List<BridaLin.Model.NoevalresultModel> GetNoevalresult(string sql);
        List<NoevalresultVM> GetNoevalresultList(string nodeId);
        System.Data.DataTable GetNoevalresultByNodeD(string nodeId);
        List<AttachmentVM> GetTemplateAttachmentList(AttachDto dto);
        bool InsertTemplateAttachment(TendFileAttachDto dto);
        bool DelTemplateAttach(string id);
        List<AttachmentVM> GetAttachmentListByDto(AttachDto dto);
        bool BatchInsertResponse(System.Collections.Generic.List<BridaLin.ViewModel.MethodResponseVM> lst);
        bool AddBidderAtt(BridaLin.ViewModel.BidderAttachVM bidderAtt);
    }
}
