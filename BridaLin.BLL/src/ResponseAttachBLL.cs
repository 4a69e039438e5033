/*
 * Maps response attachment operations onto an IResponseAttachDAL, converting ResponseAttachVM to
 * ResponseAttachModel for writes and back for single reads. Only the DAL reference is held, set
 * once in a constructor.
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
    public class ResponseAttachBLL : IResponseAttachBLL
    {
        private readonly IResponseAttachDAL dal;
        public ResponseAttachBLL(IResponseAttachDAL _dal)
        {
            this.dal = _dal;
        }
        public ResponseAttachBLL()
        {
            this.dal = new ResponseAttachDAL();
        }
        public bool Insert(ResponseAttachVM viewModel)
        {
            ResponseAttachModel model = viewModel.ToModel<ResponseAttachVM, ResponseAttachModel>();
            return this.dal.Insert(model);
        }
        public bool Update(ResponseAttachVM viewModel)
        {
            ResponseAttachModel model = viewModel.ToModel<ResponseAttachVM, ResponseAttachModel>();
            return this.dal.Update(model);
        }
        public bool Delete(Guid id)
        {
            return this.dal.Delete(id);
        }
        /// <summary>
        /// The ids are strings, not Guids, and they reach the DAL unchanged.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            return this.dal.MultiDelete(ids);
        }
        /// <summary>
        /// A missing row gives null instead of a converted view model.
        /// </summary>
        public ResponseAttachVM GetVM(Guid id)
        {
            ResponseAttachModel model = this.dal.GetModel(id);
            if (model != null) return model.ToModel<ResponseAttachModel, ResponseAttachVM>(); else return null;
        }
        /// <summary>
        /// 获取分页
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ResponseAttachVM> PageList(ResponseAttachVM vm)
        {
            return this.dal.PageList(vm);
        }
    }
}
