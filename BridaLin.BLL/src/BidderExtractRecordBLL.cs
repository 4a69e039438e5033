/*
 * Business layer for bidder extraction records. Inserts and filtered list queries go straight to
 * an IBidderExtractRecordDAL, which can be passed in or is built by default.
 */
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    public class BidderExtractRecordBLL : IBidderExtractRecordBLL
    {
        private readonly IBidderExtractRecordDAL dal;

        /// <summary>
        /// Uses the given IBidderExtractRecordDAL as is, with no null check.
        /// </summary>
        public BidderExtractRecordBLL(IBidderExtractRecordDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// Without an argument, the concrete BidderExtractRecordDAL is built here.
        /// </summary>
        public BidderExtractRecordBLL()
        {
            dal = new BidderExtractRecordDAL();
        }

        public bool Insert(BidderExtractRecordModel model)
        {
            return dal.Insert(model);
        }
        /// <summary>
        /// 获取抽取记录列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<BidderExtractRecordVM> GetRecordList(BidderExtractRecordVM vm)
        {
            // The view model acts as the filter, and the DAL's list is returned as is.
            return dal.GetRecordList(vm);
        }
    }
}
