/*
 * Business layer for experts' independent review opinions. Inserts, updates, one expert's opinion
 * view and opinion lists for a set of bid sections all go to an IExpertOpinionDAL. Results come
 * back unchanged, with no extra checks or caching. The DAL can be passed in, or a default
 * ExpertOpinionDAL is built.
 */
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    public class ExpertOpinionBLL : IExpertOpinionBLL
    {
        private readonly IExpertOpinionDAL dal;

        /// <summary>
        /// Uses the given IExpertOpinionDAL as is, with no null check.
        /// </summary>
        public ExpertOpinionBLL(IExpertOpinionDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// Without an argument, the concrete ExpertOpinionDAL is built here.
        /// </summary>
        public ExpertOpinionBLL()
        {
            dal = new ExpertOpinionDAL();
        }
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Insert(ExpertOpinionModel model)
        {
            return dal.Insert(model);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(ExpertOpinionModel model)
        {
            // The DAL decides how a missing record is handled; its bool is returned unchanged.
            return dal.Update(model);
        }

        /// <summary>
        /// 获取专家独立评审情况
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public ExpertOpinionVM GetOpinionVM(ExpertOpinionVM vm)
        {
            // The view model acts as both the query key and the shape of the result, which the DAL
            // fills in.
            return dal.GetOpinionVM(vm);
        }

        /// <summary>
        /// 根据标段IDS获取独立评审情况
        /// </summary>
        /// <param name="bidSectionlist"></param>
        /// <returns></returns>
        public List<ExpertOpinionVM> GetExpertOpinionList(List<System.Guid> bidSectionlist)
        {
            // The list of bid section Guids goes through as is; empty or null lists are left for
            // the DAL to handle.
            return dal.GetExpertOpinionList(bidSectionlist);
        }

    }
}
