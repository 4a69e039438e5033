/*
 * Groups a project record with its SynBidSection bundles, logins, managers and manager records,
 * tender and price method, so a whole project moves as one object; every list starts null.
 */
using System.Collections.Generic;
using BridaLin.Model;

namespace BridaLin.Model
{
    public class SynProjectModel
    {
        /// <summary>
        /// 项目信息
        /// </summary>
        public ProjectModel _ProjectModel { get; set; }
        /// <summary>
        /// 标段信息
        /// </summary>
        public List<SynBidSection> lsBidSection { get; set; }
        public List<LoginModel> lsLogin { get; set; }
        public List<ManagerModel> lsManager { get; set; }
        public List<ManagerRecordModel> lsManagerRecord { get; set; }
        public TenderModel _TenderModel { get; set; }
        public EvalPriceMethodModel _EvalPriceMethodModel { get; set; }

    }
}
