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
    /// 数据访问接口:INoEvalDAL
    /// </summary>
    public interface INoEvalDAL
    {
        bool ClearByExperter(string experter);
        bool MultiDelete(string[] ids);
        BridaLin.Model.NoevalresultModel Get(Guid id);
        List<NoevalresultModel> GetNoevalresult(string sql);
        List<NoevalresultVM> GetNoevalresultList(string nodeId);
        bool MultiStepDelete(string[] ids);
        BridaLin.Model.NoevalStepModel GetModel(Guid id);
        List<NoevalStepVM> GetList(string id);
        List<AttachmentVM> GetAttachmentList(string condition);
        List<AttachmentVM> GetTemplateAttachmentList(string SectionSourceID, int attFileType);
        bool InsertTemplateAttachment(TendFileAttachDto dto);
        bool DelTemplateAttach(string id);
        List<AttachmentVM> GetAttachmentListByDto(string tenderprojectID, string sectionsourceid, int attFileType, string bidderID);
        bool BatchInsertResponse(List<MethodResponseVM> lst);
        bool AddBidderAtt(BidderAttachVM bidderAtt);
    }
}
