/*
 * Forwards evaluation-item binding operations to a remote API. Every method builds an address from
 * the configured base plus a fixed route and returns HttpClientHelper.Get's result unchanged. The
 * helper's generic arguments name the expected result type first and the sent type second. No
 * state is kept between calls.
 */
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.BLL
{
    /// <summary>
    /// Proxy for evaluation-item bindings; unlike the other services its ids are strings and its
    /// models come from BridaLin.Model.
    /// </summary>
    public class EvalItemBindService : IEvalItemBindBLL
    {
        /// <summary>
        /// Captured at construction from ServiceConfig.ToolAzureAddr; every route below is appended
        /// to it.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        public bool Insert(EvalItemBindModel model)
        {
            var addr = _serviceAddr + "/api/evalitembind/insert/";
            var result = HttpClientHelper.Get<bool, EvalItemBindModel>(addr, model);
            return result;
        }
        /// <summary>
        /// Update and UpdateEvalItemBind take the same model type but call different routes, update
        /// and updateevalitembind. Choose by route, since nothing on this side tells them apart.
        /// </summary>
        public bool Update(EvalItemBindModel model)
        {
            var addr = _serviceAddr + "/api/evalitembind/update/";
            var result = HttpClientHelper.Get<bool, EvalItemBindModel>(addr, model);
            return result;
        }
        public bool Delete(string ID)
        {
            var addr = _serviceAddr + "/api/evalitembind/delete/";
            var result = HttpClientHelper.Get<bool, string>(addr, ID);
            return result;
        }
        public EvalItemBindModel GetModel(string ID)
        {
            var addr = _serviceAddr + "/api/evalitembind/getmodel/";
            var result = HttpClientHelper.Get<EvalItemBindModel, string>(addr, ID);
            return result;
        }
        /// <summary>
        /// Sends the whole import object in one call and has no loop, so splitting into items and
        /// per-item results are not handled here. One bool comes back for the batch.
        /// </summary>
        public bool BatchInsertEvalItemBind(ImportEvalItemBind model)
        {
            var addr = _serviceAddr + "/api/evalitembind/batchinsertevalitembind/";
            var result = HttpClientHelper.Get<bool, ImportEvalItemBind>(addr, model);
            return result;
        }
        public bool UpdateEvalItemBind(EvalItemBindModel model)
        {
            var addr = _serviceAddr + "/api/evalitembind/updateevalitembind/";
            var result = HttpClientHelper.Get<bool, EvalItemBindModel>(addr, model);
            return result;
        }
        public System.Collections.Generic.List<EvalConformItemModel> GetConformEvalItemBind(EvalConformItemModel model)
        {
            var addr = _serviceAddr + "/api/evalitembind/getconformevalitembind/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<EvalConformItemModel>, EvalConformItemModel>(addr, model);
            return result;

        }
        /// <summary>
        /// Request and result share TechnologyItemModel. The model sent is the query, and a list of
        /// the same type is returned.
        /// </summary>
        public System.Collections.Generic.List<TechnologyItemModel> GetEvalTechologyItemList(TechnologyItemModel model)
        {
            var addr = _serviceAddr + "/api/evalitembind/getevaltechologyitemlist/";
            var result = HttpClientHelper.Get<System.Collections.Generic.List<TechnologyItemModel>, TechnologyItemModel>(addr, model);
            return result;

        }
    }
}
