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
    /// 数据访问接口:ITechnologyItemDAL
    /// </summary>
    public interface ITechnologyItemDAL
    {
        bool Insert(TechnologyItemModel model);
        bool BatchInsert(List<TechnologyItemModel> list);
        bool Update(TechnologyItemModel model);
        bool Delete(Guid id);
        bool MultiDelete(string[] ids);
        TechnologyItemModel GetModel(Guid id);
        IEnumerable<TechnologyItemModel> PageList(TechnologyItemVM vm, ref int total);
        IEnumerable<TechnologyItemVM> PageList(TechnologyItemVM vm);
    }
}
