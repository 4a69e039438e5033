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
    /// 数据访问接口:IBidNodeControlDAL
    /// </summary>
    public interface IBidNodeControlDAL
    {
        bool Insert(BidNodeControlModel model);
        bool Update(BidNodeControlModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        BidNodeControlModel GetModel(Guid id);
        IEnumerable<BidNodeControlModel> PageList(BidNodeControlVM vm, ref int total);
        IEnumerable<BidNodeControlVM> PageList(BidNodeControlVM vm);
    }
}
