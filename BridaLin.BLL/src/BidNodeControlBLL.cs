/*
 * Business-layer service for BidNodeControl records that maps BidNodeControlVM to
 * BidNodeControlModel and back through ToModel and delegates all storage work to an
 * IBidNodeControlDAL. The DAL is chosen once by the constructor and reused by every method, and no
 * other state is kept.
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
    public class BidNodeControlBLL : IBidNodeControlBLL
    {
        private readonly IBidNodeControlDAL dal;
        /// <summary>
        /// Uses the supplied IBidNodeControlDAL, which lets a caller swap the data layer.
        /// </summary>
        public BidNodeControlBLL(IBidNodeControlDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// The parameterless form creates a BidNodeControlDAL directly.
        /// </summary>
        public BidNodeControlBLL()
        {
            this.dal = new BidNodeControlDAL();
        }

        public bool Insert(BidNodeControlVM viewModel)
        {
            // Mapping happens before the DAL call; whether the insert worked is decided entirely
            // by the DAL's boolean.
            BidNodeControlModel model =viewModel.ToModel<BidNodeControlVM,BidNodeControlModel>();
            return this.dal.Insert(model);
        }

        public bool Update(BidNodeControlVM viewModel)
        {
             BidNodeControlModel model =viewModel.ToModel<BidNodeControlVM,BidNodeControlModel>();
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

        public BidNodeControlVM GetVM(Guid id)
        {
            BidNodeControlModel model = this.dal.GetModel(id);
            // When the DAL finds nothing, null is returned without mapping.
            if (model != null)
                return model.ToModel<BidNodeControlModel, BidNodeControlVM>();
            else
                return null;
        }

        public IEnumerable<BidNodeControlVM> PageList(BidNodeControlVM vm, ref int total)
        {
            // The DAL fills total through the reference; this method only forwards it.
            IEnumerable<BidNodeControlModel> models = this.dal.PageList(vm,ref total);
            List<BidNodeControlVM> vms = new List<BidNodeControlVM>();
            // Guards against a null DAL result so callers always get a list, possibly empty.
            if (models != null)
            {
                foreach (BidNodeControlModel model in models)
                {
                    vms.Add(model.ToModel<BidNodeControlModel, BidNodeControlVM>());
                }
            }
            return vms;
        }

        public IEnumerable<BidNodeControlVM> PageList(BridaLin.ViewModel.BidNodeControlVM vm)
        {
            // Unlike the other overload, the DAL's result is returned without conversion and
            // without a total.
            return this.dal.PageList(vm);
        }
    }
    
}
