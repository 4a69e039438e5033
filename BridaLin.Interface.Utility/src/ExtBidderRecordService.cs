/*
 * Carries out the bidder-record operations of IBidderRecordBLL by calling a remote HTTP API under
 * /api/bidderrecord/. Each method joins the _serviceAddr base address to its endpoint path and
 * passes its one argument to HttpClientHelper.Get, with the result type and argument type as
 * generic parameters. Whatever comes back is returned unchanged. The sign-in, sign-number and
 * hide-name operations are separate endpoints, each reached by one call with no local steps
 * between.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
namespace BridaLin.Interface.Utility
{
public partial class ExtBidderRecordService: CSharpSingletion<ExtBidderRecordService>,IBidderRecordBLL
    {

  public bool Insert(BidderRecordVM viewModel)
        {
            var url = _serviceAddr + "/api/bidderrecord/insert/";
            var blResult = HttpClientHelper.Get<bool, BidderRecordVM>(url, viewModel);
            return blResult;
        }



  public bool Update(BidderRecordVM viewModel)
        {
            var url = _serviceAddr + "/api/bidderrecord/update/";
            var blResult = HttpClientHelper.Get<bool, BidderRecordVM>(url, viewModel);
            return blResult;
        }



  /// <summary>
  /// The whole list goes in one request and one bool is returned, so a partial failure cannot be
  /// told apart from a full one at this level.
  /// </summary>
  public bool MultiSigninBidderRecord(List<BidderRecordVM> listRecordVM)
        {
            var url = _serviceAddr + "/api/bidderrecord/MultiSigninBidderRecord/";
            var blResult = HttpClientHelper.Get<bool, List<BidderRecordVM>>(url, listRecordVM);
            return blResult;
        }



  /// <summary>
  /// Uses the same list-in, bool-out pattern as MultiSigninBidderRecord; only the endpoint path
  /// differs, so the service decides which fields of each record it reads.
  /// </summary>
  public bool SaveSignNumber(List<BidderRecordVM> listModel)
        {
            var url = _serviceAddr + "/api/bidderrecord/SaveSignNumber/";
            var blResult = HttpClientHelper.Get<bool, List<BidderRecordVM>>(url, listModel);
            return blResult;
        }



  public bool BatchUpdateBidderRecord(List<BidderRecordVM> listRecordVM)
        {
            var url = _serviceAddr + "/api/bidderrecord/BatchUpdateBidderRecord/";
            var blResult = HttpClientHelper.Get<bool, List<BidderRecordVM>>(url, listRecordVM);
            return blResult;
        }



  public bool Delete(Guid id)
        {
            var url = _serviceAddr + "/api/bidderrecord/delete/";
            var blResult = HttpClientHelper.Get<bool, Guid>(url, id);
            return blResult;
        }



  /// <summary>
  /// The ids are plain strings and are not parsed as Guids before sending, unlike the single-id
  /// Delete.
  /// </summary>
  public bool MultiDelete(string[] ids)
        {
            var url = _serviceAddr + "/api/bidderrecord/multidelete/";
            var blResult = HttpClientHelper.Get<bool, string[]>(url, ids);
            return blResult;
        }



  public BidderRecordVM GetVM(Guid id)
        {
            var url = _serviceAddr + "/api/bidderrecord/getvm/";
            var blResult = HttpClientHelper.Get<BidderRecordVM, Guid>(url, id);
            return blResult;
        }


  /// <summary>
  /// Takes one bid section id as a string; GetBidderList below takes a list of Guids for the same
  /// kind of lookup across several sections.
  /// </summary>
  public List<BidderRecordVM> GetBidderRecordList(string bidSectionID)
        {
            var url = _serviceAddr + "/api/bidderrecord/GetBidderRecordList/";
            var blResult = HttpClientHelper.Get<List<BidderRecordVM>, string>(url, bidSectionID);
            return blResult;
        }



  /// <summary>
  /// Any paging or filter values travel inside the BidderRecordVM itself, since nothing else is
  /// sent.
  /// </summary>
  public IEnumerable<BidderRecordVM> PageList(BidderRecordVM vm)
        {
            var url = _serviceAddr + "/api/bidderrecord/pagelist/";
            var blResult = HttpClientHelper.Get<IEnumerable<BidderRecordVM>, BidderRecordVM>(url, vm);
            return blResult;
        }



  public List<BidderRecordVM> GetBidderList(List<Guid> bidsectionLits)
        {
            var url = _serviceAddr + "/api/bidderrecord/GetBidderList/";
            var blResult = HttpClientHelper.Get<List<BidderRecordVM>, List<Guid>>(url, bidsectionLits);
            return blResult;
        }


  /// <summary>
  /// The dto is forwarded as is, so any check that the sign-in data is complete is left to the
  /// service.
  /// </summary>
  public bool SyncSigninData(SyncSignInDto dto)
        {
            var url = _serviceAddr + "/api/bidderrecord/SyncSigninData/";
            bool blresult = HttpClientHelper.Get<bool, SyncSignInDto>(url, dto);
            return blresult;
        }

        /// <summary>
        /// Only the section id is sent; which bidders get updated is decided entirely by the
        /// service.
        /// </summary>
        public bool UpdateBidderHideName(string bidSectionId)
        {
            var url = _serviceAddr + "/api/bidderrecord/UpdateBidderHideName/";
            var result = HttpClientHelper.Get<bool, string>(url, bidSectionId);
            return result;
        }

    }
}
