/*
 * Business layer for material lists over an IMaterialListDAL, mapping view objects to models
 * before writes and back after reads. It adds a batch insert that converts a whole list and hands
 * it over in one call.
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
	/// 材料清单业务逻辑实现
	/// </summary>
    public class MaterialListBLL : IMaterialListBLL
    {
        private readonly IMaterialListDAL dal;
        public MaterialListBLL(IMaterialListDAL _dal)
        {
            dal = _dal;
        }
        public MaterialListBLL()
        {
            dal = new DAL.MaterialListDAL();
        }

        public bool Insert(MaterialListVM viewModel)
        {
            MaterialListModel model = ModelToVMHelpers.ToModel<MaterialListVM, MaterialListModel>(viewModel);

            return dal.Insert(model);
        }
        /// <summary>
        /// 批量插入材料
        /// </summary>
        /// <param name="lstModel">需插入材料list</param>
        /// <returns></returns>
        public bool InsertMaterialList(List<MaterialListVM> lstModel)
        {
            // Each item is mapped in input order and the list goes to the data-access object in a
            // single call. An empty input still reaches it as an empty list, and a null input
            // throws when enumerated.
            List<MaterialListModel> lstMaterialListModel = new List<MaterialListModel>();
            foreach (var VM in lstModel)
            {

                 MaterialListModel model = ModelToVMHelpers.ToModel<MaterialListVM, MaterialListModel>(VM);
                 lstMaterialListModel.Add(model);
            }
            return dal.InsertMaterialList(lstMaterialListModel);
        }

        public bool Update(MaterialListVM viewModel)
        {
            MaterialListModel model = ModelToVMHelpers.ToModel<MaterialListVM, MaterialListModel>(viewModel);
            return dal.Update(model);
        }

        /// <summary>
        /// Delete takes a Guid, while MultiDelete below takes string ids.
        /// </summary>
        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        public bool MultiDelete(String[] ids)
        {
            return dal.MultiDelete(ids);
        }
        public MaterialListVM GetVM(Guid id)
        {
            MaterialListModel model = dal.GetModel(id);
            // A missing record is returned as null.
            if (model != null)
                return ModelToVMHelpers.ToModel<MaterialListModel, MaterialListVM>(model);
            return null;
        }

        public IEnumerable<MaterialListVM> PageList(MaterialListVM vm)
        {
            // This class has no paged overload with a total; this one returns the data-access
            // object's items without mapping.
            return dal.PageList(vm);
        }
    }
}
