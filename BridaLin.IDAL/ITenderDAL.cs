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
    /// 数据访问接口:ITenderDAL
    /// </summary>
    public interface ITenderDAL
    {
        bool Insert(TenderModel model);
        bool Update(TenderModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        TenderModel GetModel(Guid id);
        IEnumerable<TenderModel> PageList(TenderVM vm, ref int total);
        IEnumerable<TenderVM> PageList(TenderVM vm);
    }
}
