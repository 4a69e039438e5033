/*
 * Business layer for price scoring details that forwards saving a PriceEvalModel, and reading one
 * back by section ID, directly to an IPriceEvalDetailsDAL. That DAL is either injected or created
 * as PriceEvalDetailsDAL by the parameterless constructor, and nothing is added here.
 */
using BridaLin.DAL;
using BridaLin.IDAL;
using BridaLin.IBLL;
using BridaLin.Model;

namespace BridaLin.BLL
{
    public class PriceEvalDetailsBLL : IPriceEvalDetailsBLL
    {
        private readonly IPriceEvalDetailsDAL dal;
        public PriceEvalDetailsBLL(IPriceEvalDetailsDAL _dal)
        {
            dal = _dal;
        }
        public PriceEvalDetailsBLL()
        {
            dal = new PriceEvalDetailsDAL();
        }

        /// <summary>
        /// 添加价格评分明细
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddPriceEvalDetails(PriceEvalModel model)
        {
            return dal.AddPriceEvalDetails(model);
        }

        /// <summary>
        /// 查询价格评分明细
        /// </summary>
        /// <param name="bidSectionID">标段ID</param>
        /// <returns></returns>
        public PriceEvalModel GetPriceEvalDetails(string bidSectionID)
        {
            // Whatever the DAL returns for an unknown or empty section ID, including null, reaches
            // the caller unchanged.
            return dal.GetPriceEvalDetails(bidSectionID);
        }
    }
}
