/*
 * Business-layer wrapper over an IEnterpriseTemplateDAL for enterprise template records, where
 * each public method hands its work to the data layer. Writes map EnterpriseTemplateVM to
 * EnterpriseTemplateModel with ModelToVMHelpers.ToModel before calling the DAL. Single-record
 * reads map the found model back to a view model. The DAL is set once by a constructor and every
 * method then works against that same instance.
 */
using System;
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    /// <summary>
    /// 会附模板表baseBLL实现
    /// </summary>
    public class EnterpriseTemplateBLL : IEnterpriseTemplateBLL
    {
        /// <summary>
        /// Readonly and assigned only in the constructors, so an object cannot switch data sources
        /// after it is built.
        /// </summary>
        private readonly IEnterpriseTemplateDAL dal;

        /// <summary>
        /// Lets the caller supply any IEnterpriseTemplateDAL implementation instead of the default
        /// one.
        /// </summary>
        public EnterpriseTemplateBLL(IEnterpriseTemplateDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// The parameterless form creates the concrete EnterpriseTemplateDAL itself.
        /// </summary>
        public EnterpriseTemplateBLL()
        {
            dal = new EnterpriseTemplateDAL();
        }
 
        /// <summary>
        /// 新增方法
        /// </summary>
        public bool Insert(EnterpriseTemplateVM viewModel)
        {
            EnterpriseTemplateModel EnterpriseTemplateModel = System.ModelToVMHelpers.ToModel<EnterpriseTemplateVM, EnterpriseTemplateModel>(viewModel);
            return dal.Insert(EnterpriseTemplateModel);
        }

        /// <summary>
        /// 修改方法
        /// </summary>
        public bool Update(EnterpriseTemplateVM viewModel)
        {
            EnterpriseTemplateModel EnterpriseTemplateModel = System.ModelToVMHelpers.ToModel<EnterpriseTemplateVM, EnterpriseTemplateModel>(viewModel);
            return dal.Update(EnterpriseTemplateModel);
        }

        /// <summary>
        /// 删除方法
        /// </summary>
        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }
        
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool MultiDelete(string[] ids)
        {
            return dal.MultiDelete(ids);
        }

        /// <summary>
        /// 实体方法
        /// </summary>
        public EnterpriseTemplateVM GetVM(Guid id)
        {
            // When the DAL finds no row the method returns null, so callers must check the result;
            // only a found model goes through the mapping.
            EnterpriseTemplateModel model = dal.GetModel(id);
            if (model != null)
                return System.ModelToVMHelpers.ToModel<EnterpriseTemplateModel, EnterpriseTemplateVM>(model);
            return null;  
        }
 
        /// <summary>
        /// 不带排序和分页的列表方法
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<EnterpriseTemplateVM> PageList(EnterpriseTemplateVM vm)
        {
            // The DAL already yields view models here, so the filter goes straight through and
            // nothing is mapped.
            return dal.PageList(vm);
        }
 
    }
}
