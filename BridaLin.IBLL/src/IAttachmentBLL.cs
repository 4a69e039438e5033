using System;
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// Attachment 业务接口（实现：AttachmentBLL, AttachmentService, ExtAttachmentService）
    /// </summary>
    public interface IAttachmentBLL
    {
        bool Insert(AttachmentVM viewModel);
        bool Update(AttachmentVM viewModel);
        bool UpdateAttachment(AttachmentVM attachmentVM);
        bool BatchUpdateAttachment(List<AttachmentVM> lstattachmentVM);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        AttachmentVM GetVM(Guid id);
        AttachmentVM GetVMByRelaID(Guid RelaID);
        AttachmentVM GetBidderAttach(AttachDto dto);
        AttachmentVM GetAttachByBidder(AttachDto dto);
        IEnumerable<AttachmentVM> PageList(AttachmentVM vm);
        System.Collections.Generic.List<AttachmentVM> GetList(string bidID);
        List<AttachmentVM> GetpdfAttachList(AttachmentVM attachmentVM);
    }
}
