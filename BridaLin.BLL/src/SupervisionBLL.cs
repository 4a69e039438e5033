/*
 * Supervision service layer that forwards create, update, delete, paging and an audit check to an
 * ISupervisionDAL. It converts between SupervisionVM and SupervisionModel with the ToModel
 * extension around single-record calls. It holds only the DAL, chosen at construction.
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
    public class SupervisionBLL : ISupervisionBLL
    {
        private readonly ISupervisionDAL dal;
        public SupervisionBLL(ISupervisionDAL _dal)
        {
            this.dal = _dal;
        }
        public SupervisionBLL()
        {
            this.dal = new SupervisionDAL();
        }
        public bool Insert(SupervisionVM viewModel)
        {
            SupervisionModel model = viewModel.ToModel<SupervisionVM, SupervisionModel>();
            return this.dal.Insert(model);
        }
        public bool Update(SupervisionVM viewModel)
        {
            SupervisionModel model = viewModel.ToModel<SupervisionVM, SupervisionModel>();
            return this.dal.Update(model);
        }
        public bool Delete(Guid id)
        {
            return this.dal.Delete(id);
        }
        /// <summary>
        /// The ids arrive as strings and reach the DAL unparsed.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            return this.dal.MultiDelete(ids);
        }
        /// <summary>
        /// A missing record yields null rather than a view model.
        /// </summary>
        public SupervisionVM GetVM(Guid id)
        {
            SupervisionModel model = this.dal.GetModel(id);
            if (model != null) return model.ToModel<SupervisionModel, SupervisionVM>(); else return null;
        }
        /// <summary>
        /// 获取分页
        /// </summary>
        /// <returns></returns>
        public IEnumerable<SupervisionVM> PageList(SupervisionVM vm,ref int total)
        {
            var lst = this.dal.PageList(vm,ref total);
            List<SupervisionVM> lstR = new List<SupervisionVM>();
            if (lst != null)
            {
                foreach (var item in lst)
                {
                    lstR.Add(item.ToModel<SupervisionModel, SupervisionVM>());
                }
            }
            return lstR;
        }
        /// <summary>
        /// 获取分页
        /// </summary>
        /// <returns></returns>
        public IEnumerable<SupervisionVM> PageList(SupervisionVM vm)
        {
            return this.dal.PageList(vm);
        }
        /// <summary>
        /// 判断监督申请是否处理
        /// </summary>
        /// <returns></returns>
        public bool IsSupervisionAudit(string supervisionId)
        {
            return this.dal.IsSupervisionAudit(supervisionId);
        }
    }
}
