/*
 * Evaluation templates are handled in a pass-through business layer over an IEvaluateTemplateDAL.
 * Writes first map EvaluateTemplateVM to EvaluateTemplateModel through ToModel. GetVM maps a found
 * model back and returns null when the DAL finds nothing. Deletes and paging go straight to the
 * DAL. The only state is the DAL reference chosen when the object is built.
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
    public class EvaluateTemplateBLL : IEvaluateTemplateBLL
    {
        private readonly IEvaluateTemplateDAL dal;
        /// <summary>
        /// Lets callers supply the data layer, for example a test double; the parameterless
        /// constructor below builds an EvaluateTemplateDAL instead.
        /// </summary>
        public EvaluateTemplateBLL(IEvaluateTemplateDAL _dal)
        {
            dal = _dal;
        }
        public EvaluateTemplateBLL()
        {
            dal = new EvaluateTemplateDAL();
        }
        public bool Insert(EvaluateTemplateVM viewModel)
        {
            EvaluateTemplateModel model = viewModel.ToModel<EvaluateTemplateVM, EvaluateTemplateModel>();
            return dal.Insert(model);
        }
        public bool Update(EvaluateTemplateVM viewModel)
        {
            EvaluateTemplateModel model = viewModel.ToModel<EvaluateTemplateVM, EvaluateTemplateModel>();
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
        public EvaluateTemplateVM GetVM(Guid id)
        {
            EvaluateTemplateModel res = dal.GetModel(id);
            if (res != null)
                return res.ToModel<EvaluateTemplateModel, EvaluateTemplateVM>();
            else
                return null;
        }
	
        /// <summary>
        /// The DAL already yields view models, so paged results pass through without any ToModel
        /// step, and vm is handed over as is.
        /// </summary>
        public IEnumerable<EvaluateTemplateVM> PageList(EvaluateTemplateVM vm)
        {
            return dal.PageList(vm);
        }
        
    }
}
