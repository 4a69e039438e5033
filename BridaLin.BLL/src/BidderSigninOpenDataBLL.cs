/*
 * Business layer for bidders' sign-in table extension records, forwarding each operation to an
 * IBidderSigninOpenDataDAL that is either injected or created as BidderSigninOpenDataDAL. Insert
 * and Update convert the view model to BidderSigninOpenDataModel first, and GetVM converts back,
 * returning null when no model is found. Every other read returns the DAL's view models unchanged.
 */
using System;
using System.Collections.Generic;

using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.ViewModel;
using BridaLin.DAL;
using BridaLin.QueryDTO;
using System;
using System.Collections.Generic;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.DB.Common.Utility;

namespace BridaLin.BLL {
    public class BidderSigninOpenDataBLL : IBidderSigninOpenDataBLL
    {
        /// <summary>
        /// Assigned once in a constructor; every method delegates to it.
        /// </summary>
        private readonly IBidderSigninOpenDataDAL dal;
        public BidderSigninOpenDataBLL(IBidderSigninOpenDataDAL _dal)
        {
            dal = _dal;
        }
        public BidderSigninOpenDataBLL()
        {
            dal = new BidderSigninOpenDataDAL();
        }

        #region 签到表扩展接口      
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public bool Insert(BidderSigninOpenDataVM viewModel)
        {
            BidderSigninOpenDataModel model = ModelToVMHelpers.ToModel<BidderSigninOpenDataVM, BidderSigninOpenDataModel>(viewModel);
            return dal.Insert(model);
        }
        
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public bool Update(BidderSigninOpenDataVM viewModel)
        {
            BidderSigninOpenDataModel model = ModelToVMHelpers.ToModel<BidderSigninOpenDataVM, BidderSigninOpenDataModel>(viewModel);
            return dal.Update(model);
        }

        /// <summary>
        /// 根据投标人获取ViewModel
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<BidderSigninOpenDataVM> GetVMByBidder(BidderSigninOpenDataVM vm)
        {
            return dal.GetVMByBidder(vm);
        }

        /// <summary>
        /// 根据标段ID获取ViewModel
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<BidderSigninOpenDataVM> GetVMBySourceID(BidderSigninOpenDataVM vm)
        {
            // Only the view model's SectionSourceID is used as the filter.
            return dal.GetVMBySourceID(vm.SectionSourceID);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// The ID strings are forwarded as a single array in one DAL call.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            return dal.MultiDelete(ids);
        }

        public BidderSigninOpenDataVM GetVM(Guid id)
        {
            BidderSigninOpenDataModel model = dal.GetModel(id);
            // A missing record gives null instead of an empty view model.
            if (model!=null)
            {
                return ModelToVMHelpers.ToModel< BidderSigninOpenDataModel,BidderSigninOpenDataVM>(model);
            }
            else
            {
                return null;
            }
            

        }

        public IEnumerable<BidderSigninOpenDataVM> PageList(BidderSigninOpenDataVM vm)
        {
            // The view model is passed whole and serves as the page query.
            return dal.PageList(vm);
        }
        /// <summary>
        /// 标段下的投标人列表带MAC地址
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<BidderSigninOpenDataVM> GetBidders(BidderSigninOpenDataVM vm)
        {
            // The view model is passed whole; the DAL returns the section's bidders with their MAC
            // addresses.
            return dal.GetBidders(vm);
        }
        #endregion


    }
}
