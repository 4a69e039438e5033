/*
 * Bidders' bid records are written and read through an IBidderRecordDAL. Single insert and update,
 * batch sign-in, batch update and the quote-attachment update all map BidderRecordVM to
 * BidderRecordModel before calling the DAL. SaveSignNumber and the list queries hand view models
 * to the DAL unchanged. The batch methods convert the whole list first and then make a single DAL
 * call, and GetVM and the ref PageList map models back to view models.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.ViewModel;
using BridaLin.Model;

namespace BridaLin.BLL
{
    /// <summary>
    /// 投标人投标记录
    /// </summary>
    public class BidderRecordBLL : IBidderRecordBLL
    {
        /// <summary>
        /// 数据交互对象实例
        /// </summary>
        private readonly IBidderRecordDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_dal">数据交互对象实例</param>
        public BidderRecordBLL(IBidderRecordDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BidderRecordBLL()
        {
            dal = new BidderRecordDAL();
        }

        public bool Insert(BidderRecordVM viewModel)
        {
            Model.BidderRecordModel model = viewModel.ToModel<ViewModel.BidderRecordVM, BidderRecordModel>();
            return dal.Insert(model);
        }

        public bool Update(BidderRecordVM viewModel)
        {
            Model.BidderRecordModel model = viewModel.ToModel<ViewModel.BidderRecordVM, BidderRecordModel>();
            return dal.Update(model);
        }

        /// <summary>
        /// 批量签到投标人
        /// </summary>
        /// <param name="listRecordVM"></param>
        /// <returns></returns>
        public bool MultiSigninBidderRecord(List<BidderRecordVM> listRecordVM)
        {
            List<BidderRecordModel> listModel = new List<BidderRecordModel>();
            // Every view model is mapped before the DAL is called, so a mapping exception stops
            // the batch with nothing sent. A null list throws at the foreach, and an empty list
            // reaches the DAL as an empty list.
            foreach (var recordVM in listRecordVM)
            {
                BidderRecordModel recordModel = recordVM.ToModel<ViewModel.BidderRecordVM, BidderRecordModel>();
                listModel.Add(recordModel);
            }
            return dal.MultiSigninBidderRecord(listModel);
        }


        /// <summary>
        /// 更新投标人单个报价附件关系
        /// </summary>
        /// <param name="bidderRecordModel"></param>
        /// <returns></returns>
        public bool UpdateItemQuoteAttRelaInfo(BidderRecordVM bidderRecordModel)
        {
            // Despite its name, the parameter is a view model, and it is mapped to
            // BidderRecordModel before the DAL update.
            Model.BidderRecordModel model = bidderRecordModel.ToModel<ViewModel.BidderRecordVM, BidderRecordModel>();
            return dal.UpdateItemQuoteAttRelaInfo(model);
        }

        /// <summary>
        /// 保存签到数组
        /// </summary>
        /// <param name="listModel"></param>
        /// <returns></returns>
        public bool SaveSignNumber(List<BidderRecordVM> listModel)
        {
            // Unlike the other batch methods, this one sends the sign numbers to the DAL as view
            // models, with no mapping to models.
            return dal.SaveSignNumber(listModel);
        }

        /// <summary>
        /// 批量更新投标记录
        /// </summary>
        /// <param name="listRecordVM"></param>
        /// <returns></returns>
        public bool BatchUpdateBidderRecord(List<BidderRecordVM> listRecordVM)
        {
            // This follows the same pattern as MultiSigninBidderRecord: all records are converted,
            // then one DAL call is made, so a mapping failure leaves the DAL untouched.
            List<BidderRecordModel> listModel = new List<BidderRecordModel>();
            foreach (var recordVM in listRecordVM)
            {
                BidderRecordModel recordModel = recordVM.ToModel<ViewModel.BidderRecordVM, BidderRecordModel>();
                listModel.Add(recordModel);
            }
            return dal.BatchUpdateBidderRecord(listModel);
        }

        public bool Delete(Guid id)
        {
            return dal.Delete(id);
        }

        public bool MultiDelete(string[] ids)
        {
            return dal.MultiDelete(ids);
        }

        public ViewModel.BidderRecordVM GetVM(Guid id)
        {
            BidderRecordModel model = dal.GetModel(id);
            if (model != null)
                return model.ToModel<Model.BidderRecordModel, BidderRecordVM>();
            return null;
        }

        public List<BidderRecordVM> GetBidderRecordList(string bidSectionID)
        {
            return dal.GetBidderRecordList(bidSectionID);
        }

        public IEnumerable<BidderRecordVM> PageList(BidderRecordVM vm, ref int total)
        {
            // The DAL sets total through the ref parameter. Models are mapped one by one, and a
            // null result becomes an empty list.
            IEnumerable<BidderRecordModel> modelList = dal.PageList(vm, ref total);
            List<BidderRecordVM> vmList = new List<BidderRecordVM>();
            if (modelList != null)
            {
                foreach (var model in modelList)
                {
                    vmList.Add(model.ToModel<Model.BidderRecordModel, BidderRecordVM>());
                }
            }
            return vmList;
        }

        public IEnumerable<BidderRecordVM> PageList(BidderRecordVM vm)
        {
            return dal.PageList(vm);
        }

        /// <summary>
        /// 根据标段ID集合批量获取投标人
        /// </summary>
        /// <param name="bidsectionLits">标段ID集合</param>
        /// <returns></returns>
        public List<BidderRecordVM> GetBidderList(List<Guid> bidsectionLits)
        {
            // All the section ids go to the DAL in one call, not one call per section.
            return dal.GetBidderList(bidsectionLits);
        }

        /// <summary>
        /// 获取二次开标排名结果 
        /// </summary>
        /// <param name="BidSectionId"></param>
        /// <returns></returns>
        public List<BidderRecordVM> GetBidderAgainRankList(Guid BidSectionId)
        {
            return dal.GetBidderAgainRankList(BidSectionId);
        }
    }
}
