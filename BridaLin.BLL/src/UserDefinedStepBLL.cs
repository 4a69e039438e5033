/*
 * Business layer for user-defined evaluation step nodes, delegating storage to an
 * IUserDefinedStepDAL. Insert and Update map UserDefinedStepVM to UserDefinedStepModel with
 * ModelToVMHelpers.ToModel. GetVM maps a found model back and returns null otherwise. The paged
 * PageList maps each model of the page, while the unpaged PageList passes the DAL's view models
 * straight through. The DAL is fixed once by a constructor.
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
    /// 用户定义的评审步骤节点baseBLL接口
    /// </summary>
    public class UserDefinedStepBLL : IUserDefinedStepBLL
    {
        /// <summary>
        /// Readonly and set only in the constructors, so all calls on one object use the same data
        /// source.
        /// </summary>
        private readonly IUserDefinedStepDAL dal;

        public UserDefinedStepBLL(IUserDefinedStepDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// Without an argument, the concrete UserDefinedStepDAL is created here.
        /// </summary>
        public UserDefinedStepBLL()
        {
            dal = new UserDefinedStepDAL();
        }
        /// <summary>
        /// 新增方法
        /// </summary>
        public bool Insert(UserDefinedStepVM viewModel)
        {
            // The view model has to be mapped first, because the DAL's Insert takes only
            // UserDefinedStepModel.
            UserDefinedStepModel UserDefinedStepModel = System.ModelToVMHelpers.ToModel<UserDefinedStepVM, UserDefinedStepModel>(viewModel);
            return dal.Insert(UserDefinedStepModel);
        }

        /// <summary>
        /// 修改方法
        /// </summary>
        public bool Update(UserDefinedStepVM viewModel)
        {
            UserDefinedStepModel UserDefinedStepModel = System.ModelToVMHelpers.ToModel<UserDefinedStepVM, UserDefinedStepModel>(viewModel);
            return dal.Update(UserDefinedStepModel);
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
        public UserDefinedStepVM GetVM(Guid id)
        {
            // Returns null when no step exists for the Guid; only a found model is mapped.
            UserDefinedStepModel model = dal.GetModel(id);
            if (model != null)
                return System.ModelToVMHelpers.ToModel<UserDefinedStepModel, UserDefinedStepVM>(model);
            return null;
        }
        /// <summary>
        /// 带排序和分页的列表方法
        /// </summary>
        /// <param name="total"></param>
        /// <returns></returns>
        public IEnumerable<UserDefinedStepVM> PageList(UserDefinedStepVM vm, ref int total)
        {
            // The DAL fills total by ref with the overall count while returning one page of
            // models.
            IEnumerable<UserDefinedStepModel> models = dal.PageList(vm, ref total);
            List<UserDefinedStepVM> viewModels = new List<UserDefinedStepVM>();
            // A null page becomes an empty list, so callers can always enumerate the result.
            if (models != null)
            {
                foreach (var model in models)
                {
                    viewModels.Add(System.ModelToVMHelpers.ToModel<UserDefinedStepModel, UserDefinedStepVM>(model));
                }
            }
            return viewModels;
        }

        /// <summary>
        /// 不带排序和分页的列表方法
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<UserDefinedStepVM> PageList(UserDefinedStepVM vm)
        {
            // The DAL already returns view models here, so there is no mapping and no total.
            return dal.PageList(vm);
        }
    }
}
