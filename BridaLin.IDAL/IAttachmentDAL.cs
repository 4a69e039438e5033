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
    /// 数据访问接口:IAttachmentDAL
    /// </summary>
    public interface IAttachmentDAL
    {
        bool Insert(AttachmentModel model);
        bool Update(AttachmentModel model);
        bool UpdateAttachment(AttachmentVM attachmentVM);
        bool BatchUpdateAttachment(List<AttachmentVM> lstattachmentVM);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        AttachmentModel GetModel(Guid id);
        AttachmentVM GetBidderAttach(string sectionsourceID, string bidderid, int AttFileType);
        AttachmentVM GetAttachByBidder(string sectionsourceID, string bidderid, int AttFileType);
        List<AttachmentVM> GetList(string bidID);
        List<AttachmentVM> GetpdfAttachList(AttachmentVM attachmentVM);
        IEnumerable<AttachmentModel> PageList(AttachmentVM vm, ref int total);
        IEnumerable<AttachmentVM> PageList(AttachmentVM vm);
        AttachmentModel GetVMByRelaID(Guid relaID);
    }
}
