/*
 * Forwards resolution create, update, delete and query calls to an IResolutionDAL, converting
 * between ResolutionVM and ResolutionModel with the ToModel extension on the way in and out. The
 * DAL is fixed at construction, either injected or a new ResolutionDAL, and no other state is
 * kept.
 */
using System;
using System.Collections.Generic;

namespace BridaLin.BLL
{
    using IBLL;
    using IDAL;
    using Model;
    using ViewModel;
    using DAL;
    using System;
    public class ResolutionBLL : IResolutionBLL
    {
        private readonly IResolutionDAL dal;
        public ResolutionBLL(IResolutionDAL _dal)
        {
            this.dal = _dal;
        }
        public ResolutionBLL()
        {
            this.dal = new ResolutionDAL();
        }
        public bool Insert(ResolutionVM viewModel)
        {
            ResolutionModel model = viewModel.ToModel<ResolutionVM, ResolutionModel>();
            return this.dal.Insert(model);
        }
        public bool Update(ResolutionVM viewModel)
        {
            ResolutionModel model = viewModel.ToModel<ResolutionVM, ResolutionModel>();
            return this.dal.Update(model);
        }
        public bool Delete(Guid id)
        {
            return this.dal.Delete(id);
        }
        public bool MultiDelete(string[] ids)
        {
            return this.dal.MultiDelete(ids);
        }
        /// <summary>
        /// Yields null when the DAL finds no row, so callers must check before use.
        /// </summary>
        public ResolutionVM GetVM(Guid id)
        {
            ResolutionModel model = this.dal.GetModel(id);
            if (model != null) return model.ToModel<ResolutionModel, ResolutionVM>(); else return null;
        }
        /// <summary>
        /// 获取分页
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ResolutionVM> PageList(ResolutionVM vm,ref int total)
        {
            var lst = this.dal.PageList(vm,ref total);
            List<ResolutionVM> lstR = new List<ResolutionVM>();
            if (lst != null)
            {
                foreach (var item in lst)
                {
                    lstR.Add(item.ToModel<ResolutionModel, ResolutionVM>());
                }
            }
            return lstR;
        }
        /// <summary>
        /// 获取分页
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ResolutionVM> PageList(ResolutionVM vm)
        {
            return this.dal.PageList(vm);
        }
    }
}
