/*
 * Business layer for template attachments over an ITemplateAttachDAL. Inserts and updates map a
 * TemplateAttachVM to a TemplateAttachModel before the DAL call, and GetVM maps the model back.
 * The section-source lookup and the list return view models straight from the DAL.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.DAL;
using BridaLin.ViewModel;
using System;
using System.Linq;

namespace BridaLin.BLL
{
   public class TemplateAttachBLL : ITemplateAttachBLL
   {
        /// <summary>
        /// Set by a constructor and used by every method.
        /// </summary>
        private readonly ITemplateAttachDAL dal;

        /// <summary>
        /// Accepts an injected ITemplateAttachDAL in place of the default.
        /// </summary>
        public TemplateAttachBLL(ITemplateAttachDAL _dal)
        {
            this.dal = _dal;
        }

        public TemplateAttachBLL()
        {
            this.dal = new TemplateAttachDAL();
        }

        public bool Insert(TemplateAttachVM viewModel)
        {
            var model = ModelToVMHelpers.ToModel<TemplateAttachVM, TemplateAttachModel>(viewModel);
            return dal.Insert(model);
        }

        public bool Update(TemplateAttachVM viewModel)
        {
            var model = ModelToVMHelpers.ToModel<TemplateAttachVM, TemplateAttachModel>(viewModel);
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

        public TemplateAttachVM GetVM(Guid id)
        {
            var model = dal.GetModel(id);
            // An id that matches nothing returns null.
            if (model == null) return null;
            else
                return ModelToVMHelpers.ToModel<TemplateAttachModel,TemplateAttachVM>(model);
        }


        /// <summary>
        /// Looks up by section source id and passes the DAL's view model through without mapping.
        /// </summary>
        public TemplateAttachVM GetModelBySectionSourceID(Guid sectionSourceID)
        {
            return dal.GetModelBySectionSourceID(sectionSourceID);
        }


        public List<TemplateAttachVM> PageList(TemplateAttachVM vm)
        {
            // ToList runs the DAL's query here, so the caller gets a list it can count and index.
            // A null sequence from the DAL makes ToList throw ArgumentNullException.
            var listResult = dal.PageList(vm).ToList();
            return listResult;
        }
   }
}
