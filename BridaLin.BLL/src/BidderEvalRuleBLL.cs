/*
 * Bidder evaluation-rule rows are stored and read through an IBidderEvalRuleDAL. BidderEvalRuleVM
 * is mapped to BidderEvalRuleModel on insert and update, and mapped back on single lookup.
 * GetResultByBidID simply passes through and returns the DAL's view-model list for a bid id
 * string.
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
    /// 投标人评审细则
    /// </summary>
    public class BidderEvalRuleBLL : IBidderEvalRuleBLL
    {
        /// <summary>
        /// 数据交互对象实例
        /// </summary>
        private readonly IBidderEvalRuleDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_dal">数据交互对象实例</param>
        public BidderEvalRuleBLL(IBidderEvalRuleDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BidderEvalRuleBLL()
        {
            // Without an injected DAL, this constructor creates the concrete BidderEvalRuleDAL,
            // which ties it to that implementation.
            dal = new BidderEvalRuleDAL();
        }

        public bool Insert(BidderEvalRuleVM viewModel)
        {
            Model.BidderEvalRuleModel model = viewModel.ToModel<ViewModel.BidderEvalRuleVM, BidderEvalRuleModel>();
            return dal.Insert(model);
        }

        public bool Update(BidderEvalRuleVM viewModel)
        {
            Model.BidderEvalRuleModel model = viewModel.ToModel<ViewModel.BidderEvalRuleVM, BidderEvalRuleModel>();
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

        public ViewModel.BidderEvalRuleVM GetVM(Guid id)
        {
            BidderEvalRuleModel model = dal.GetModel(id);
            // When no row exists for the id, the method returns null instead of a mapped view
            // model.
            if (model != null)
                return model.ToModel<Model.BidderEvalRuleModel, BidderEvalRuleVM>();
            return null;
        }

        /// <summary>
        /// 根据投标人Id获取符合性审查标书
        /// </summary>
        /// <param name="bidID"></param>
        /// <returns></returns>
        public List<BidderEvalRuleVM> GetResultByBidID(string bidID)
        {
            // The bid id here is a string rather than a Guid, and it is forwarded without parsing
            // or validation.
            return dal.GetResultByBidID(bidID);
        }
    }
}
