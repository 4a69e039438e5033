/*
 * Carries out IBidderSigninOpenDataBLL by calling a remote HTTP API under
 * /api/biddersigninopendata/. Each method joins _serviceAddr to a fixed path and passes its one
 * argument to HttpClientHelper.Get, typed by result and argument. The result is returned without
 * change. Several lookups take a whole BidderSigninOpenDataVM as the query, so the fields set on
 * that object decide what the service matches.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;
namespace BridaLin.Interface.Utility
{
public class ExtBidderSigninOpenDataService: CSharpSingletion<ExtBidderSigninOpenDataService>,IBidderSigninOpenDataBLL
    {

  public bool Insert(BidderSigninOpenDataVM viewModel)
        {
            var url = _serviceAddr + "/api/biddersigninopendata/insert/";
            var blResult = HttpClientHelper.Get<bool, BidderSigninOpenDataVM>(url, viewModel);
            return blResult;
        }



  public bool Update(BidderSigninOpenDataVM viewModel)
        {
            var url = _serviceAddr + "/api/biddersigninopendata/update/";
            var blResult = HttpClientHelper.Get<bool, BidderSigninOpenDataVM>(url, viewModel);
            return blResult;
        }



  /// <summary>
  /// GetVMByBidder, GetVMBySourceID and GetBidders all send a BidderSigninOpenDataVM and get back a
  /// list; only the path differs, so the caller must fill whichever fields that endpoint reads.
  /// </summary>
  public List<BidderSigninOpenDataVM> GetVMByBidder(BidderSigninOpenDataVM vm)
        {
            var url = _serviceAddr + "/api/biddersigninopendata/getvmbybidder/";
            var blResult = HttpClientHelper.Get<List<BidderSigninOpenDataVM>, BidderSigninOpenDataVM>(url, vm);
            return blResult;
        }



  public List<BidderSigninOpenDataVM> GetVMBySourceID(BidderSigninOpenDataVM vm)
        {
            var url = _serviceAddr + "/api/biddersigninopendata/getvmbysourceid/";
            var blResult = HttpClientHelper.Get<List<BidderSigninOpenDataVM>, BidderSigninOpenDataVM>(url, vm);
            return blResult;
        }



  /// <summary>
  /// One Guid in and one bool out; there is no local check that the record exists before deletion
  /// is requested.
  /// </summary>
  public bool Delete(Guid id)
        {
            var url = _serviceAddr + "/api/biddersigninopendata/delete/";
            var blResult = HttpClientHelper.Get<bool, Guid>(url, id);
            return blResult;
        }



  public bool MultiDelete(string[] ids)
        {
            var url = _serviceAddr + "/api/biddersigninopendata/multidelete/";
            var blResult = HttpClientHelper.Get<bool, string[]>(url, ids);
            return blResult;
        }



  public BidderSigninOpenDataVM GetVM(Guid id)
        {
            var url = _serviceAddr + "/api/biddersigninopendata/getvm/";
            var blResult = HttpClientHelper.Get<BidderSigninOpenDataVM, Guid>(url, id);
            return blResult;
        }



  /// <summary>
  /// PageList returns IEnumerable while the other lookups return List, so callers that need a count
  /// or an index must materialise it first.
  /// </summary>
  public IEnumerable<BidderSigninOpenDataVM> PageList(BidderSigninOpenDataVM vm)
        {
            var url = _serviceAddr + "/api/biddersigninopendata/pagelist/";
            var blResult = HttpClientHelper.Get<IEnumerable<BidderSigninOpenDataVM>, BidderSigninOpenDataVM>(url, vm);
            return blResult;
        }


  /// <summary>
  /// An empty or null result is passed straight to the caller, so callers must handle either.
  /// </summary>
  public List<BidderSigninOpenDataVM> GetBidders(BidderSigninOpenDataVM vm)
        {
            var url = _serviceAddr + "/api/biddersigninopendata/getbidders/";
            var blResult = HttpClientHelper.Get<List<BidderSigninOpenDataVM>, BidderSigninOpenDataVM>(url, vm);
            return blResult;
        }
    }
}
