using System;
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// BidFileKeys 业务接口（实现：BidFileKeysBLL, BidFileKeysService, ExtBidFileKeysService）
    /// </summary>
    public interface IBidFileKeysBLL
    {
        bool Insert(BidFileKeysVM model);
        bool Delete(string BidFileKeysID);
        bool UpdateVM(BidFileKeysVM model);
        bool BatchUpdateVM(List<BidFileKeysVM> lstvm);
        List<BidFileKeysVM> GetVM(string sectionSourceID);
        List<BidFileKeysDto> GetBidFileKeysDtoByBidID(AttachmentDto dto);
        List<BidFileKeysDto> GetBidFileKeysDto(string bidsetionid);
        BidFileKeysVM GetBidFileKeyByDto(BidFileKeysDto dto);
        bool AddBidderDecryptKey(BidFileKeysVM dto);
        BidFileKeysVM GetDecrytFileKey(BidFileKeysDto dto);
        bool AddTendderDecryptKey(BidFileKeysVM dto);
        List<BidFileKeysVM> GetDecrytFileByBidSectionID(BidFileKeysDto dto);
        bool DeleteBidderAttach(List<AttachmentDto> lstDto);
        bool ImportBidderAttach(BidOpenImportDto dto);
        List< AttachmentVM> GetBidderAttachList(AttachmentDto dto);
        List< AttachmentVM> GetAttachByBidderid(AttachmentDto dto);
        bool DeleteBidderAttachByAttList(List<AttachmentVM> lst);
        bool InsertBidderAttach(BidderAttachDto dto);
        List<PublishBidder> PublishBidderListBySectinID(AttachDto dto);
        List<PublishBidder> PublishRemoteBidderListBySectinID(List<Guid> sectionSourceIDList);
        List<PublishBidder> GetSubmitFileList(AttachDto dto);
        List<PublishBidder> PublishBidderListBySectinSourceIds(AttachDto dto);
        bool ManageRejectBidFile(BidFileRejectDto dto);
        List<AttachmentVM> GetFileListBySectinID(AttachmentDto dto);
        List<AttachmentVM> GetFileListBySectinIDEx(AttachmentDto dto);
        List<MQModel> SyncAttachmentToAliOss(AttachmentDto dto);
        List<OssFileEntity> GetOssFileListByID(AttachmentDto dto);
        List<BidFileKeysDto> GetDecryptBidFileList(AttachmentDto dto);
        BidFileKeysDto GetDecryptBidFileByBidder(AttachmentDto dto);
        bool InsertAttachmentRelation(BidderAttachmentRelationVM model);
        bool InsertAttachmentAndRelation(BidderAttachDto dto);
        bool UpdateAttachmentRelation(BidderAttachmentRelationVM model);
        bool UpdateAttRelationImportState(BidderAttachmentRelationVM model);
        bool InsertBidderAttachment(BidderAttachDto dto);
        bool InsertBidderAttachmentEx(BidderAttachExDto dto);
        bool DeleteBidderAttach(BidderAttachmentRelationVM vm);
        IEnumerable<BidderAttachmentRelationVM> GetBidderFileList(AttachmentDto dto);
        bool RevertBidAttRelationByBidFileKeyID(string BidFileKeyID);
        BidderAttachmentRelationVM GetAttachmentRelationList(AttachmentDto Dto);
        List<BidderAttachmentRelationVM> GetAttachmentRelationLists(AttachmentDto dto);
        bool ImportBidderAttachPDF(BidOpenImportDto dto);
        bool ManagerBatchDecrypt(List<BidderAttachmentRelationVM> _lstvm);
        bool BidderDecrypt(BidderAttachmentRelationVM RelationVM);
        bool UpdateAttachment(AttachmentVM model);
        bool UpdateImportState(BidderAttachmentRelationVM attachmentVM);
        bool BatchUpdateImportState(List<BidderAttachmentRelationVM> lstattachmentVM);
        bool DeleteAttachPDF(BidderAttachmentRelationVM vm);
        List<BidderAttachmentRelationVM> GetAttachmentRelations(string sectionSourceID);
        bool DeleteAttachmentRelation(List<BidderAttachmentRelationVM> list);
        bool InsertAttachmentRelationByID(string sectionSourceID);
        AttachmentVM GetAttachment(AttachmentDto dto);
        bool BatchInsertFileChapter(List<FileChapterRecordVM> lst);
        bool BatchUpdateDto(List<BidFileKeysDto> lst);
        bool OpenBusinessBid(string bidsectionID);
        BidSectionVM GetBidSectionBySourceId(BidFileKeysDto dto);
        List<BidFileAnalysisVM> GetBidFileAnalysisBySourceId(BidderDecryptDto dto);
        List<DecryptStatusByBidderDto> GetBidderDecryptStatus(BidderDecryptDto dto);
        List<BidFileKeysDto> GetDecryptBidFileBySupervision(SupervisionVM supervision);
        bool BatchDecryptAll(List<BidderAttachmentRelationVM> _lstvm);
    }
}
