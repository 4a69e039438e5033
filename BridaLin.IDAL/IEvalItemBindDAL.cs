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
    /// 数据访问接口:IEvalItemBindDAL
    /// </summary>
    public interface IEvalItemBindDAL
    {
        bool Insert(EvalItemBindModel model);
        bool Update(EvalItemBindModel model);
        bool Delete(string ID);
        EvalItemBindModel GetModel(string ID);
        bool BatchInsertEvalItemBind(ImportEvalItemBind model);
        bool UpdateEvalItemBind(EvalItemBindModel model);
        List<EvalConformItemModel> GetConformEvalItemBind(EvalConformItemModel model);
        List<TechnologyItemModel> GetEvalTechologyItemList(TechnologyItemModel model);
    }
}
