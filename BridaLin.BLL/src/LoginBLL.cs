/*
 * Business layer for operator login records. It is a thin wrapper over an ILoginDAL that maps
 * login view objects to models before writes and models to view objects after reads, returning the
 * data-access object's results unchanged.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
	/// <summary>
	/// 经办人登录业务逻辑实现
	/// </summary>
    public class LoginBLL : ILoginBLL
    {
        private readonly ILoginDAL dal;
        public LoginBLL(ILoginDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// Without an injected ILoginDAL, a concrete DAL.LoginDAL is created.
        /// </summary>
        public LoginBLL()
        {
            dal = new DAL.LoginDAL();
        }

        public bool Insert(LoginVM viewModel)
        {
            LoginModel model = ModelToVMHelpers.ToModel<LoginVM, LoginModel>(viewModel);

            return dal.Insert(model);
        }

        public bool Update(LoginVM viewModel)
        {
            LoginModel model = ModelToVMHelpers.ToModel<LoginVM, LoginModel>(viewModel);
            return dal.Update(model);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// Ids arrive as strings, unlike Delete, which takes a Guid; they are forwarded unparsed.
        /// </summary>
        public bool MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }
        public LoginVM GetVM(Guid id)
        {
            LoginModel model = dal.GetModel(id);
            // A null model means no record and is returned as null.
            if (model != null)
                return ModelToVMHelpers.ToModel<LoginModel, LoginVM>(model);
            return null;
        }

        public IEnumerable<LoginVM> PageList(LoginVM vm, ref int total)
        {
            IEnumerable<LoginModel> list = dal.PageList(vm, ref total);
            List<LoginVM> resList = new List<LoginVM>();
            // Null becomes an empty list; total is whatever the data-access object wrote.
            if (list != null)
            {
                foreach (LoginModel model in list)
                {
                    resList.Add(ModelToVMHelpers.ToModel<LoginModel, LoginVM>(model));
                }
            }
            return resList;
        }
        public IEnumerable<LoginVM> PageList(LoginVM vm)
        {
            // Returned as the data-access object produced it, without mapping.
            return dal.PageList(vm);
        }
    }
}
