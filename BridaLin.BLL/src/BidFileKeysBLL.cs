/*
 * Business-layer facade for bid-file keys, bidder attachments and their relation records; nearly
 * every method forwards straight to the one IBidFileKeysDAL held in a readonly field that either
 * constructor sets. Methods taking an AttachmentDto or AttachDto usually unpack only the fields
 * the DAL call needs, and write methods on BidFileKeysVM first turn view models into persistence
 * models with ModelToVMHelpers. BatchUpdateDto copies DTO fields into view models and reuses
 * BatchUpdateVM, so both batch paths end in one DAL batch call. SyncAttachmentToAliOss is the only
 * method that calls beyond the DAL and the mapping helper: when the sync yields messages it reads
 * the decryption-service address from system configuration and asks that service to enqueue the
 * same request. GetBidFileAnalysisBySourceId adds a remark to each row from its shared-MAC count.
 */
using System;
using System.Collections.Generic;
using BridaLin.DAL;
using BridaLin.DB.Common.Utility;
using BridaLin.IBLL;
using BridaLin.IDAL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Linq;
using BridaLin.Log.Utility;
namespace BridaLin.BLL
{
    /// <summary>
    /// Declared internal, so code outside this assembly reaches it only through IBidFileKeysBLL.
    /// </summary>
    internal class BidFileKeysBLL : IBidFileKeysBLL
    {
        /// <summary>
        /// Every public method delegates to this DAL; it is assigned once in a constructor and
        /// never replaced afterwards.
        /// </summary>
        private readonly IBidFileKeysDAL dal;
        /// <summary>
        /// Accepts an injected DAL, so callers or tests can supply any IBidFileKeysDAL
        /// implementation.
        /// </summary>
        public BidFileKeysBLL(IBidFileKeysDAL _dal)
        {
            dal = _dal;
        }
        /// <summary>
        /// The parameterless form binds the concrete BidFileKeysDAL directly, for callers that
        /// build the BLL with new.
        /// </summary>
        public BidFileKeysBLL()
        {

            dal = new BidFileKeysDAL();
        }

        #region 投标文件密钥接口

        /// <summary>
        /// 添加针对一个标段对应的投标文件密钥
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public bool Insert(BidFileKeysVM viewModel)
        {
            // The DAL works on BidFileKeysModel, so the view model is converted first; the DAL's
            // success flag is returned as-is.
            BidFileKeysModel model = ModelToVMHelpers.ToModel<BidFileKeysVM, BidFileKeysModel>(viewModel);
            return dal.Insert(model);
        }

        /// <summary>
        /// 根据主键投标文件密钥ID删除该密钥
        /// </summary>
        /// <param name="BidFileKeysID"></param>
        /// <returns></returns>
        public bool Delete(string BidFileKeysID)
        {
            // The key is removed by the primary-key string exactly as given; no lookup or check
            // happens in this layer.
            return dal.Delete(BidFileKeysID);
        }

        /// <summary>
        /// 根据实体类更新一个密钥
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public bool UpdateVM(BidFileKeysVM viewModel)
        {
            // Same view-model-to-model conversion as Insert, followed by a single-row update.
            BidFileKeysModel model = ModelToVMHelpers.ToModel<BidFileKeysVM, BidFileKeysModel>(viewModel);
            return dal.UpdateVM(model);
        }

        /// <summary>
        /// Converts each view model in list order and sends the whole list to the DAL in one call;
        /// an empty list still reaches the DAL as an empty list, and a null list throws
        /// NullReferenceException in the foreach before the DAL is touched.
        /// </summary>
        public bool BatchUpdateVM(List<BidFileKeysVM> lstvm)
        {
            List<BidFileKeysModel> lstmodel = new List<BidFileKeysModel>();
            foreach (BidFileKeysVM model in lstvm)
            {
                BidFileKeysModel bidModel = ModelToVMHelpers.ToModel<BidFileKeysVM, BidFileKeysModel>(model);
                lstmodel.Add(bidModel);
            }
            return dal.BatchUpdateVM(lstmodel);
        }
        /// <summary>
        /// 获取一个标段相关的密钥列表
        /// </summary>
        /// <param name="sectionSourceID"></param>
        /// <returns></returns>
        public List<BidFileKeysVM> GetVM(string sectionSourceID)
        {
            // Reads return the DAL's view models directly; no model conversion happens on this
            // path.
            return dal.GetVM(sectionSourceID);
        }


