/*
 * Carries out the attachment operations of IAttachmentBLL by calling a remote HTTP API. Each
 * method joins the _serviceAddr base address to a fixed path under /api/attachment/ and passes its
 * one argument to HttpClientHelper.Get. The first type argument of that call is the result type
 * and the second is the argument type, and the result is returned as is. No method keeps state of
 * its own, and none needs another to run first.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
namespace BridaLin.Interface.Utility
{
/// <summary>
/// _serviceAddr, which every method uses, is not declared in this class, so it comes from the
/// CSharpSingletion&lt;ExtAttachmentService&gt; base; changing that base address moves every call
/// below.
/// </summary>
public class ExtAttachmentService : CSharpSingletion<ExtAttachmentService>, IAttachmentBLL
    {

  public bool Insert(AttachmentVM viewModel)
        {
            var url = _serviceAddr + "/api/attachment/insert/";
            // The bool that comes back is returned without any check, and viewModel is sent even
            // if it is null, so failures show up only in what HttpClientHelper.Get yields or
            // throws.
            var blResult = HttpClientHelper.Get<bool, AttachmentVM>(url, viewModel);
            return blResult;
        }



  public bool Update(AttachmentVM viewModel)
        {
            var url = _serviceAddr + "/api/attachment/update/";
            var blResult = HttpClientHelper.Get<bool, AttachmentVM>(url, viewModel);
            return blResult;
        }



  public bool UpdateAttachment(AttachmentVM attachmentVM)
        {
            var url = _serviceAddr + "/api/attachment/UpdateAttachment/";
            var blResult = HttpClientHelper.Get<bool, AttachmentVM>(url, attachmentVM);
            return blResult;
        }



  /// <summary>
  /// The whole list goes out in one request and one bool covers the batch, so a false result does
  /// not say which item failed; an empty list is still sent.
  /// </summary>
  public bool BatchUpdateAttachment(List<AttachmentVM> lstattachmentVM)
        {
            var url = _serviceAddr + "/api/attachment/BatchUpdateAttachment/";
            var blResult = HttpClientHelper.Get<bool, List<AttachmentVM>>(url, lstattachmentVM);
            return blResult;
        }



  public bool Delete(Guid id)
        {
            var url = _serviceAddr + "/api/attachment/delete/";
            var blResult = HttpClientHelper.Get<bool, Guid>(url, id);
            return blResult;
        }



  /// <summary>
  /// The ids are strings here, unlike the Guid in Delete, so any malformed id reaches the service
  /// unchecked.
  /// </summary>
  public bool MultiDelete(string[] ids)
        {
            var url = _serviceAddr + "/api/attachment/multidelete/";
            var blResult = HttpClientHelper.Get<bool, string[]>(url, ids);
            return blResult;
        }



  public AttachmentVM GetVM(Guid id)
        {
            var url = _serviceAddr + "/api/attachment/getvm/";
            var blResult = HttpClientHelper.Get<AttachmentVM, Guid>(url, id);
            return blResult;
        }


  public AttachmentVM GetVMByRelaID(Guid RelaID)
        {
            var url = _serviceAddr + "/api/attachment/getvmbyrelaid/";
            var blResult = HttpClientHelper.Get<AttachmentVM, Guid>(url, RelaID);
            return blResult;
        }


  /// <summary>
  /// The only lookup in this class that returns AttachmentModel instead of AttachmentVM; it sends
  /// several relation IDs in one request.
  /// </summary>
  public List<AttachmentModel> GetAttListByRelaID(List<Guid> attRelaIDList)
        {
            var url = _serviceAddr + "/api/attachment/GetAttListByRelaID/";
            var blResult = HttpClientHelper.Get<List<AttachmentModel>, List<Guid>>(url, attRelaIDList);
            return blResult;
        }



  /// <summary>
  /// GetBidderAttach and GetAttachByBidder send the same AttachDto shape with the same result type,
  /// and differ only in the endpoint path.
  /// </summary>
  public AttachmentVM GetBidderAttach(AttachDto dto)
        {
            var url = _serviceAddr + "/api/attachment/GetBidderAttach/";
            var blResult = HttpClientHelper.Get<AttachmentVM, AttachDto>(url, dto);
            return blResult;
        }



  public AttachmentVM GetAttachByBidder(AttachDto dto)
        {
            var url = _serviceAddr + "/api/attachment/GetAttachByBidder/";
            var blResult = HttpClientHelper.Get<AttachmentVM, AttachDto>(url, dto);
            return blResult;
        }



  /// <summary>
  /// Paging depends only on what the AttachmentVM carries; no page number or size is added here.
  /// </summary>
  public IEnumerable<AttachmentVM> PageList(AttachmentVM vm)
        {
            var url = _serviceAddr + "/api/attachment/pagelist/";
            var blResult = HttpClientHelper.Get<IEnumerable<AttachmentVM>, AttachmentVM>(url, vm);
            return blResult;
        }



  /// <summary>
  /// bidID goes out as a string, so an empty or malformed value is not caught before the call.
  /// </summary>
  public List<AttachmentVM> GetList(string bidID)
        {
            var url = _serviceAddr + "/api/attachment/getlist/";
            var blResult = HttpClientHelper.Get<List<AttachmentVM>, string>(url, bidID);
            return blResult;
        }


 
 public List<AttachmentVM> GetpdfAttachList(AttachmentVM attachmentVM)
        {
            var url = _serviceAddr + "/api/attachment/GetpdfAttachList/";
            var blResult = HttpClientHelper.Get<List<AttachmentVM>, AttachmentVM>(url, attachmentVM);
            return blResult;
        }
    }
}
