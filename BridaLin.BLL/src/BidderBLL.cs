/*
 * Bidder records pass through this layer to an IBidderDAL. BidderVM is mapped to BidderModel
 * before insert and update, and mapped back for single lookups and the ref paged list. Lookups by
 * id or by bidder name return null when nothing matches, and the ref paged overload always returns
 * a list.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.QueryDTO;

namespace BridaLin.BLL
{
    /// <summary>
    /// 投标人
    /// </summary>
    public class BidderBLL : IBidderBLL
    {
        /// <summary>
        /// 数据交互对象实例
        /// </summary>
        private readonly IBidderDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_dal">数据交互对象实例</param>
        public BidderBLL(IBidderDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BidderBLL()
        {
            dal = new BidderDAL();
        }

        public bool Insert(BidderVM viewModel)
        {
            Model.BidderModel model = viewModel.ToModel<ViewModel.BidderVM, BidderModel>();
            return dal.Insert(model);
        }

        public bool Update(BidderVM viewModel)
        {
            Model.BidderModel model = viewModel.ToModel<ViewModel.BidderVM, BidderModel>();
            return dal.Update(model);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        public bool MultiDelete(string[] ids)
        {
            return dal.MultiDelete(ids);
        }

        public ViewModel.BidderVM GetVM(Guid id)
        {
            BidderModel model = dal.GetModel(id);
            if (model != null)
                return model.ToModel<Model.BidderModel, BidderVM>();
            return null;
        }

        public ViewModel.BidderVM GetVMByBidderName(string Name)
        {
            // The name is passed to the DAL unchanged, so the DAL decides how a name is matched.
            BidderModel model = dal.GetVMByBidderName(Name);
            if (model != null)
                return model.ToModel<Model.BidderModel, BidderVM>();
            return null;
        }

        public IEnumerable<BidderVM> PageList(BidderVM vm, ref int total)
        {
            // The DAL reports the total through the ref argument while returning the rows. Each
            // model is mapped to a BidderVM, and a null result yields an empty list.
            IEnumerable<BidderModel> modelList = dal.PageList(vm, ref total);
            List<BidderVM> vmList = new List<BidderVM>();
            if (modelList != null)
            {
                foreach (var model in modelList)
                {
                    vmList.Add(model.ToModel<Model.BidderModel, BidderVM>());
                }
            }
            return vmList;
        }

        public IEnumerable<BidderVM> PageList(BidderVM vm)
        {
            // This overload skips both the mapping and the null guard, and returns whatever the
            // DAL yields.
            return dal.PageList(vm);
        }
    }
}