        /// <summary>
        /// 根据条件获取密钥相关文件信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<BidFileKeysDto> GetBidFileKeysDtoByBidID(AttachmentDto dto)
        {
            // Only SectionSourceID and FileType are taken from the dto, with FileType turned into
            // its string form for the DAL.
            return dal.GetBidFileKeysDtoByBidID(dto.SectionSourceID, dto.FileType.ToString());
        }
        /// <summary>
        /// 根据标段ID获取解密信息集合
        /// </summary>
        /// <param name="bidsetionid"></param>
        /// <returns></returns>
        public List<BidFileKeysDto> GetBidFileKeysDto(string bidsetionid)
        {
            // The section ID string is forwarded unchanged and the DAL's list is returned as it
            // comes.
            return dal.GetBidFileKeysDto(bidsetionid);
        }
        /// <summary>
        /// 根据DTO获取实体类BidFileKeysViewModel
        /// 
        /// 用于投标人客户端解密
        /// </summary>
        /// <param name="dto"></param> 
        /// <returns></returns>
        public BidFileKeysVM GetBidFileKeyByDto(BidFileKeysDto dto)
        {
            // The whole dto is passed through unchanged, and the single view model the DAL returns
            // is handed back.
            return dal.GetBidFileKeyByDto(dto);
        }
        /// <summary>
        /// 添加投标人解密密钥
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool AddBidderDecryptKey(BidFileKeysVM dto)
        {
            // Unlike Insert, this view model goes to the DAL without conversion to
            // BidFileKeysModel.
            return dal.AddBidderDecryptKey(dto);
        }

        /// <summary>
        /// 获取开标密钥实体VM
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidFileKeysVM GetDecrytFileKey(BidFileKeysDto dto)
        {

            // The dto is forwarded whole; the result comes straight from the DAL.
            return dal.GetDecrytFileKey(dto);
        }
        /// <summary>
        /// 插入开标密钥
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool AddTendderDecryptKey(BidFileKeysVM dto)
        {
            // Also passes the view model unconverted, as AddBidderDecryptKey does.
            return dal.AddTendderDecryptKey(dto);
        }

        /// <summary>
        /// 根据标段ID获取解密信息实体类BidFileKeysVM
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<BidFileKeysVM> GetDecrytFileByBidSectionID(BidFileKeysDto dto)
        {
            // Takes the same DTO type as GetDecrytFileKey but returns a list rather than one view
            // model.
            return dal.GetDecrytFileByBidSectionID(dto);

        }
        /// <summary>
        /// 投标人删除标书
        /// </summary>
        /// <param name="lstDto"></param>
        /// <returns></returns>
        public bool DeleteBidderAttach(List<AttachmentDto> lstDto)
        {
            // Overload taking a list of attachment DTOs; the single relation-view-model form
            // appears further down.
            return dal.DeleteBidderAttach(lstDto);
        }
        /// <summary>
        /// 投标人修改投标文件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool ImportBidderAttach(BidOpenImportDto dto)
        {
            // The import dto is forwarded whole, and the DAL's success flag is the result.
            return dal.ImportBidderAttach(dto);
        }
        /// <summary>
        /// 获取投标人指定文件类型的附件列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<AttachmentVM> GetBidderAttachList(AttachmentDto dto)
        {
            // Forwards SectionSourceID, BidderID and FileType as separate arguments; FileType goes
            // in as its own type, not as a string as in GetBidFileKeysDtoByBidID.
            return dal.GetBidderAttachList(dto.SectionSourceID,dto.BidderID,dto.FileType);
        }

