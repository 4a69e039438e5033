using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:IBidFileKeysDAL
    /// </summary>
    public interface IBidFileKeysDAL
    {
        bool Insert(Model.BidFileKeysModel model);
        bool Delete(string BidFileKeysID);
        bool UpdateVM(Model.BidFileKeysModel model);
        bool BatchUpdateVM(List<BidFileKeysModel> _lstvm);
        List<BidFileKeysVM> GetVM(string sectionSourceID);
        List<BidFileKeysDto> GetBidFileKeysDtoByBidID(string sectionSourceID, string FileType);
        List<BidFileKeysDto> GetBidFileKeysDto(string bidsetionid);
        BidFileKeysVM GetBidFileKeyByDto(BidFileKeysDto dto);
        bool AddBidderDecryptKey(BidFileKeysVM dto);
        bool AddTendderDecryptKey(BidFileKeysVM dto);
        BidFileKeysVM GetDecrytFileKey(BidFileKeysDto dto);
        List<BidFileKeysVM> GetDecrytFileByBidSectionID(BidFileKeysDto dto);
        bool DeleteBidderAttach(List<AttachmentDto> lstDto);
        bool ImportBidderAttach(BidOpenImportDto dto);
        List<AttachmentVM> GetBidderAttachList(string sectionsourceID, string bidderid, int AttFileType);
        List<AttachmentVM> GetAttachByBidderid(string sectionsourceID, string bidderid, int AttFileType);
        bool DeleteBidderAttachByAttList(List<AttachmentVM> lst, IDbConnection conn = null);
        bool InsertBidderAttach(BidderAttachDto dto);
        List<PublishBidder> PublishBidderListBySectinID(string sectionsourceid, int attfileType, int auditType);
        bool ManageRejectBidFile(BidFileRejectDto dto);
        List<AttachmentVM> GetFileListBySectinID(AttachmentDto dto);
        List<BidFileKeysDto> GetDecryptBidFileList(string sectionSourceID, string FileType, string fileTitle, int auditType);
        BidFileKeysDto GetDecryptBidFileByBidder(string sectionSourceID, string FileType, string fileTitle, string bidderid);
        bool InsertAttachmentRelation(BidderAttachmentRelationVM model);
        bool InsertAttachmentAndRelation(BidderAttachDto dto);
        bool UpdateAttachmentRelation(BidderAttachmentRelationVM model);
        bool UpdateAttRelationImportState(BidderAttachmentRelationVM model);
        bool InsertBidderAttachment(BidderAttachDto dto);
        bool InsertBidderAttachmentEx(BidderAttachExDto dto);
        bool DeleteBidderAttach(BidderAttachmentRelationVM vm);
        IEnumerable<BidderAttachmentRelationVM> GetBidderFileList(string sectionsourceID, string bidderid, int AttFileType);
        bool RevertBidAttRelationByBidFileKeyID(string BidFileKeyID);
        BidderAttachmentRelationVM GetAttachmentRelationList(AttachmentDto Dto);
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
        bool OpenBusinessBid(string bidsectionID);
        BidSectionVM GetBidSectionBySourceId(BidFileKeysDto dto);
        List<BidFileAnalysisVM> GetBidFileAnalysisBySourceId(string sectionSourceID);
        bool BatchDecryptAll(List<BidderAttachmentRelationVM> list);
        List<BidderAttachmentRelationVM> GetAttachmentRelationLists(AttachmentDto model);
        List<BidFileAnalysisVM> GetBidFileAnalysisBySourceId(string sectionSourceID, int attFileType);
        List<DecryptStatusByBidderDto> GetBidderDecryptStatus(BidderDecryptDto model);
        List<BidFileKeysDto> GetDecryptBidFileBySupervision(SupervisionVM model);
        List<AttachmentVM> GetFileListBySectinIDEx(AttachmentDto model);
        List<OssFileEntity> GetOssFileListByID(AttachmentDto model);
        List<PublishBidder> GetSubmitFileList(AttachDto model);
        List<PublishBidder> PublishBidderListBySectinSourceIds(string sectionSourceID, int attFileType, int auditType);
        List<PublishBidder> PublishRemoteBidderListBySectinID(List<Guid> sectionSourceID);
        List<MQModel> SyncAttachmentToAliOss(AttachmentDto model);
    }
}
