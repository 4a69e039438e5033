/*
 * Hands summary-table configuration requests to a BidSummarConfigDAL that the class always creates
 * itself, with no constructor for injecting another. One call reads the evaluation steps for a bid
 * section; the other inserts a batch of summary configuration rows and returns the data layer's
 * success flag.
 */
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;

namespace BridaLin.BLL
{
   public class BidSumConfigBLL:IBidSumConfigBLL
    {
        private readonly IBidSumConfigDAL _dal;
        public BidSumConfigBLL()
        {
            _dal = new BidSummarConfigDAL();
        }
        /// <summary>
        /// 根据标段Id获取评标信息
        /// </summary>
        /// <param name="bidsectionId"></param>
        /// <returns></returns>
        public List<BidSummaryConfig> GetSummarEvalStep(string bidsectionId)
        {
            return _dal.GetSummarEvalStep(bidsectionId);
        }

        /// <summary>
        /// 批量插入汇总表配置
        /// </summary>
        /// <param name="lstConfig"></param>
        /// <returns></returns>
        public bool InsertBidSummaryConfig(List<BidSummaryConfig> lstConfig)
        {
            return _dal.InsertBidSummaryConfig(lstConfig);
        }
    }
}
