/*
 * Offers insert, update, delete, lookup, batch import and two list queries for evaluation item
 * bindings by forwarding each call unchanged to the one data-layer object fixed at construction.
 */
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;

namespace BridaLin.BLL
{
    /// <summary>
    /// Business layer for binding evaluation items. Every method passes straight through to the
    /// data layer.
    /// </summary>
    public class EvalItemBindBLL : IEvalItemBindBLL
    {
        /// <summary>
        /// Set once in a constructor and shared by every method; nothing here checks it for null,
        /// so a null given to the first constructor only fails when a method is called.
        /// </summary>
        private readonly IEvalItemBindDAL dal;
        /// <summary>
        /// Lets callers supply the data layer; the parameterless constructor uses the concrete
        /// EvalItemBindDAL.
        /// </summary>
        public EvalItemBindBLL(IEvalItemBindDAL _dal)
        {
            dal = _dal;
        }
        public EvalItemBindBLL()
        {
            dal = new EvalItemBindDAL();
        }
        public bool Insert(Model.EvalItemBindModel model)
        {
            return this.dal.Insert(model);
        }

        public bool Update(Model.EvalItemBindModel model)
        {
            return this.dal.Update(model);
        }

        public bool Delete(string ID)
        {
            return this.dal.Delete(ID);
        }

        public Model.EvalItemBindModel GetModel(string ID)
        {
            return this.dal.GetModel(ID);
        }

        /// <summary>
        /// Batch import uses its own data-layer call and import model rather than repeated Insert
        /// calls.
        /// </summary>
        public bool BatchInsertEvalItemBind(Model.ImportEvalItemBind model)
        {
            return this.dal.BatchInsertEvalItemBind(model);
        }

        /// <summary>
        /// Forwards to a different data-layer method than Update, so callers choose between them by
        /// name.
        /// </summary>
        public bool UpdateEvalItemBind(Model.EvalItemBindModel model)
        {
            return this.dal.UpdateEvalItemBind(model);
        }

        /// <summary>
        /// Both list queries use the model as the filter and return the data layer's list without
        /// reshaping it.
        /// </summary>
        public List<Model.EvalConformItemModel> GetConformEvalItemBind(Model.EvalConformItemModel model)
        {
            return this.dal.GetConformEvalItemBind(model);
        }

        public List<Model.TechnologyItemModel> GetEvalTechologyItemList(Model.TechnologyItemModel model)
        {
            return this.dal.GetEvalTechologyItemList(model);
        }
    }
}
