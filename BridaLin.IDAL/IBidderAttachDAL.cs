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
    /// 数据访问接口:IBidderAttachDAL
    /// </summary>
    public interface IBidderAttachDAL
    {
        bool Insert(BidderAttachModel model);
        bool Update(BidderAttachModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        bool MultiDeleteByAttachmentID(string[] ids);
        BidderAttachModel GetModel(Guid id);
        IEnumerable<BidderAttachModel> PageList(BidderAttachVM vm, ref int total);
        IEnumerable<BidderAttachVM> PageList(BidderAttachVM vm);
        IEnumerable<BidderAttachVM> GetBidderAttachList(string sectionsourceID, string bidderid, int AttFileType);
    }
}
