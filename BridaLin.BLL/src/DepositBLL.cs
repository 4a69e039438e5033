/*
 * Business-layer service for deposits offering insert, update, single and multiple delete and a
 * single-record read, each mapping between DepositVM and DepositModel with ToModel where needed
 * and delegating to an IDepositDAL set once at construction.
 */
using System;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    public class DepositBLL : IDepositBLL
    {
        private readonly IDepositDAL dal;
        /// <summary>
        /// Uses the supplied IDepositDAL so the storage layer can be injected.
        /// </summary>
        public DepositBLL(IDepositDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// Builds a DepositDAL when no data layer is given.
        /// </summary>
        public DepositBLL()
        {
            this.dal = new DepositDAL();
        }

        public bool Insert(DepositVM viewModel)
        {
            // The view model is mapped first, and the DAL's boolean is returned unchanged.
            DepositModel model =viewModel.ToModel<DepositVM,DepositModel>();
            return this.dal.Insert(model);
        }

        public bool Update(DepositVM viewModel)
        {
             DepositModel model =viewModel.ToModel<DepositVM,DepositModel>();
             return this.dal.Update(model);
        }

        public bool Delete(Guid id)
        {
            return this.dal.Delete(id);            
        }

        public bool MultiDelete(string[] ids)
        {
            return this.dal.MultiDelete(ids);
        }

        public DepositVM GetVM(Guid id)
        {
            DepositModel model = this.dal.GetModel(id);
            // The DAL's null for a missing deposit is returned as null rather than mapped.
            if (model != null)
                return model.ToModel<DepositModel, DepositVM>();
            else
                return null;
        }

       
    }
    
}
