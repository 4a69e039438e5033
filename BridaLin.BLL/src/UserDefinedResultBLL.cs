/*
 * Business layer for results recorded against user-defined evaluation step nodes, forwarding each
 * call to an IUserDefinedResultDAL. Writes map UserDefinedResultVM to UserDefinedResultModel with
 * ModelToVMHelpers.ToModel before the DAL call. GetVM and the paged PageList map models back to
 * view models, while the unpaged PageList returns the DAL's view models unchanged. A constructor
 * chooses the DAL instance once per object.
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
    /// 用户定义的评审步骤节点评审结果表baseBLL接口
    /// </summary>
    public class UserDefinedResultBLL : IUserDefinedResultBLL
    {
        /// <summary>
        /// Readonly; every method shares it after construction.
        /// </summary>
        private readonly IUserDefinedResultDAL dal;

        public UserDefinedResultBLL(IUserDefinedResultDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// The default constructor creates the concrete UserDefinedResultDAL.
        /// </summary>
        public UserDefinedResultBLL()
        {
            dal = new UserDefinedResultDAL();
        }
        /// <summary>
        /// 新增方法
        /// </summary>
        public bool Insert(UserDefinedResultVM viewModel)
        {
            // The view model must be mapped to the model type first, because the DAL only accepts
            // UserDefinedResultModel.
            UserDefinedResultModel UserDefinedResultModel = System.ModelToVMHelpers.ToModel<UserDefinedResultVM, UserDefinedResultModel>(viewModel);
            return dal.Insert(UserDefinedResultModel);
        }

        /// <summary>
        /// 修改方法
        /// </summary>
        public bool Update(UserDefinedResultVM viewModel)
        {
            UserDefinedResultModel UserDefinedResultModel = System.ModelToVMHelpers.ToModel<UserDefinedResultVM, UserDefinedResultModel>(viewModel);
            return dal.Update(UserDefinedResultModel);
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
        public UserDefinedResultVM GetVM(Guid id)
        {
            // A missing row gives null rather than a mapped empty object.
            UserDefinedResultModel model = dal.GetModel(id);
            if (model != null)
                return System.ModelToVMHelpers.ToModel<UserDefinedResultModel, UserDefinedResultVM>(model);
            return null;
        }

        /// <summary>
        /// 带排序和分页的列表方法
        /// </summary>
        /// <param name="total"></param>
        /// <returns></returns>
        public IEnumerable<UserDefinedResultVM> PageList(UserDefinedResultVM vm, ref int total)
        {
            // total is passed by ref so the DAL can set the overall match count while returning
            // only the requested page.
            IEnumerable<UserDefinedResultModel> models = dal.PageList(vm, ref total);
            List<UserDefinedResultVM> viewModels = new List<UserDefinedResultVM>();
            // A null page becomes an empty list; otherwise each model is mapped in the order the
            // DAL returned it.
            if (models != null)
            {
                foreach (var model in models)
                {
                    viewModels.Add(System.ModelToVMHelpers.ToModel<UserDefinedResultModel, UserDefinedResultVM>(model));
                }
            }
            return viewModels;
        }

        /// <summary>
        /// 不带排序和分页的列表方法
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<UserDefinedResultVM> PageList(UserDefinedResultVM vm)
        {
            // Unpaged overload: no total is reported and no mapping is done.
            return dal.PageList(vm);
        }
    }
}
