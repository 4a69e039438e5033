using System.Collections.Generic;
using System.Security.Cryptography;
using BridaLin.Log.Utility;

using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.DAL;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.Model;

using BridaLin.ServiceLib.Utility;


namespace BridaLin.BLL
{
    /// <summary>
    /// 符合性审查
    /// </summary>
    public class ConformReportBLL : IConformReportBLL
    {
        /// <summary>
        /// 数据交互对象实例
        /// </summary>
        private readonly IConformReportDAL dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_dal">数据交互对象实例</param>
        public ConformReportBLL(IConformReportDAL _dal)
        {
            dal = _dal;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ConformReportBLL()
        {
            dal = new ConformReportDAL();
        }

        #region 符合性审查
        
        /// <summary>
        /// 操作符合性审查
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool OperateConformReport(ConformReportVM vm)
        {
            return dal.OperateConformReport(vm);
        }
        
        /// <summary>
        /// 获取符合性审查对象
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public ConformReportVM GetConformReport(ConformReportVM vm)
        {
            return dal.GetConformReport(vm);
        }
        
        /// <summary>
        /// 符合性审查列表(虚拟标段)
        /// </summary>
        /// <param name="bidSectionId"></param>
        /// <returns></returns>
        public List<BidSectionVM> GetSectionList(string bidSectionId)
        {
            return dal.GetSectionList(bidSectionId);
        }
        #endregion

        #region 比选申请

        /// <summary>
        /// 未通过列表
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public List<ConformReportVM> GetNotPassList(ConformReportVM vm)
        {
            return dal.GetNotPassList(vm);
        }
        #endregion
    }
}
