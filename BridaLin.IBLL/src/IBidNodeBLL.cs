using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidNode 业务接口（实现：BidNodeBLL, BidNodeService）
    /// </summary>
    public interface IBidNodeBLL
    {
        BidNodeControlVM GetBidNode(BidNodeControlVM vm);
        bool IsHaveNode(BidNodeControlVM vm);
        bool BatchInsert(BidNodeDto dto);
        bool UpdateNode(BidNodeControlVM vm);
        List<BidNodeControlVM> GetList(string sectionID);
        BidNodeChildrenVM GetModel(BidNodeChildrenVM vm);
        List<BidNodeChildrenVM> GetBidNodeChildrenList(string parentId);
        BidNodeChildrenVM GetNodeChildrenByID(BidNodeChildrenVM vm);
        bool DeleteByDynamicIDs(string[] ids);
    }
}
