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
    /// 数据访问接口:IBidNodeDAL
    /// </summary>
    public interface IBidNodeDAL
    {
        BridaLin.ViewModel.BidNodeChildrenVM GetModel(BridaLin.ViewModel.BidNodeChildrenVM vm);
        List<BridaLin.ViewModel.BidNodeChildrenVM> GetBidNodeChildrenList(string parentId);
        List<BridaLin.ViewModel.BidNodeControlVM> GetList(string sectionID);
        BridaLin.ViewModel.BidNodeControlVM GetBidNode(BridaLin.ViewModel.BidNodeControlVM vm);
        bool IsHaveNode(BridaLin.ViewModel.BidNodeControlVM vm);
        bool BatchInsert(List<BridaLin.ViewModel.BidNodeControlVM> lst);
        bool UpdateNode(BidNodeControlVM vm);
        bool Update(BridaLin.ViewModel.BidNodeChildrenVM vm);
        BridaLin.ViewModel.BidNodeChildrenVM GetNodeChildrenByID(BidNodeChildrenVM vm);
        bool DeleteByDynamicIDs(string[] ids);
    }
}
