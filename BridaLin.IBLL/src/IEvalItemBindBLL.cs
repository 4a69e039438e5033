using BridaLin.Model;

namespace BridaLin.IBLL
{
    /// <summary>
    /// EvalItemBind 业务接口（实现：EvalItemBindBLL, EvalItemBindService）
    /// </summary>
    public interface IEvalItemBindBLL
    {
        bool Insert(EvalItemBindModel model);
        bool Update(EvalItemBindModel model);
        bool Delete(string ID);
        EvalItemBindModel GetModel(string ID);
        bool BatchInsertEvalItemBind(ImportEvalItemBind model);
        bool UpdateEvalItemBind(EvalItemBindModel model);
        System.Collections.Generic.List<EvalConformItemModel> GetConformEvalItemBind(EvalConformItemModel model);
        System.Collections.Generic.List<TechnologyItemModel> GetEvalTechologyItemList(TechnologyItemModel model);
    }
}
