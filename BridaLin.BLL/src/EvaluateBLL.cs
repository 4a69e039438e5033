/*
 * Evaluation records are handled in a thin business layer over an IEvaluateDAL. Insert and Update
 * convert the incoming EvaluateVM to an EvaluateModel with ToModel before writing. GetVM maps the
 * other way. Delete, MultiDelete and PageList forward their arguments unchanged. The DAL is fixed
 * at construction, either injected or a new EvaluateDAL, and no other state is held between calls.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.Common;
using BridaLin.Model;
using BridaLin.IDAL;
using BridaLin.DAL;

namespace BridaLin.BLL
{
    public class EvaluateBLL : IEvaluateBLL
    {
        /// <summary>
        /// Assigned once by whichever constructor runs; every method below delegates to this
        /// instance.
        /// </summary>
        private readonly IEvaluateDAL dal;
        public EvaluateBLL(IEvaluateDAL _dal)
        {
            dal = _dal;
        }
        public EvaluateBLL()
        {
            dal = new EvaluateDAL();
        }
        public bool Insert(EvaluateVM viewModel)
        {
            EvaluateModel model = viewModel.ToModel<EvaluateVM, EvaluateModel>();
            return dal.Insert(model);
        }
        public bool Update(EvaluateVM viewModel)
        {
            EvaluateModel model = viewModel.ToModel<EvaluateVM, EvaluateModel>();
            return dal.Update(model);
        }
        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }
        public bool MultiDelete(string[] ids)
        {
            return dal.MultiDelete(ids);
        }
        public EvaluateVM GetVM(Guid id)
        {
            EvaluateModel res = dal.GetModel(id);
            // A missing record yields null here instead of a mapped, empty view model, so callers
            // must check for null.
            if (res != null)
                return res.ToModel<EvaluateModel, EvaluateVM>();
            else
                return null;
        }
	
        public IEnumerable<EvaluateVM> PageList(EvaluateVM vm)
        {
            return dal.PageList(vm);
        }
        
    }
}
