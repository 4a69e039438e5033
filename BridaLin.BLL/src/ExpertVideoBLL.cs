/*
 * Business layer for expert videos that forwards batch insert and query calls unchanged to an
 * IExpertVideoDAL, either injected or created as ExpertVideoDAL by the parameterless constructor.
 * Any validation, results and failures come from the DAL.
 */
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.IDAL;
using BridaLin.IBLL;
using BridaLin.ViewModel;

namespace BridaLin.BLL
{
    public class ExpertVideoBLL : IExpertVideoBLL
    {
        /// <summary>
        /// Readonly and set by a constructor; no method here checks it for null.
        /// </summary>
        private readonly IExpertVideoDAL dal;
        public ExpertVideoBLL(IExpertVideoDAL _dal)
        {
            dal = _dal;
        }
        public ExpertVideoBLL()
        {
            dal = new ExpertVideoDAL();
        }

        /// <summary>
        /// 批量添加视频
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool InsertExpertVideo(List<ExpertVideoVM> list)
        {
            return dal.InsertExpertVideo(list);
        }

        /// <summary>
        /// 查询视频
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<ExpertVideoVM> GetExpertVideo(ExpertVideoVM vm)
        {
            return dal.GetExpertVideo(vm);
        }
    }
}
