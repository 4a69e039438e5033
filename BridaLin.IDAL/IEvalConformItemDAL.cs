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
    /// 数据访问接口:IEvalConformItemDAL
    /// </summary>
    public interface IEvalConformItemDAL
    {
        bool Insert(EvalConformItemModel model);
        bool BatchInsert(List<EvalConformItemModel> list);
        bool Update(EvalConformItemModel model);
        bool Delete(System.Guid id);
        bool MultiDelete(string[] ids);
        EvalConformItemModel GetModel(System.Guid id);
        IEnumerable<EvalConformItemModel> PageList(EvalConformItemVM vm, ref int total);
        IEnumerable<EvalConformItemVM> PageList(EvalConformItemVM vm);
        List<EvalConformItemVM> UpdateMaxNumGetListByStepID(EvalConformItemModel model);
    }
}