        /// <summary>
        /// 获取标段下投标人Mac地址集
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<AttachmentVM> GetAttachByBidderid(AttachmentDto dto)
        {
            // Takes the same three dto fields as GetBidderAttachList but calls a different DAL
            // query.
            return dal.GetAttachByBidderid(dto.SectionSourceID, dto.BidderID,dto.FileType);
        }
        /// <summary>
        /// 直接删除文件
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool DeleteBidderAttachByAttList(List<AttachmentVM> lst)
        {
            return dal.DeleteBidderAttachByAttList(lst, null);
        }
        /// <summary>
        /// 投标人上传投标文件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertBidderAttach(BidderAttachDto dto)
        {
            // The upload dto is passed whole; compare InsertBidderAttachment, which also records
            // the attachment relation.
            return dal.InsertBidderAttach(dto);
        }
        /// <summary>
        /// 获取投标人列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<PublishBidder> PublishBidderListBySectinID(AttachDto dto)
        {
            // Only SectionSourceID, AttFileType and AuditType from the dto narrow the bidder list.
            return dal.PublishBidderListBySectinID(dto.SectionSourceID, dto.AttFileType, dto.AuditType);
        }

        public List<PublishBidder> PublishRemoteBidderListBySectinID(List<Guid> sectionSourceIDList)
        {            
            // The list of section source IDs is forwarded unchanged, so one call can cover several
            // sections.
            return dal.PublishRemoteBidderListBySectinID(sectionSourceIDList);
        }
       /// <summary>
        /// 标段投标人提交文件状态
       /// </summary>
       /// <param name="dto"></param>
       /// <returns></returns>
        public List<PublishBidder> GetSubmitFileList(AttachDto dto)
        {
            // Here the whole AttachDto goes to the DAL rather than selected fields.
            return dal.GetSubmitFileList(dto);
        }
        /// <summary>
        /// 获取标段的投标人列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<PublishBidder> PublishBidderListBySectinSourceIds(AttachDto dto)
        {
            // Same three dto fields as PublishBidderListBySectinID, sent to a separate DAL query.
            return dal.PublishBidderListBySectinSourceIds(dto.SectionSourceID, dto.AttFileType, dto.AuditType);
        }
        /// <summary>
        /// 批量拒绝接收投标人文件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool ManageRejectBidFile(BidFileRejectDto dto)
        {
            // The reject dto is forwarded whole, so a single call can cover several files.
            return dal.ManageRejectBidFile(dto);
        }

        /// <summary>
        /// 根据标段ID获取文件集合 的到附件列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>List(AttachmentVM)</returns>
        public List<AttachmentVM> GetFileListBySectinID(AttachmentDto dto)
        {
            // Whole-dto pass-through; GetFileListBySectinIDEx below is the variant for the remote
            // first download.
            return dal.GetFileListBySectinID(dto);

        }
        /// <summary>
        /// 根据标段ID获取文件集合 的到附件列表(远程招标-标书第一次下载调用)
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>List(AttachmentVM)</returns>
        public List<AttachmentVM> GetFileListBySectinIDEx(AttachmentDto dto)
        {
            return dal.GetFileListBySectinIDEx(dto);

        }
        /// <summary>
        /// 同步附件到阿里OSS后同时调用解密服务对ZBZJBDGS0020，ZBZJBDGS0030进行监测，如果是服务则进行解密
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<MQModel> SyncAttachmentToAliOss(AttachmentDto dto)
        {
            //对ZBZJBDGS0020,ZBZJBDGS0030类型的进行解密
            List<MQModel> modelList = dal.SyncAttachmentToAliOss(dto);

            //通知解密端进行解密
            if (modelList.Any())
            {
                // The configuration BLL is created here rather than injected, and only when the
                // DAL returned at least one message to announce.
                BLL.SystemConfigBLL sysConfig = new BLL.SystemConfigBLL();
                // Looks up the system configuration entry for the decryption-service address by
                // its name; its Parameter holds the base URL.
                SystemConfigVM systemConfig = sysConfig.GetVMByName("解密服务地址");
                string decryptServerUrl= systemConfig.Parameter;
                // The path is joined with plain concatenation, so a base URL ending in a slash
                // yields a double slash before api.
                string url = decryptServerUrl + "/api/file/enqueue/";
                // Sends the same dto to the service with a 60 second timeout. A refused enqueue
                // throws instead of returning the message list.
                bool result = HttpClientHelper.Get<bool, AttachmentDto>(url, dto, 60);
                if (!result)
                {
                    throw new Exception("Decryption service did not accept the enqueue request.");
                }
            }
            // Reached with the DAL's list unchanged either when it was empty, so no request was
            // sent, or when the service accepted the enqueue.
            return modelList;
        }

