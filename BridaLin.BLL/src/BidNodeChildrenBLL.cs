/*
 * Business-layer service for BidNodeChildren records that converts between BidNodeChildrenVM and
 * BidNodeChildrenModel with the ToModel extension and hands every read and write to an
 * IBidNodeChildrenDAL. The DAL is fixed at construction and shared by all calls, and the class
 * keeps no other state.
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
    public class BidNodeChildrenBLL : IBidNodeChildrenBLL
    {
        private readonly IBidNodeChildrenDAL dal;
        /// <summary>
        /// Accepts the data access object from the caller, so a container or test can supply any
        /// IBidNodeChildrenDAL.
        /// </summary>
        public BidNodeChildrenBLL(IBidNodeChildrenDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// Without an argument it builds the concrete BidNodeChildrenDAL itself.
        /// </summary>
        public BidNodeChildrenBLL()
        {
            this.dal = new BidNodeChildrenDAL();
        }

        public bool Insert(BidNodeChildrenVM viewModel)
        {
            // The view model is mapped to the persistence model first, and the DAL's success flag
            // is returned unchanged.
            BidNodeChildrenModel model = viewModel.ToModel<BidNodeChildrenVM, BidNodeChildrenModel>();
            return this.dal.Insert(model);
        }

        public bool Update(BidNodeChildrenVM viewModel)
        {
            BidNodeChildrenModel model = viewModel.ToModel<BidNodeChildrenVM, BidNodeChildrenModel>();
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

        public BidNodeChildrenVM GetVM(Guid id)
        {
            BidNodeChildrenModel model = this.dal.GetModel(id);
            // A missing record is passed back as null rather than mapped, so callers must check
            // the result.
            if (model != null)
                return model.ToModel<BidNodeChildrenModel, BidNodeChildrenVM>();
            else
                return null;
        }

        public IEnumerable<BidNodeChildrenVM> PageList(BidNodeChildrenVM vm, ref int total)
        {
            // total is passed by reference only so the DAL can set it; this method never changes
            // it.
            IEnumerable<BidNodeChildrenModel> models = this.dal.PageList(vm, ref total);
            List<BidNodeChildrenVM> vms = new List<BidNodeChildrenVM>();
            // A null sequence from the DAL becomes an empty list, so this overload never returns
            // null.
            if (models != null)
            {
                foreach (BidNodeChildrenModel model in models)
                {
                    vms.Add(model.ToModel<BidNodeChildrenModel, BidNodeChildrenVM>());
                }
            }
            return vms;
        }

        /// <summary>
        /// This overload returns the DAL's view models as they are, with no mapping and no count.
        /// </summary>
        public IEnumerable<BidNodeChildrenVM> PageList(BridaLin.ViewModel.BidNodeChildrenVM vm)
        {
            return this.dal.PageList(vm);
        }
    }

}
