/*
 * Business layer for service managers over an IManagerDAL. Writes map view objects to models,
 * reads map models back, and GetNewVM adds a lookup by manager name whose input is filtered first.
 * Apart from that mapping, results from the data-access object are returned unchanged.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.DB.Common.Utility;

namespace BridaLin.BLL
{
	/// <summary>
	/// 服务经理业务逻辑实现
	/// </summary>
    public class ManagerBLL : IManagerBLL
    {
        /// <summary>
        /// Assigned once by either constructor.
        /// </summary>
        private readonly IManagerDAL dal;
        public ManagerBLL(IManagerDAL _dal)
        {
            dal = _dal;
        }
        public ManagerBLL()
        {
            dal = new DAL.ManagerDAL();
        }

        public bool Insert(ManagerVM viewModel)
        {
            ManagerModel model = ModelToVMHelpers.ToModel<ManagerVM, ManagerModel>(viewModel);
            return dal.Insert(model);
        }

        public bool Update(ManagerVM viewModel)
        {
            ManagerModel model = ModelToVMHelpers.ToModel<ManagerVM, ManagerModel>(viewModel);
            return dal.Update(model);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        public bool MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }
        public ManagerVM GetVM(Guid id)
        {
            ManagerModel model = dal.GetModel(id);
            if (model != null)
                return ModelToVMHelpers.ToModel<ManagerModel, ManagerVM>(model);
            return null;
        }

        /// <summary>
        /// 获取新的模型通过服务经理姓名查询
        /// </summary>
        /// <param name="mangerName">服务经理姓名</param>
        /// <returns>服务经理视图对象</returns>
        public ManagerVM GetNewVM(string mangerName)
        {
            // The name is replaced with the output of ConvertCollection.Filter before the query,
            // so the data-access object never sees the raw input. How null or empty text is
            // treated is decided by Filter.
            mangerName = ConvertCollection.Filter(mangerName);
            ManagerModel model = dal.GetNewModel(mangerName);
            // Null from GetNewModel means no manager matched, and it is returned as null.
            if (model != null)
                return ModelToVMHelpers.ToModel<ManagerModel, ManagerVM>(model);
            return null;
        }

        public IEnumerable<ManagerVM> PageList(ManagerVM vm, ref int total)
        {
            // Paged query; total is written by the data-access object through the ref parameter.
            IEnumerable<ManagerModel> list = dal.PageList(vm, ref total);
            List<ManagerVM> resList = new List<ManagerVM>();
            // A null list becomes an empty one, so the result is never null.
            if (list != null)
            {
                foreach (ManagerModel model in list)
                {
                    resList.Add(ModelToVMHelpers.ToModel<ManagerModel, ManagerVM>(model));
                }
            }
            return resList;
        }
        public IEnumerable<ManagerVM> PageList(ManagerVM vm)
        {
            // No mapping here; items are returned as produced.
            return dal.PageList(vm);
        }
    }
}
