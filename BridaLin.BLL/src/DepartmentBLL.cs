/*
 * Business-layer service for departments that converts between DepartmentVM and DepartmentModel
 * with ToModel and delegates storage to an IDepartmentDAL chosen at construction. The paged query
 * with a total maps each DAL model to a view model, while the overload without a total passes the
 * DAL's view models through unchanged.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    public class DepartmentBLL : IDepartmentBLL
    {
        private readonly IDepartmentDAL dal;
        /// <summary>
        /// Accepts an injected IDepartmentDAL so the data layer can be replaced.
        /// </summary>
        public DepartmentBLL(IDepartmentDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// Falls back to a new DepartmentDAL when nothing is supplied.
        /// </summary>
        public DepartmentBLL()
        {
            this.dal = new DepartmentDAL();
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public bool Insert(DepartmentVM viewModel)
        {
            // The view model is mapped before the insert; the DAL's flag is the result.
            DepartmentModel model = viewModel.ToModel<DepartmentVM, DepartmentModel>();
            return this.dal.Insert(model);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public bool Update(DepartmentVM viewModel)
        {
            // Maps the full view model, so any field left unset in it is what the DAL receives.
            DepartmentModel model = viewModel.ToModel<DepartmentVM, DepartmentModel>();
             return this.dal.Update(model);
        }

        /// <summary>
        /// 根据id删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(Guid id)
        {
            return this.dal.Delete(id);            
        }
        /// <summary>
        /// 根据ids批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool MultiDelete(string[] ids)
        {
            // The id strings are passed on without parsing or checking here.
            return this.dal.MultiDelete(ids);
        }

        /// <summary>
        /// 根据id获取
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DepartmentVM GetVM(Guid id)
        {
            // A null model means no department and is returned as null without mapping.
            DepartmentModel model = this.dal.GetModel(id);
            //转换
            if (model != null)
                return model.ToModel<DepartmentModel, DepartmentVM>();
            else
                return null;
        }

        /// <summary>
        /// 分页查询事件
        /// </summary>
        /// <param name="vm"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public IEnumerable<DepartmentVM> PageList(DepartmentVM vm, ref int total)
        {
            // The DAL sets total through the reference; this method only forwards it.
            IEnumerable<DepartmentModel> models = this.dal.PageList(vm, ref total);
            List<DepartmentVM> vms = new List<DepartmentVM>();
            // A null page from the DAL gives an empty list, so callers never get null from this
            // overload.
            if (models != null)
            {
                foreach (DepartmentModel model in models)
                {
                    vms.Add(model.ToModel<DepartmentModel, DepartmentVM>());
                }
            }
            return vms;
        }

        public IEnumerable<DepartmentVM> PageList(DepartmentVM vm)
        {
            // Returns the DAL's view models directly, with no mapping and no total.
            return this.dal.PageList(vm);
        }
    }
    
}