        /// <summary>
        /// 根据ID返回OSS文件信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<OssFileEntity> GetOssFileListByID(AttachmentDto dto)
        {
            // The dto is forwarded whole and the OSS file entries come back from the DAL
            // unchanged.
            return dal.GetOssFileListByID(dto);
        }
        #region 保证金开标
        /// <summary>
        /// 根据解密条件获取待解密列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>List(BidFileKeysDto)</returns>
        public List<BidFileKeysDto> GetDecryptBidFileList(AttachmentDto dto)
        {
            // Passes SectionSourceID, FileType as a string, FileTitle and AuditType to filter the
            // list of files waiting for decryption.
            return dal.GetDecryptBidFileList(dto.SectionSourceID, dto.FileType.ToString(), dto.FileTitle, dto.AuditType);
        }

        /// <summary>
        /// 根据解密条件获取投标人的待解密列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>BidFileKeysDto</returns>
        public BidFileKeysDto GetDecryptBidFileByBidder(AttachmentDto dto)
        {
            // Same filter shape as GetDecryptBidFileList except that BidderID replaces AuditType,
            // and the DAL returns a single DTO rather than a list.
            return dal.GetDecryptBidFileByBidder(dto.SectionSourceID, dto.FileType.ToString(), dto.FileTitle, dto.BidderID);
        }

        #endregion 保证金开标

        #region 附件关系表离线保存

        public bool InsertAttachmentRelation(BidderAttachmentRelationVM model)
        {
            return dal.InsertAttachmentRelation(model);
        }

        /// <summary>
        /// 新增附件和附件关系接口
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertAttachmentAndRelation(BidderAttachDto dto)
        {
            // Unlike InsertAttachmentRelation, this takes the upload dto so the attachment and its
            // relation are written by one DAL call.
            return dal.InsertAttachmentAndRelation(dto);
        }

        /// <summary>
        /// 更新附件关系（附件ID、附件MD5、文件名）
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateAttachmentRelation(BidderAttachmentRelationVM model)
        {
            // Updates an existing relation; UpdateAttRelationImportState below works on the same
            // view model type with a separate DAL call.
            return dal.UpdateAttachmentRelation(model);
        }
        public bool UpdateAttRelationImportState(BidderAttachmentRelationVM model)
        {
            return dal.UpdateAttRelationImportState(model);
        }
        #endregion

        #region 附件及附件相关接口

        /// <summary>
        /// 投标人上传投标文件，以及入库附件关系
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertBidderAttachment(BidderAttachDto dto)
        {
            // The dto goes whole to one DAL call that both stores the upload and records the
            // relation; InsertBidderAttachmentEx takes the extended dto type instead.
            return dal.InsertBidderAttachment(dto);
        }

        public bool InsertBidderAttachmentEx(BidderAttachExDto dto)
        {
            return dal.InsertBidderAttachmentEx(dto);
        }

        /// <summary>
        /// 投标人文件删除，
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool DeleteBidderAttach(BidderAttachmentRelationVM vm)
        {
            // Overload of the list-based DeleteBidderAttach; this form takes a single relation
            // view model and calls the DAL's matching overload.
            return dal.DeleteBidderAttach(vm);
        }

        /// <summary>
        ///  获取投标人指定文件类型的附件列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public IEnumerable<BidderAttachmentRelationVM> GetBidderFileList(AttachmentDto dto)
        {
            // Returns IEnumerable rather than List, and forwards SectionSourceID, BidderID and
            // FileType as separate arguments.
            return dal.GetBidderFileList(dto.SectionSourceID, dto.BidderID, dto.FileType);
        }

        /// <summary>
        /// 根据密钥ID撤销标书关系
        /// </summary>
        /// <param name="BidFileKeyID"></param>
        /// <returns></returns>
        public bool RevertBidAttRelationByBidFileKeyID(string BidFileKeyID)
        {
            // The key ID string is forwarded unchanged to the DAL.
            return dal.RevertBidAttRelationByBidFileKeyID(BidFileKeyID);
        }

