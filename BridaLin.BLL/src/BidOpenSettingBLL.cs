/*
 * Business-layer service for BidOpenSetting records: each method maps between BidOpenSettingVM and
 * BidOpenSettingModel with ToModel where needed and passes the call to an IBidOpenSettingDAL. The
 * DAL reference is set once in a constructor and is the only state the class holds.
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
    public class BidOpenSettingBLL : IBidOpenSettingBLL
    {
        private readonly IBidOpenSettingDAL dal;
        /// <summary>
        /// Takes an injected IBidOpenSettingDAL so the storage implementation can be replaced.
        /// </summary>
        public BidOpenSettingBLL(IBidOpenSettingDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// Falls back to constructing a BidOpenSettingDAL when none is given.
        /// </summary>
        public BidOpenSettingBLL()
        {
            this.dal = new BidOpenSettingDAL();
        }

        public bool Insert(BidOpenSettingVM viewModel)
        {
            BidOpenSettingModel model =viewModel.ToModel<BidOpenSettingVM,BidOpenSettingModel>();
            return this.dal.Insert(model);
        }

        public bool Update(BidOpenSettingVM viewModel)
        {
             // The whole view model is mapped, and the DAL's update result is returned as is.
             BidOpenSettingModel model =viewModel.ToModel<BidOpenSettingVM,BidOpenSettingModel>();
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

        public BidOpenSettingVM GetVM(Guid id)
        {
            BidOpenSettingModel model = this.dal.GetModel(id);
            // Null from the DAL means no record and is returned as null, not mapped.
            if (model != null)
                return model.ToModel<BidOpenSettingModel, BidOpenSettingVM>();
            else
                return null;
        }

        public IEnumerable<BidOpenSettingVM> PageList(BidOpenSettingVM vm, ref int total)
        {
            // The count comes back through total, set by the DAL rather than by this method.
            IEnumerable<BidOpenSettingModel> models = this.dal.PageList(vm,ref total);
            List<BidOpenSettingVM> vms = new List<BidOpenSettingVM>();
            // A null page from the DAL yields an empty list instead of null.
            if (models != null)
            {
                foreach (BidOpenSettingModel model in models)
                {
                    vms.Add(model.ToModel<BidOpenSettingModel, BidOpenSettingVM>());
                }
            }
            return vms;
        }

        public IEnumerable<BidOpenSettingVM> PageList(BridaLin.ViewModel.BidOpenSettingVM vm)
        {
            // Returns the DAL's view models directly; no mapping and no total are involved.
            return this.dal.PageList(vm);
        }
    }
    
}
