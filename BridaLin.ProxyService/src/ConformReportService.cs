/*
 * Conformity review reports are read and written through a remote API. Each method appends a route
 * under /api/conformreport/ to the base address and returns what HttpClientHelper.Get yields for
 * that URL and the argument sent. There is no separate insert or delete; writing goes through
 * OperateConformReport, and reads take either a ConformReportVM or a section ID string.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;

using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class ConformReportService : IConformReportBLL
    {
        /// <summary>
        /// This is read once per instance from ServiceConfig.ToolAzureAddr, and every route below
        /// is appended to it.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 编辑符合性审查报告
        /// </summary>
        /// <param name="vm">符合性审查报告ViewModel</param>
        /// <returns>成功true，失败false</returns>
        public bool OperateConformReport(ConformReportVM vm)
        {
            var url = _serviceAddr + "/api/conformreport/operateconformreport/";

            return HttpClientHelper.Get<bool, ConformReportVM>(url, vm);
        }

        /// <summary>
        /// 获取符合性审查报告ViewModel
        /// </summary>
        /// <param name="vm">符合性审查报告vm</param>
        /// <returns>符合性审查报告ViewModel对象</returns>
        public ConformReportVM GetConformReport(ConformReportVM vm)
        {
            var url = _serviceAddr + "/api/conformreport/getconformreport/";

            // The same ConformReportVM type is both sent and returned, so the query values ride on
            // a report view model.
            return HttpClientHelper.Get<ConformReportVM, ConformReportVM>(url, vm);
        }

        /// <summary>
        /// 获取其他标段不合格信息
        /// </summary>
        /// <param name="bidSectionId">标段ID</param>
        /// <returns></returns>
        public List<BidSectionVM> GetSectionList(string bidSectionId)
        {
            var url = _serviceAddr + "/api/conformreport/getsectionlist/";

            // The ID travels as a string, and the other sections come back as BidSectionVM
            // entries, not as report entries.
            return HttpClientHelper.Get<List<BidSectionVM>, string>(url, bidSectionId);
        }

        /// <summary>
        /// 获取不合格投标人信息
        /// </summary>
        /// <param name="vm">符合性审查报告vm</param>
        /// <returns></returns>
        public List<ConformReportVM> GetNotPassList(ConformReportVM vm)
        {
            var url = _serviceAddr + "/api/conformreport/getnotpasslist/";

            return HttpClientHelper.Get<List<ConformReportVM>, ConformReportVM>(url, vm);
        }
    }
}