        /// <summary>
        /// 获取附件对应的附件
        /// </summary>
        /// <param name="Dto"></param>
        /// <returns></returns>
        public BidderAttachmentRelationVM GetAttachmentRelationList(AttachmentDto Dto)
        {
            // Returns one relation record, while GetAttachmentRelationLists below returns a list
            // for the same dto type.
            return dal.GetAttachmentRelationList(Dto);
        }
        /// <summary>
        /// 获取投标文件三方报审附件对应的附件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<BidderAttachmentRelationVM> GetAttachmentRelationLists(AttachmentDto dto)
        {
            return dal.GetAttachmentRelationLists(dto);
        }
        /// <summary>
        /// 导入PDF文件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool ImportBidderAttachPDF(BidOpenImportDto dto)
        {
            return dal.ImportBidderAttachPDF(dto);
        }
        /// <summary>
        /// 批量连续编写硬盘附件到数据库
        /// </summary>
        /// <param name="_lstvm">投标文件的MODEL列表</param>
        /// <returns></returns>
        public bool ManagerBatchDecrypt(List<BidderAttachmentRelationVM> _lstvm)
        {
            // The whole list goes to the DAL in one call; BatchDecryptAll at the end takes the
            // same list type through a different DAL method.
            return dal.ManagerBatchDecrypt(_lstvm);
        }
        /// <summary>
        /// 投标人自己解密
        /// </summary>
        /// <param name="RelationVM"></param>
        /// <returns></returns>
        public bool BidderDecrypt(BidderAttachmentRelationVM RelationVM)
        {
            // Single-record counterpart of the batch decrypt, forwarding one relation view model.
            return dal.BidderDecrypt(RelationVM);
        }
        /// <summary>
        /// 修改附件表信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateAttachment(AttachmentVM model)
        {
            return dal.UpdateAttachment(model);
        }
        /// <summary>
        /// Single-record form; BatchUpdateImportState below sends a list in one DAL call.
        /// </summary>
        public bool UpdateImportState(BidderAttachmentRelationVM attachmentVM)
        {
            return dal.UpdateImportState(attachmentVM);
        }
        public bool BatchUpdateImportState(List<BidderAttachmentRelationVM> lstattachmentVM)
        {
            return dal.BatchUpdateImportState(lstattachmentVM);
        }
        /// <summary>
        /// 投标人删除PDF标书
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool DeleteAttachPDF(BidderAttachmentRelationVM vm)
        {
            return dal.DeleteAttachPDF(vm);
        }
        /// <summary>
        /// 获取附件关系
        /// </summary>
        /// <param name="sectionSourceID"></param>
        /// <returns></returns>
        public List<BidderAttachmentRelationVM> GetAttachmentRelations(String sectionSourceID)
        {

            // Takes the section source ID as a plain string and returns the DAL's list unchanged.
            return dal.GetAttachmentRelations(sectionSourceID);
        }

        /// <summary>
        /// 重组附件关系
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool DeleteAttachmentRelation(List<BidderAttachmentRelationVM> list)
        {
            // The relation list is forwarded whole to the DAL.
            return dal.DeleteAttachmentRelation(list);
        }
        /// <summary>
        /// 根据附件表里面的ID重组附件关系
        /// </summary>
        /// <param name="sectionSourceID"></param>
        /// <returns></returns>
        public bool InsertAttachmentRelationByID(String sectionSourceID)
        {
            // Works from the section source ID alone; the DAL reads the attachment table for the
            // IDs.
            return dal.InsertAttachmentRelationByID(sectionSourceID);
        }
        /// <summary>
        /// 根据附件ID获取附件VM类
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public AttachmentVM GetAttachment(AttachmentDto dto)
        {
            return dal.GetAttachment(dto);
        }

        /// <summary>
        /// 批量插入标书分章节录入信息
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool BatchInsertFileChapter(List<FileChapterRecordVM> lst)
        {
            // The chapter records go to the DAL as one batch.
            return dal.BatchInsertFileChapter(lst);
        }

