/*
 * Template types are managed by a business layer over an ITemplateTypeDAL chosen at construction.
 * Insert and Update map TemplateTypeVM to TemplateTypeModel via ToModel before writing. GetVM maps
 * a found model back and returns null when there is none. Deletes, paging and the unfiltered
 * GetList forward straight to the DAL.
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
    public class TemplateTypeBLL : ITemplateTypeBLL
    {
        /// <summary>
        /// Set once by either constructor and never reassigned.
        /// </summary>
        private readonly ITemplateTypeDAL dal;
        public TemplateTypeBLL(ITemplateTypeDAL _dal)
        {
            dal = _dal;
        }
        public TemplateTypeBLL()
        {
            dal = new TemplateTypeDAL();
        }
        public bool Insert(TemplateTypeVM viewModel)
        {
            TemplateTypeModel model = viewModel.ToModel<TemplateTypeVM, TemplateTypeModel>();
            return dal.Insert(model);
        }
        public bool Update(TemplateTypeVM viewModel)
        {
            TemplateTypeModel model = viewModel.ToModel<TemplateTypeVM, TemplateTypeModel>();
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
        public TemplateTypeVM GetVM(Guid id)
        {
            TemplateTypeModel res = dal.GetModel(id);
            // Only a non-null model is mapped; a missing id gives null to the caller.
            if (res != null)
                return res.ToModel<TemplateTypeModel, TemplateTypeVM>();
            else
                return null;
        }
	
        public IEnumerable<TemplateTypeVM> PageList(TemplateTypeVM vm)
        {
            return dal.PageList(vm);
        }
        #region 自定义
        public IEnumerable<TemplateTypeVM> GetList()
        {
            // Unlike PageList, takes no filter and returns whatever full list the DAL yields,
            // without mapping.
            return dal.GetList();
        }
        #endregion
    }
}
