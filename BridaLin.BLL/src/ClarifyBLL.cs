/*
 * Business-layer service for clarifications that maps ClarifyVM to ClarifyModel with ToModel for
 * single-record writes and reads, and forwards list inserts, multi-round quote syncing and queries
 * to an IClarifyDAL. GetClarifyData is the only method that changes data after the DAL returns it,
 * by filling in titles for one inquiry type. The DAL is fixed at construction.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.DAL;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    public class ClarifyBLL : IClarifyBLL
    {
        private readonly IClarifyDAL dal;
        /// <summary>
        /// Uses the supplied IClarifyDAL, letting callers inject the data layer.
        /// </summary>
        public ClarifyBLL(IClarifyDAL _dal)
        {
            this.dal = _dal;
        }
        /// <summary>
        /// Creates a ClarifyDAL when no argument is given.
        /// </summary>
        public ClarifyBLL()
        {
            this.dal = new ClarifyDAL();
        }

        public bool Insert(ClarifyVM viewModel)
        {
            ClarifyModel model =viewModel.ToModel<ClarifyVM,ClarifyModel>();
            return this.dal.Insert(model);
        }

        public bool InsertList(List<ClarifyVM> lstClarify)
        {
            // The list goes to the DAL as view models; no mapping happens in this layer.
            return dal.InsertList(lstClarify);
        }

        public bool SyncInsertMultRoundQuote(MultBidSectionOfferVM OfferVM)
        {
            return dal.SyncInsertMultRoundQuote(OfferVM);
        }

        public bool Update(ClarifyVM viewModel)
        {
             ClarifyModel model =viewModel.ToModel<ClarifyVM,ClarifyModel>();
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

        public ClarifyVM GetVM(Guid id)
        {
            ClarifyModel model = this.dal.GetModel(id);
            // A missing clarification is returned as null, not mapped.
            if (model != null)
                return model.ToModel<ClarifyModel, ClarifyVM>();
            else
                return null;
        }

        public IEnumerable<ClarifyVM> PageList(ClarifyVM vm)
        {
            return this.dal.PageList(vm);
        }

        public List<ClarifyVM> GetClarifyList(ClarifyVM vm)
        {
            // Paging values are read from the same view model and passed alongside it as separate
            // arguments.
            return this.dal.GetClarifyList(vm, vm.PageSize, vm.PageIndex);
        }

        public List<ClarifyVM> GetList(string BidSectionID)
        {
            List<ClarifyVM> lst = this.dal.GetList(BidSectionID);
            return lst;
        }

        public ClarifyDto GetClarifyData(ClarifyVM model)
        {
            var result = dal.GetClarifyData(model.BidSectionID);
            // Only inquiry type 1 gets generated titles; for any other type the titles stay as the
            // DAL returned them.
            if (model.InqueryType == 1)
            {
                result.lstClarifyVM.ForEach(c =>
                {
                    // The title is built from the offer order, so OfferSort 2 gives "第2次报价".
                    var Title = string.Format("第{0}次报价", c.OfferSort);
                    c.Title = Title;
                });
            }
            return result;
        }
    }
    
}
