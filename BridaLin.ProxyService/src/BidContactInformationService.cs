/*
 * Bid contact information is handled by remote calls. Each IBidContactInformationBLL method builds
 * a route under the configured base address, passes its argument to HttpClientHelper.Get and
 * returns the typed result. Every method here sends a whole BidContactInformationVM, or a list of
 * them, rather than a bare id. That includes Delete, MultiDelete and the lookups.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.ProxyService
{
    public class BidContactInformationService:IBidContactInformationBLL
    {
        /// <summary>
        /// Read once per instance from ServiceConfig.ToolAzureAddr when the object is constructed.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(BidContactInformationVM viewModel)
        {
            string serviceUrl = _serviceAddr + "/api/bidcontactinformation/insert/";
            var result = HttpClientHelper.Get<bool, BidContactInformationVM>(serviceUrl, viewModel);

            return result;
        }

        public bool Update(BidContactInformationVM viewModel)
        {
            string serviceUrl = _serviceAddr + "/api/bidcontactinformation/update/";
            var result = HttpClientHelper.Get<bool, BidContactInformationVM>(serviceUrl, viewModel);

            return result;
        }

        /// <summary>
        /// Delete takes the full view model rather than an id, and MultiDelete below takes a List
        /// of view models in a single call.
        /// </summary>
        public bool Delete(BidContactInformationVM viewModel)
        {
            string serviceUrl = _serviceAddr + "/api/bidcontactinformation/delete/";
            var result = HttpClientHelper.Get<bool, BidContactInformationVM>(serviceUrl, viewModel);

            return result;
        }

        public bool MultiDelete(List<BidContactInformationVM> viewModelList)
        {
            string serviceUrl = _serviceAddr + "/api/bidcontactinformation/multidelete/";
            var result = HttpClientHelper.Get<bool, List<BidContactInformationVM>>(serviceUrl, viewModelList);

            return result;
        }

        /// <summary>
        /// GetVM and GetVMList send the same view model type; GetVM returns one object and
        /// GetVMList returns a List.
        /// </summary>
        public BidContactInformationVM GetVM(BidContactInformationVM vm)
        {
            string serviceUrl = _serviceAddr + "/api/bidcontactinformation/getvm/";
            var result = HttpClientHelper.Get<BidContactInformationVM, BidContactInformationVM>(serviceUrl, vm);

            return result;
        }

        public List<BidContactInformationVM> GetVMList(BidContactInformationVM vm)
        {
            string serviceUrl = _serviceAddr + "/api/bidcontactinformation/getvmlist/";
            var result = HttpClientHelper.Get<List<BidContactInformationVM>, BidContactInformationVM>(serviceUrl, vm);

            return result;
        }

        /// <summary>
        /// PageList also sends a view model but returns IEnumerable rather than List.
        /// </summary>
        public IEnumerable<BidContactInformationVM> PageList(BidContactInformationVM vm)
        {
            string serviceUrl = _serviceAddr + "/api/bidcontactinformation/pagelist/";
            var result = HttpClientHelper.Get<IEnumerable<BidContactInformationVM>, BidContactInformationVM>(serviceUrl, vm);

            return result;
        }

    }
}