        /// <summary>
        /// Maps each BidFileKeysDto into a new BidFileKeysVM by hand, then saves the batch through
        /// BatchUpdateVM so it ends as one DAL update of models. Any view-model property not
        /// assigned below keeps its default value in that update.
        /// </summary>
        public bool BatchUpdateDto(List<BidFileKeysDto> lst)
        {
            List<BidFileKeysVM> lstvm = new List<BidFileKeysVM>();
            foreach (var entity in lst)
            {
                BidFileKeysVM model = new BidFileKeysVM();
                model.BidderDecryptKey = entity.BidderDecryptKey;
                model.BidderEncrypKey = entity.BidderEncrypKey;
                model.BidderID = entity.BidderID;
                // The field names differ between the two types: BidderDecryptTime lands in
                // DecryptTime, and IsBidderDecrypt further down lands in IsDecrypt.
                model.DecryptTime = entity.BidderDecryptTime;
                model.ManagerDecryptTime = entity.ManagerDecryptTime;
                model.DecrypIP = entity.DecrypIP;
                model.ID = entity.ID;
                model.IsDecrypt = entity.IsBidderDecrypt;
                model.IsManagerDecrypt = entity.IsManagerDecrypt;
                model.Memo = entity.Memo;
                model.SectionSourceID = entity.SectionSourceID;
                model.TenderDecryptKey = entity.TenderDecryptKey;
                model.TenderEncrypKey = entity.TenderEncrypKey;
                model.UploadTime = entity.UploadTime;

                lstvm.Add(model);
            }
            // Reusing BatchUpdateVM adds its view-model-to-model conversion; an empty input list
            // produces an empty batch.
            return BatchUpdateVM(lstvm);
        }
        #endregion 附件及附件相关接口

        /// <summary>
        /// 标段解密状态变成已解密，导入文件才会生效
        /// </summary>
        /// <param name="bidsectionID"></param>
        /// <returns></returns>
        public bool OpenBusinessBid(string bidsectionID)
        {
            // The section ID string is forwarded unchanged.
            return dal.OpenBusinessBid(bidsectionID);
        }

        /// <summary>
        /// 根据标段SourceID和及标段相关信息扩展主键id的来获取一个标段实体
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidSectionVM GetBidSectionBySourceId(BidFileKeysDto dto)
        {
            // The whole key dto is passed to the DAL to locate the section.
            return dal.GetBidSectionBySourceId(dto);
        }
        /// <summary>
        /// 获取标段文件分析
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<BidFileAnalysisVM> GetBidFileAnalysisBySourceId(BidderDecryptDto dto)
        {
            // Only SectionSourceID and AttFileType from the dto choose the rows.
            List<BidFileAnalysisVM> models = dal.GetBidFileAnalysisBySourceId(dto.SectionSourceID, dto.AttFileType);
            foreach (var item in models)
            {
                // For example, SimilarNum 3 sets Remark_Error to the warning text with 3 inserted
                // as the number of bidders that share the same MAC.
                if (item.SimilarNum > 0)
                {
                    item.Remark_Error = string.Format("异常：与其中{0}家投标人存在相同的MAC", item.SimilarNum);
                }
                else
                {
                    // Zero or a negative count takes this branch; only Remark is set here, and
                    // Remark_Error keeps whatever the DAL returned, just as Remark does in the
                    // other branch.
                    item.Remark = "正常";
                }
            }

            // The list object from the DAL is returned with its remarks filled in place.
            return models;

        }
        /// <summary>
        /// 获取投标人在标段中的文件解密情况
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<DecryptStatusByBidderDto> GetBidderDecryptStatus(BidderDecryptDto dto)
        {
            // The dto is forwarded whole and the per-bidder decryption status list is returned as
            // it comes.
            return dal.GetBidderDecryptStatus(dto);
        }
        /// <summary>
        /// 用于监管端根据监管角色获取指定标段的待解密文件
        /// </summary>
        /// <param name="supervision"></param>
        /// <returns></returns>
        public List<BidFileKeysDto> GetDecryptBidFileBySupervision(SupervisionVM supervision)
        {
            // The supervision view model is passed whole to the DAL, which returns the files
            // waiting for decryption.
            return dal.GetDecryptBidFileBySupervision(supervision);
        }
        /// <summary>
        /// 用于监管端一键解密
        /// </summary>
        /// <param name="_lstvm"></param>
        /// <returns></returns>
        public bool BatchDecryptAll(List<BidderAttachmentRelationVM> _lstvm)
        {
            // Forwards the whole list in one DAL call.
            return dal.BatchDecryptAll(_lstvm);
        }
        #endregion

        
    }
}
