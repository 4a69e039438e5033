/*
 * Bidder attachment records are forwarded to remote routes. Each IBidderAttachBLL method appends
 * its route to the configured base address, passes its argument to HttpClientHelper.Get and
 * returns the typed result. Single records are addressed by Guid and batch deletes by a string
 * array. The list query takes an AttachmentDto.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    public class BidderAttachService:IBidderAttachBLL
    {
        /// <summary>
        /// Fixed when the instance is created, from ServiceConfig.ToolAzureAddr.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(BidderAttachVM viewModel)
        {
            string serviceUrl = _serviceAddr + "/api/bidderattach/insert/";
            var result = HttpClientHelper.Get<bool, BidderAttachVM>(serviceUrl, viewModel);

            return result;
        }

        public bool Update(BidderAttachVM viewModel)
        {
            string serviceUrl = _serviceAddr + "/api/bidderattach/update/";
            var result = HttpClientHelper.Get<bool, BidderAttachVM>(serviceUrl, viewModel);

            return result;
        }

        public bool Delete(Guid id)
        {
            string serviceUrl = _serviceAddr + "/api/bidderattach/delete/";
            var result = HttpClientHelper.Get<bool, Guid>(serviceUrl, id);

            return result;
        }

        public bool MultiDelete(string[] ids)
        {
            string serviceUrl = _serviceAddr + "/api/bidderattach/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(serviceUrl, ids);

            return result;
        }

        /// <summary>
        /// Takes the same string-array argument as MultiDelete but sends it to its own route. The
        /// two calls are not interchangeable even though their signatures match.
        /// </summary>
        public bool MultiDeleteByAttachmentID(string[] ids)
        {
            string serviceUrl = _serviceAddr + "/api/bidderattach/MultiDeleteByAttachmentID/";
            var result = HttpClientHelper.Get<bool, string[]>(serviceUrl, ids);
            return result;
        }

        public BidderAttachVM GetVM(Guid id)
        {
            string serviceUrl = _serviceAddr + "/api/bidderattach/getvm/";
            var result = HttpClientHelper.Get<BidderAttachVM, Guid>(serviceUrl, id);

            return result;
        }

        /// <summary>
        /// Takes an AttachmentDto, not the AttachDto used by AttachmentService, and returns a List
        /// of view models.
        /// </summary>
        public List<BidderAttachVM> GetBidderAttachDtoByBidID(AttachmentDto dto)
        {
            string serviceUrl = _serviceAddr + "/api/bidderattach/getbidderattachdtobybidid/";
            var result = HttpClientHelper.Get <List<BidderAttachVM>,AttachmentDto>(serviceUrl, dto);
            return result;
        }
    }
}
