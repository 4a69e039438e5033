/*
 * Business layer for service-manager evaluation records. It is a thin wrapper over an
 * IManagerRecordDAL that maps view objects to models for writes and models to view objects for
 * reads.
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
	/// 服务经理评标记录业务逻辑实现
	/// </summary>
    public class ManagerRecordBLL : IManagerRecordBLL
    {
        /// <summary>
        /// Set by a constructor, either injected or as a new DAL.ManagerRecordDAL.
        /// </summary>
        private readonly IManagerRecordDAL dal;
        public ManagerRecordBLL(IManagerRecordDAL _dal)
        {
            dal = _dal;
        }
        public ManagerRecordBLL()
        {
            dal = new DAL.ManagerRecordDAL();
        }

        public bool Insert(ManagerRecordVM viewModel)
        {
            ManagerRecordModel model = ModelToVMHelpers.ToModel<ManagerRecordVM, ManagerRecordModel>(viewModel);

            return dal.Insert(model);
        }

        public bool Update(ManagerRecordVM viewModel)
        {
            // Mapped afresh on each call; the data-access object decides which record the model's
            // fields identify.
            ManagerRecordModel model = ModelToVMHelpers.ToModel<ManagerRecordVM, ManagerRecordModel>(viewModel);
            return dal.Update(model);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// String ids are forwarded unparsed, unlike Delete's Guid.
        /// </summary>
        public bool MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }
        public ManagerRecordVM GetVM(Guid id)
        {
            ManagerRecordModel model = dal.GetModel(id);
            // Only a non-null model is mapped; otherwise null is returned.
            if (model != null)
                return ModelToVMHelpers.ToModel<ManagerRecordModel, ManagerRecordVM>(model);
            return null;
        }

        public IEnumerable<ManagerRecordVM> PageList(ManagerRecordVM vm, ref int total)
        {
            IEnumerable<ManagerRecordModel> list = dal.PageList(vm, ref total);
            List<ManagerRecordVM> resList = new List<ManagerRecordVM>();
            // A null list gives an empty result, so callers can enumerate it without a null check.
            if (list != null)
            {
                foreach (ManagerRecordModel model in list)
                {
                    resList.Add(ModelToVMHelpers.ToModel<ManagerRecordModel, ManagerRecordVM>(model));
                }
            }
            return resList;
        }
        public IEnumerable<ManagerRecordVM> PageList(ManagerRecordVM vm)
        {
            // The unpaged overload skips mapping and returns the data-access result as is.
            return dal.PageList(vm);
        }
    }
}
