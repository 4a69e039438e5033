/*
 * Reaches the bid report operations of a remote API. These are inserts, updates and deletes of
 * reports and their config records, plus queries that return view models, lists or DataTable
 * collections. Each method builds its URL from the shared base address and a fixed route, calls
 * HttpClientHelper.Get with that URL and its one argument, and returns the result unchanged.
 * Single and list forms sit side by side, such as InsertReportConfig and MultiInsertReportConfig,
 * so one call can carry a whole list. No state is kept besides the base address.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    public class BidReportService : IBidReportBLL
    {
        /// <summary>
        /// Taken from ServiceConfig.ToolAzureAddr once per instance and used as is. If it were
        /// null, C# string concatenation would treat it as empty and each URL would be only the
        /// route.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(BidReportVM viewModel)
        {
            var url = _serviceAddr + "/api/bidreport/insert/";
            var res = HttpClientHelper.Get<bool, BidReportVM>(url, viewModel);
            return res;
        }

        public bool InsertReportConfig(BidReportConfigVM vm)
        {
            var url = _serviceAddr + "/api/bidreport/InsertReportConfig/";
            var res = HttpClientHelper.Get<bool, BidReportConfigVM>(url, vm);
            return res;
        }

        public bool MultiInsertReportConfig(List<BidReportConfigVM> listConfigVM)
        {
            var url = _serviceAddr + "/api/bidreport/MultiInsertReportConfig/";
            var res = HttpClientHelper.Get<bool, List<BidReportConfigVM>>(url, listConfigVM);
            return res;
        }

        public bool UpdateReportConfig(BidReportConfigVM vm)
        {
            var url = _serviceAddr + "/api/bidreport/UpdateReportConfig/";
            var res = HttpClientHelper.Get<bool, BidReportConfigVM>(url, vm);
            return res;
        }

        public bool Update(BidReportVM viewModel)
        {
            var url = _serviceAddr + "/api/bidreport/update/";
            var res = HttpClientHelper.Get<bool, BidReportVM>(url, viewModel);
            return res;
        }

        public bool Delete(Guid id)
        {
            var url = _serviceAddr + "/api/bidreport/delete/";
            // A Guid is the argument here, so Guid is the second type argument of the helper call.
            var res = HttpClientHelper.Get<bool, Guid>(url, id);
            return res;
        }

        public bool MultiDelete(string[] ids)
        {
            var url = _serviceAddr + "/api/bidreport/multidelete/";
            // The ids go as one string array in a single call, and one bool comes back for the
            // whole set.
            var res = HttpClientHelper.Get<bool, string[]>(url, ids);
            return res;
        }

        public bool MultiDeleteReportConfigVM(List<BidReportConfigVM> listConfig)
        {
            var url = _serviceAddr + "/api/bidreport/MultiDeleteReportConfigVM/";
            var res = HttpClientHelper.Get<bool, List<BidReportConfigVM>>(url, listConfig);
            return res;
        }

        public BidReportVM GetVM(Guid id)
        {
            var url = _serviceAddr + "/api/bidreport/getvm/";
            var res = HttpClientHelper.Get<BidReportVM, Guid>(url, id);
            return res;
        }


        public BidReportConfigVM GetBidReportConfigVM(BidReportConfigVM bidReportConfigVM)
        {
            // The config view model is both the argument and the result type, so the same class
            // carries the query values in and the found record out.
            var url = _serviceAddr + "/api/bidreport/GetBidReportConfigVM/";
            var res = HttpClientHelper.Get<BidReportConfigVM, BidReportConfigVM>(url, bidReportConfigVM);
            return res;
        }

        public List<BidReportConfigVM> GetBidReportConfigList(string bidSectionid)
        {
            var url = _serviceAddr + "/api/bidreport/GetBidReportConfigList/";
            var res = HttpClientHelper.Get<List<BidReportConfigVM>, string>(url, bidSectionid);
            return res;
        }

        public List<BidReportConfigVM> GetBidReportConfigListByReportType(BidReportConfigVM vm)
        {
            var url = _serviceAddr + "/api/bidreport/GetBidReportConfigListByReportType/";
            var res = HttpClientHelper.Get<List<BidReportConfigVM>, BidReportConfigVM>(url, vm);
            return res;
        }

        public IEnumerable<BidReportVM> PageList(BidReportVM vm)
        {
            var url = _serviceAddr + "/api/bidreport/pagelist/";
            // The result is typed as IEnumerable of BidReportVM, while most other list queries
            // here use List, so callers get only the enumerable interface.
            var res = HttpClientHelper.Get<IEnumerable<BidReportVM>, BidReportVM>(url, vm);
            return res;
        }

        public DataTable GetBidderCollection(string bidSectionId)
        {
            var url = _serviceAddr + "/api/bidreport/getbiddercollection/";
            // DataTable is both the helper's result type and the return type, so callers work with
            // rows and columns instead of a typed view model.
            var res = HttpClientHelper.Get<DataTable, string>(url, bidSectionId);
            return res;
        }

        public DataTable GetBidOpenResultCollection(string bidSectionId)
        {
            var url = _serviceAddr + "/api/bidreport/getbidopenresultcollection/";
            var res = HttpClientHelper.Get<DataTable, string>(url, bidSectionId);
            return res;
        }

        public DataTable GetBidResult(BidReportDto dto)
        {
            var url = _serviceAddr + "/api/bidreport/getbidresult/";
            var res = HttpClientHelper.Get<DataTable, BidReportDto>(url, dto);
            return res;
        }

        public DataTable GetExpertListReport(string sectionId)
        {
            var url = _serviceAddr + "/api/bidreport/getexpertlistreport/";
            var res = HttpClientHelper.Get<DataTable, string>(url, sectionId);
            return res;
        }

        public List<BidReportTemplateVM> GetBidReportTemplateList(string EnterpriseID)
        {
            var url = _serviceAddr + "/api/bidreport/getbidreporttemplatelist/";
            var res = HttpClientHelper.Get<List<BidReportTemplateVM>, string>(url, EnterpriseID);
            return res;
        }

        public List<BidSectionVM> GetEvalFinishBid(string bidSectionIDList)
        {
            // The section ids come in one string rather than a collection and are passed through
            // untouched.
            var url = _serviceAddr + "/api/bidreport/GetEvalFinishBid/";
            var res = HttpClientHelper.Get<List<BidSectionVM>, string>(url, bidSectionIDList);
            return res;
        }

        public BidReportVM GetBidReportBySectionID(string sectionId)
        {
            var url = _serviceAddr + "/api/bidreport/GetBidReportBySectionID/";
            var res = HttpClientHelper.Get<BidReportVM, string>(url, sectionId);
            return res;
        }

        public bool DeleteElectronicSignature(ElectronicSignatureVM vM)
        {
            var url = _serviceAddr + "/api/bidreport/DeleteElectronicSignature/";
            var res = HttpClientHelper.Get<bool, ElectronicSignatureVM>(url, vM);
            return res;
        }
    }
}
