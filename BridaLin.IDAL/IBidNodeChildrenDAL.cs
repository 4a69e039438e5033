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
    /// 数据访问接口:IBidNodeChildrenDAL
    /// </summary>
    public interface IBidNodeChildrenDAL
    {
        bool Insert(BidNodeChildrenModel model);
        bool Update(BidNodeChildrenModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidNodeChildrenModel GetModel(Guid id);
        IEnumerable<BidNodeChildrenModel> PageList(BidNodeChildrenVM vm, ref int total);
        IEnumerable<BidNodeChildrenVM> PageList(BidNodeChildrenVM vm);
    }
}
