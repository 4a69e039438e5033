/*
 * Implements IBidFileKeysBLL by forwarding every operation to a remote service, with no local
 * work. Each method joins the base address `_serviceAddr` with a fixed
 * "/api/BidFileKeys/<Action>/" path, passes that URL and its single argument to
 * HttpClientHelper.Get, and returns whatever Get produces without inspecting it. The only shared
 * state is `_serviceAddr`, which no method here changes. No method depends on another having been
 * called first. There is no try/catch anywhere, so an exception from Get reaches the caller
 * unchanged, and null or default results are passed through as they are.
 */
using System;
using System.Collections.Generic;
using System.Web;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;
using BridaLin.Model;

namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// `_serviceAddr` is not declared in this class, so it comes from the base type, which takes
    /// this class itself as its type argument. Because the class implements IBidFileKeysBLL,
    /// changing a public method's name or signature can break that implementation.
    /// </summary>
    public class ExtBidFileKeysService : CSharpSingletion<ExtBidFileKeysService>, IBidFileKeysBLL
    {
        public bool Insert(BidFileKeysVM model)
        {
            // Every URL in this class is built the same way. With a base address of X, this one
            // becomes X/api/BidFileKeys/Insert/, including the trailing slash, and no query string
            // is ever appended.
            string url = _serviceAddr + @"/api/BidFileKeys/Insert/";
            // In each Get call, the first type argument is the type the result is stored as and
            // the second is the payload type. Here bool is the result and BidFileKeysVM is the
            // payload. The method returns only after Get returns, because nothing here is
            // asynchronous.
            bool result = HttpClientHelper.Get<bool, BidFileKeysVM>(url, model);
            return result;
        }
        public bool Delete(string BidFileKeysID)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/Delete/";
            // The key is sent as a plain string without parsing or checks, so a null or empty id
            // reaches Get exactly as the caller supplied it.
            bool result = HttpClientHelper.Get<bool, string>(url, BidFileKeysID);
            return result;
        }
        public bool UpdateVM(BidFileKeysVM model)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/UpdateVM/";
            bool result = HttpClientHelper.Get<bool, BidFileKeysVM>(url, model);
            return result;
        }

        public bool BatchUpdateVM(List<BidFileKeysVM> lstvm)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/BatchUpdateVM/";
            // The whole list goes out in one call and a single bool comes back, so the caller gets
            // no per-item outcome for the batch. An empty list is still sent rather than
            // short-circuited.
            bool result = HttpClientHelper.Get<bool, List<BidFileKeysVM>>(url, lstvm);
            return result;
        }
        public List<BidFileKeysVM> GetVM(string sectionSourceID)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetVM/";
            // A null result from Get is returned as null, not replaced by an empty list, so
            // callers must check before iterating.
            List<BidFileKeysVM> result = HttpClientHelper.Get<List<BidFileKeysVM>, string>(url, sectionSourceID);
            return result;
        }
        
        /// <summary>
        /// Returns the same element type as GetBidFileKeysDto below, but by a different route and
        /// from a whole AttachmentDto rather than a bare section id string.
        /// </summary>
        public List<BidFileKeysDto> GetBidFileKeysDtoByBidID(AttachmentDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetBidFileKeysDtoByBidID/";
            List<BidFileKeysDto> result = HttpClientHelper.Get<List<BidFileKeysDto>, AttachmentDto>(url, dto);
            return result;
        }

        public List<BidFileKeysDto> GetBidFileKeysDto(string bidsetionid)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetBidFileKeysDto/";
            List<BidFileKeysDto> result = HttpClientHelper.Get<List<BidFileKeysDto>, string>(url, bidsetionid);
            return result;
        }

        public BidFileKeysVM GetBidFileKeyByDto(BidFileKeysDto dto)
        {
            // This route segment, like those of the next four methods and GetBidderAttachList, is
            // written in lowercase, unlike most in this class. The literal is sent exactly as
            // written, so keep its spelling and case when editing.
            string url = _serviceAddr + @"/api/BidFileKeys/getbidfilekeybydto/";
            BidFileKeysVM bidder = HttpClientHelper.Get<BidFileKeysVM, BidFileKeysDto>(url, dto);
            return bidder;
        }

        /// <summary>
        /// Sends the same payload type as AddTendderDecryptKey further down. Only the route segment
        /// decides which server action receives the key.
        /// </summary>
        public bool AddBidderDecryptKey(BidFileKeysVM dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/addbidderdecryptkey/";
            bool bidder = HttpClientHelper.Get<bool, BidFileKeysVM>(url, dto);
            return bidder;
        }

        public BidFileKeysVM GetDecrytFileKey(BidFileKeysDto dto)
        {
            // Has the same input and output types as GetBidFileKeyByDto above, so the two are told
            // apart only by their routes.
            string url = _serviceAddr + @"/api/BidFileKeys/getdecrytfilekey/";
            BidFileKeysVM bidder = HttpClientHelper.Get<BidFileKeysVM, BidFileKeysDto>(url, dto);
            return bidder;
        }

        public bool AddTendderDecryptKey(BidFileKeysVM dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/addtendderdecryptkey/";
            // The local named key is simply the bool that Get returned.
            bool key = HttpClientHelper.Get<bool, BidFileKeysVM>(url, dto);
            return key;
        }

        public List<BidFileKeysVM> GetDecrytFileByBidSectionID(BidFileKeysDto dto)
        {
            // Unlike GetDecrytFileKey, this returns a list built from the same kind of
            // BidFileKeysDto input.
            string url = _serviceAddr + @"/api/BidFileKeys/getdecrytfilebybidsectionid/";
            List<BidFileKeysVM> filekey = HttpClientHelper.Get<List<BidFileKeysVM>, BidFileKeysDto>(url, dto);
            return filekey;
        }

        /// <summary>
        /// This overload and the BidderAttachmentRelationVM overload further down call the same
        /// DeleteBidderAttach route with different payload types. The compiler chooses by the
        /// argument's static type, so a List&lt;AttachmentDto&gt; always lands here.
        /// </summary>
        public bool DeleteBidderAttach(List<AttachmentDto> lstDto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/DeleteBidderAttach/";
            bool result = HttpClientHelper.Get<bool, List<AttachmentDto>>(url, lstDto);
            return result;
        }

        public bool ImportBidderAttach(BidOpenImportDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/ImportBidderAttach/";
            // Shares its BidOpenImportDto payload type with ImportBidderAttachPDF, which calls a
            // different route.
            bool result = HttpClientHelper.Get<bool, BidOpenImportDto>(url, dto);
            return result;
        }

        public List<AttachmentVM> GetBidderAttachList(AttachmentDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/getbidderattachlist/";
            List<AttachmentVM> result = HttpClientHelper.Get<List<AttachmentVM>, AttachmentDto>(url, dto);
            return result;
        }

        public List<AttachmentVM> GetAttachByBidderid(AttachmentDto dto)
        {
            // Same input and output types as GetBidderAttachList above, reached through a separate
            // route.
            string url = _serviceAddr + @"/api/BidFileKeys/GetAttachByBidderid/";
            List<AttachmentVM> result = HttpClientHelper.Get<List<AttachmentVM>, AttachmentDto>(url, dto);
            return result;
        }

        public bool DeleteBidderAttachByAttList(List<AttachmentVM> lst)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/DeleteBidderAttachByAttList/";
            // A third way to delete bidder attachments, taking AttachmentVM items rather than
            // AttachmentDto items or a single relation model.
            bool result = HttpClientHelper.Get<bool, List<AttachmentVM>>(url, lst);
            return result;
        }

        public bool InsertBidderAttach(BidderAttachDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/InsertBidderAttach/";
            // InsertBidderAttach, InsertAttachmentAndRelation and InsertBidderAttachment all take
            // a BidderAttachDto. The route segment alone selects the server action, so pick the
            // method by the action it calls.
            bool result = HttpClientHelper.Get<bool, BidderAttachDto>(url, dto);
            return result;
        }

        /// <summary>
        /// Takes AttachDto, a different type from the AttachmentDto used by the attachment methods.
        /// This method and its Ex, Page and _New counterparts share input and output types and
        /// differ only in their route segment.
        /// </summary>
        public List<PublishBidder> PublishBidderListBySectinID(AttachDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/PublishBidderListBySectinID/";
            List<PublishBidder> result = HttpClientHelper.Get<List<PublishBidder>, AttachDto>(url, dto);
            return result;
        }

        public List<PublishBidder> PublishBidderListBySectinIDEx(AttachDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/PublishBidderListBySectinIDEx/";
            List<PublishBidder> result = HttpClientHelper.Get<List<PublishBidder>, AttachDto>(url, dto);
            return result;
        }

        public List<PublishBidder> GetBidderSignRecord(AttachDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetBidderSignRecord/";
            List<PublishBidder> result = HttpClientHelper.Get<List<PublishBidder>, AttachDto>(url, dto);
            return result;
        }

        public List<PublishBidder> PublishBidderListBySectinIDPage(AttachDto dto)
        {
            // Any paging values must travel inside dto, because the URL carries nothing beyond the
            // fixed route.
            string url = _serviceAddr + @"/api/BidFileKeys/PublishBidderListBySectinIDPage/";
            List<PublishBidder> result = HttpClientHelper.Get<List<PublishBidder>, AttachDto>(url, dto);
            return result;
        }

        public List<PublishBidder> PublishBidderListBySectinID_New(AttachDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/PublishBidderListBySectinID_New/";
            List<PublishBidder> result = HttpClientHelper.Get<List<PublishBidder>, AttachDto>(url, dto);
            return result;
        }

        public List<PublishBidder> PublishRemoteBidderListBySectinID(List<Guid> sectionSourceIDList)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/PublishRemoteBidderListBySectinID/";
            // The Guid list is the whole payload. An empty list is still sent, and Get decides
            // what comes back.
            List<PublishBidder> result = HttpClientHelper.Get<List<PublishBidder>, List<Guid>>(url, sectionSourceIDList);
            return result;
        }

        public List<PublishBidder> GetSubmitFileList(AttachDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetSubmitFileList/";
            // Returns PublishBidder items from an AttachDto like the listing methods above, but
            // through the GetSubmitFileList route.
            List<PublishBidder> result = HttpClientHelper.Get<List<PublishBidder>, AttachDto>(url, dto);
            return result;
        }

        public List<PublishBidder> PublishBidderListBySectinSourceIds(AttachDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/PublishBidderListBySectinSourceIds/";
            List<PublishBidder> result = HttpClientHelper.Get<List<PublishBidder>, AttachDto>(url, dto);
            return result;
        }

        public bool ManageRejectBidFile(BidFileRejectDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/ManageRejectBidFile/";
            // The single bool is the only outcome reported for the rejection. There is no further
            // detail to inspect.
            bool result = HttpClientHelper.Get<bool, BidFileRejectDto>(url, dto);
            return result;
        }

        public List<AttachmentVM> GetFileListBySectinID(AttachmentDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetFileListBySectinID/";
            List<AttachmentVM> result = HttpClientHelper.Get<List<AttachmentVM>, AttachmentDto>(url, dto);
            return result;
        }

        public List<AttachmentVM> GetFileListBySectinIDEx(AttachmentDto dto)
        {
            // Same types as GetFileListBySectinID just above. The Ex route segment is the only
            // difference.
            string url = _serviceAddr + @"/api/BidFileKeys/GetFileListBySectinIDEx/";
            List<AttachmentVM> result = HttpClientHelper.Get<List<AttachmentVM>, AttachmentDto>(url, dto);
            return result;
        }

        public List<MQModel> SyncAttachmentToAliOss(AttachmentDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/SyncAttachmentToAliOss/";
            // Returns MQModel items rather than a bool. Nothing in this method acts on them; the
            // list goes back to the caller unchanged.
            List<MQModel> result = HttpClientHelper.Get<List<MQModel>, AttachmentDto>(url, dto);
            return result;
        }

        public List<OssFileEntity> GetOssFileListByID(AttachmentDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetOssFileListByID/";
            // The OssFileEntity list from Get is returned as is, including null.
            List<OssFileEntity> result = HttpClientHelper.Get<List<OssFileEntity>, AttachmentDto>(url, dto);
            return result;
        }

        public List<BidFileKeysDto> GetDecryptBidFileList(AttachmentDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetDecryptBidFileList/";
            List<BidFileKeysDto> result = HttpClientHelper.Get<List<BidFileKeysDto>, AttachmentDto>(url, dto);
            return result;
        }

        public List<BidFileKeysDto> GetDecryptBidFileList_New(AttachmentDto dto)
        {
            // Same input and output types as GetDecryptBidFileList. Callers choose between the two
            // routes by picking the method.
            string url = _serviceAddr + @"/api/BidFileKeys/GetDecryptBidFileList_New/";
            List<BidFileKeysDto> result = HttpClientHelper.Get<List<BidFileKeysDto>, AttachmentDto>(url, dto);
            return result;
        }

        public BidFileKeysDto GetDecryptBidFileByBidder(AttachmentDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetDecryptBidFileByBidder/";
            // Returns one BidFileKeysDto rather than a list. The _New method below does the same
            // through its own route.
            BidFileKeysDto result = HttpClientHelper.Get<BidFileKeysDto, AttachmentDto>(url, dto);
            return result;
        }

        public BidFileKeysDto GetDecryptBidFileByBidder_New(AttachmentDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetDecryptBidFileByBidder_New/";
            BidFileKeysDto result = HttpClientHelper.Get<BidFileKeysDto, AttachmentDto>(url, dto);
            return result;
        }

        public bool InsertAttachmentRelation(BidderAttachmentRelationVM model)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/InsertAttachmentRelation/";
            // InsertAttachmentRelation, UpdateAttachmentRelation, UpdateAttRelationImportState and
            // UpdateImportState all send a single BidderAttachmentRelationVM, each to its own
            // route.
            bool result = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, model);
            return result;
        }

        public bool InsertAttachmentAndRelation(BidderAttachDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/InsertAttachmentAndRelation/";
            bool result = HttpClientHelper.Get<bool, BidderAttachDto>(url, dto);
            return result;
        }

        public bool UpdateAttachmentRelation(BidderAttachmentRelationVM model)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/UpdateAttachmentRelation/";
            bool result = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, model);
            return result;
        }

        public bool UpdateAttRelationImportState(BidderAttachmentRelationVM model)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/UpdateAttRelationImportState/";
            bool result = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, model);
            return result;
        }

        public bool InsertBidderAttachment(BidderAttachDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/InsertBidderAttachment/";
            bool result = HttpClientHelper.Get<bool, BidderAttachDto>(url, dto);
            return result;
        }

        public bool InsertBidderAttachmentEx(BidderAttachExDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/InsertBidderAttachmentEx/";
            // The only method that sends BidderAttachExDto. The other bidder-attachment inserts
            // use BidderAttachDto.
            bool result = HttpClientHelper.Get<bool, BidderAttachExDto>(url, dto);
            return result;
        }

        public bool DeleteBidderAttach(BidderAttachmentRelationVM vm)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/DeleteBidderAttach/";
            // Shares the DeleteBidderAttach route with the list overload above. Passing a single
            // relation model selects this overload.
            bool result = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, vm);
            return result;
        }

        public IEnumerable<BidderAttachmentRelationVM> GetBidderFileList(AttachmentDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetBidderFileList/";
            // The only method here whose result is typed as IEnumerable rather than List. Callers
            // that need indexing or Count must materialize it first.
            IEnumerable<BidderAttachmentRelationVM> result = HttpClientHelper.Get<IEnumerable<BidderAttachmentRelationVM>, AttachmentDto>(url, dto);
            return result;
        }

        public bool RevertBidAttRelationByBidFileKeyID(string BidFileKeyID)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/RevertBidAttRelationByBidFileKeyID/";
            // The id string is sent unchecked, as in Delete.
            bool result = HttpClientHelper.Get<bool, string>(url, BidFileKeyID);
            return result;
        }

        public BidderAttachmentRelationVM GetAttachmentRelationList(AttachmentDto Dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetAttachmentRelationList/";
            // Returns a single BidderAttachmentRelationVM. GetAttachmentRelationLists, whose route
            // ends in an extra s, returns a List of the same type.
            BidderAttachmentRelationVM result = HttpClientHelper.Get<BidderAttachmentRelationVM, AttachmentDto>(url, Dto);
            return result;
        }

        public List<BidderAttachmentRelationVM> GetAttachmentRelationLists(AttachmentDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetAttachmentRelationLists/";
            List<BidderAttachmentRelationVM> result = HttpClientHelper.Get<List<BidderAttachmentRelationVM>, AttachmentDto>(url, dto);
            return result;
        }

        public bool ImportBidderAttachPDF(BidOpenImportDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/ImportBidderAttachPDF/";
            // The PDF counterpart of ImportBidderAttach, with the same payload type and a separate
            // route.
            bool result = HttpClientHelper.Get<bool, BidOpenImportDto>(url, dto);
            return result;
        }

        public bool ManagerBatchDecrypt(List<BidderAttachmentRelationVM> _lstvm)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/ManagerBatchDecrypt/";
            // ManagerBatchDecrypt and BatchDecryptAll both send a
            // List<BidderAttachmentRelationVM>. Only the route differs, and each reports a single
            // bool for the whole batch.
            bool result = HttpClientHelper.Get<bool, List<BidderAttachmentRelationVM>>(url, _lstvm);
            return result;
        }

        public bool AutoBatchDecrypt(AutoBatchDecryptDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/AutoBatchDecrypt/";
            // Takes an AutoBatchDecryptDto instead of a list of relations, so the items to decrypt
            // are described by whatever that DTO carries.
            bool result = HttpClientHelper.Get<bool, AutoBatchDecryptDto>(url, dto);
            return result;
        }

        public bool AutoUpdateNodeStatus(AutoUpdateNodeStatusDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/AutoUpdateNodeStatus/";
            // As in the other methods, the bool is passed back unchanged, with no retry or logging
            // here.
            bool result = HttpClientHelper.Get<bool, AutoUpdateNodeStatusDto>(url, dto);
            return result;
        }


        public bool BidderDecrypt(BidderAttachmentRelationVM RelationVM)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/BidderDecrypt/";
            // BidderDecrypt and BidderSynchronizationDecrypt take the same
            // BidderAttachmentRelationVM and differ only in route.
            bool result = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, RelationVM);
            return result;
        }

        public bool BidderSynchronizationDecrypt(BidderAttachmentRelationVM RelationVM)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/BidderSynchronizationDecrypt/";
            bool result = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, RelationVM);
            return result;
        }

        public bool UpdateAttachment(AttachmentVM model)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/UpdateAttachment/";
            // The only update here that sends an AttachmentVM. The other updates send relation
            // models or key models.
            bool result = HttpClientHelper.Get<bool, AttachmentVM>(url, model);
            return result;
        }


        public bool UpdateImportState(BidderAttachmentRelationVM attachmentVM)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/UpdateImportState/";
            bool result = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, attachmentVM);
            return result;
        }


        public bool BatchUpdateImportState(List<BidderAttachmentRelationVM> lstattachmentVM)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/BatchUpdateImportState/";
            // The batch form of UpdateImportState, with one call and one bool for the entire list.
            bool result = HttpClientHelper.Get<bool, List<BidderAttachmentRelationVM>>(url, lstattachmentVM);
            return result;
        }

        public bool DeleteAttachPDF(BidderAttachmentRelationVM vm)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/DeleteAttachPDF/";
            // Sends a single relation model, as the relation-model overload of DeleteBidderAttach
            // does, but to the DeleteAttachPDF route.
            bool result = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, vm);
            return result;
        }


        public List<BidderAttachmentRelationVM> GetAttachmentRelations(string sectionSourceID)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetAttachmentRelations/";
            // Takes the section source id as a string. Compare PublishRemoteBidderListBySectinID,
            // which takes Guids.
            List<BidderAttachmentRelationVM> result = HttpClientHelper.Get<List<BidderAttachmentRelationVM>, string>(url, sectionSourceID);
            return result;
        }


        public bool DeleteAttachmentRelation(List<BidderAttachmentRelationVM> list)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/DeleteAttachmentRelation/";
            // An empty list is still sent, and the result is whatever Get returns.
            bool result = HttpClientHelper.Get<bool, List<BidderAttachmentRelationVM>>(url, list);
            return result;
        }


        public bool InsertAttachmentRelationByID(string sectionSourceID)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/InsertAttachmentRelationByID/";
            // Only the section source id string is sent, so the server side must derive the
            // relations from it.
            bool result = HttpClientHelper.Get<bool, string>(url, sectionSourceID);
            return result;
        }

        public AttachmentVM GetAttachment(AttachmentDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetAttachment/";
            // Returns a single AttachmentVM, which may be null if Get yields nothing.
            AttachmentVM result = HttpClientHelper.Get<AttachmentVM, AttachmentDto>(url, dto);
            return result;
        }

        public bool BatchInsertFileChapter(List<FileChapterRecordVM> lst)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/BatchInsertFileChapter/";
            // Chapter records are sent together in one call, and one bool covers them all.
            bool result = HttpClientHelper.Get<bool, List<FileChapterRecordVM>>(url, lst);
            return result;
        }

        public bool BatchUpdateDto(List<BidFileKeysDto> lst)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/BatchUpdateDto/";
            // The BidFileKeysDto counterpart of BatchUpdateVM, sent to its own route.
            bool result = HttpClientHelper.Get<bool, List<BidFileKeysDto>>(url, lst);
            return result;
        }

        public bool OpenBusinessBid(string bidsectionID)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/OpenBusinessBid/";
            // OpenBusinessBid sends a bare section id string. OpenBusinessBidByStepID further down
            // sends an OpenBusinessBindStepInfoVM instead.
            bool result = HttpClientHelper.Get<bool, string>(url, bidsectionID);
            return result;
        }


        public BidSectionVM GetBidSectionBySourceId(BidFileKeysDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetBidSectionBySourceId/";
            BidSectionVM result = HttpClientHelper.Get<BidSectionVM, BidFileKeysDto>(url, dto);
            return result;
        }

        public BidSectionVM GetBidSectionBySourceIdCopy(BidFileKeysDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetBidSectionBySourceIdCopy/";
            // Same types as GetBidSectionBySourceId just above. The Copy route segment is the only
            // difference.
            BidSectionVM result = HttpClientHelper.Get<BidSectionVM, BidFileKeysDto>(url, dto);
            return result;
        }


        public List<BidFileAnalysisVM> GetBidFileAnalysisBySourceId(BidderDecryptDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetBidFileAnalysisBySourceId/";
            // GetBidFileAnalysisBySourceId and GetBidderDecryptStatus both send a BidderDecryptDto
            // but expect different result types.
            List<BidFileAnalysisVM> result = HttpClientHelper.Get<List<BidFileAnalysisVM>, BidderDecryptDto>(url, dto);
            return result;
        }

        public List<DecryptStatusByBidderDto> GetBidderDecryptStatus(BidderDecryptDto dto)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetBidderDecryptStatus/";
            List<DecryptStatusByBidderDto> result = HttpClientHelper.Get<List<DecryptStatusByBidderDto>, BidderDecryptDto>(url, dto);
            return result;
        }

        public List<BidFileKeysDto> GetDecryptBidFileBySupervision(SupervisionVM supervision)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetDecryptBidFileBySupervision/";
            // The only method that sends a SupervisionVM.
            List<BidFileKeysDto> result = HttpClientHelper.Get<List<BidFileKeysDto>, SupervisionVM>(url, supervision);
            return result;
        }

        public bool BatchDecryptAll(List<BidderAttachmentRelationVM> _lstvm)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/BatchDecryptAll/";
            bool result = HttpClientHelper.Get<bool, List<BidderAttachmentRelationVM>>(url, _lstvm);
            return result;
        }

        public List<PublishBidder> GetBidderDecryptList(List<Guid> sectionSourceIDList)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetBidderDecryptList/";
            // Same payload and result types as PublishRemoteBidderListBySectinID, routed to
            // GetBidderDecryptList.
            List<PublishBidder> result = HttpClientHelper.Get<List<PublishBidder>, List<Guid>>(url, sectionSourceIDList);
            return result;
        }

        public bool SignIn(Guid recordID)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/SignIn/";
            // The Guid goes out as the whole payload. Guid.Empty is not rejected here.
            bool result = HttpClientHelper.Get<bool, Guid>(url, recordID);
            return result;
        }

        public bool UpdateAttachmentRelationSign(Guid guid)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/UpdateAttachmentRelationSign/";
            // Like SignIn, this sends a single Guid, to its own route.
            bool result = HttpClientHelper.Get<bool, Guid>(url, guid);
            return result;
        }

        public bool OpenBusinessBidByStepID(OpenBusinessBindStepInfoVM bidsectionInfo)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/OpenBusinessBidByStepID/";
            // The step information travels inside the view model, since the URL names only the
            // action.
            bool result = HttpClientHelper.Get<bool, OpenBusinessBindStepInfoVM>(url, bidsectionInfo);
            return result;
        }

        public List<TwoStageBindEvalStepVM> GetTwoStageBindEvalStepInfo(string bidsectionid)
        {
            string url = _serviceAddr + @"/api/BidFileKeys/GetTwoStageBindEvalStepInfo/";
            // The section id string is sent unchecked, and the TwoStageBindEvalStepVM list comes
            // back unchanged.
            List<TwoStageBindEvalStepVM> result = HttpClientHelper.Get<List<TwoStageBindEvalStepVM>, string>(url, bidsectionid);
            return result;
        }
    }
}
