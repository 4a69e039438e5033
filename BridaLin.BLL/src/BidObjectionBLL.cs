/*
 * Business layer for bidder objections. Inserts, reply-list queries and batch replies go straight
 * to an IBidObjectionDAL, and its results come back unchanged. No validation, caching or extra
 * logic is added here.
 */
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    public class BidObjectionBLL : IBidObjectionBLL
    {
        private readonly IBidObjectionDAL dal;

        /// <summary>
        /// Uses the IBidObjectionDAL the caller passes in, so a different data layer can take the
        /// place of the database one.
        /// </summary>
        public BidObjectionBLL(IBidObjectionDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// Without an argument, the concrete BidObjectionDAL is built here.
        /// </summary>
        public BidObjectionBLL()
        {
            dal = new BidObjectionDAL();
        }

        public bool Insert(BidObjectionModel model)
        {
            return dal.Insert(model);
        }
        /// <summary>
        /// 获取投标人异议答复列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<BidObjectionVM> GetBidObjectionList(BidObjectionVM vm)
        {
            return dal.GetBidObjectionList(vm);
        }

        /// <summary>
        /// 批量回复异议
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool ReplyBidObjection(BidObjectionVM vm)
        {
            // The single bool from the DAL is the only result for the whole batch; nothing is
            // retried or split per objection here.
            return dal.ReplyBidObjection(vm);
        }
    }
}
