/*
 * Implements IBidFileKeysBLL as a client-side proxy that forwards each call to a remote web API
 * instead of doing the work locally. Almost every method builds a URL from the shared _serviceAddr
 * base, which comes from ServiceConfig.ToolAzureAddr, plus a fixed BidFileKeys route. It then
 * passes its single argument to HttpClientHelper.Get and returns the typed result unchanged. The
 * decryption methods DecryptFile, DecryptFileByDto and DecryptBidFiles work differently: they
 * repack key records into FileDto objects and send them to a separate decryption service. That
 * service's base address is read from the system configuration on every call. No state is kept
 * besides the base address, so the methods can be called in any order.
 */
using System;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using System.Collections.Generic;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;
using BridaLin.Model;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// 投标人解密私钥
    /// </summary>
    public class BidFileKeysService : IBidFileKeysBLL
    {
        /// <summary>
        /// 服务器地址
        /// </summary>
        readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="model">视图模型</param>
        /// <returns>true or false</returns>
        public bool Insert(BidFileKeysVM model)
        {
            // The route is the base address plus controller and action segments with a trailing
            // slash; the whole view model is the payload, and the bool the remote insert returns
            // is handed back as is.
            var url = _serviceAddr + "/api/BidFileKeys/Insert/";
            // The first type argument is the type the response is read as and the second is the
            // payload type, so this call returns a bool and sends a BidFileKeysVM; every other
            // method follows the same pattern.
            var ret = HttpClientHelper.Get<bool, BidFileKeysVM>(url, model);
            return ret;
        }
        /// <summary>
        /// 删除（逻辑删除）
        /// </summary>
        /// <param name="BidFileKeysID"></param>
        /// <returns></returns>
        public bool Delete(string BidFileKeysID)
        {
            // Sends only the key record's ID as a bare string, with no format or null check on
            // this side.
            var url = _serviceAddr + "/api/BidFileKeys/Delete/";
            var ret = HttpClientHelper.Get<bool, string>(url, BidFileKeysID);
            return ret;
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="model">视图模型</param>
        /// <returns>true or false</returns>
        public bool UpdateVM(BidFileKeysVM model)
        {
            var url = _serviceAddr + "/api/BidFileKeys/UpdateVM/";
            // Insert and UpdateVM send the same BidFileKeysVM type and differ only in route, so
            // calling the wrong one compiles without complaint.
            var ret = HttpClientHelper.Get<bool, BidFileKeysVM>(url, model);
            return ret;
        }
        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="lstvm">视图模型</param>
        /// <returns>true or false</returns>
        public bool BatchUpdateVM(List<BidFileKeysVM> lstvm)
        {
            var url = _serviceAddr + "/api/BidFileKeys/BatchUpdateVM/";
            // The whole list goes in one request and yields a single bool; a null or empty list is
            // passed through unchecked, unlike DecryptBidFiles, which tests for both.
            var ret = HttpClientHelper.Get<bool, List<BidFileKeysVM>>(url, lstvm);
            return ret;
        }
        /// <summary>
        /// 通过标段ID获取实体
        /// </summary>
        /// <param name="sectionSourceID">标段ID</param>
        /// <returns>实体列表</returns>
        public List<BidFileKeysVM> GetVM(string sectionSourceID)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetVM/";
            // The section ID travels as a plain string, in contrast to
            // GetDecrytFileByBidSectionID, which carries the section inside a BidFileKeysDto.
            var ret = HttpClientHelper.Get<List<BidFileKeysVM>, string>(url, sectionSourceID);
            return ret;
        }

        #region 文件解密
        /// <summary>
        /// 根据招标包ID获取可解密文件集合
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<BidFileKeysDto> GetBidFileKeysDtoByBidID(AttachmentDto dto)
        {
            // Although the summary speaks of a bid package ID, the payload is a whole
            // AttachmentDto, so the caller must fill whichever of its fields the remote side
            // filters on.
            var url = _serviceAddr + "/api/BidFileKeys/GetBidFileKeysDtoByBidID/";
            var ret = HttpClientHelper.Get<List<BidFileKeysDto>, AttachmentDto>(url, dto);
            return ret;
        }
        /// <summary>
        /// 解密方法
        /// </summary>
        /// <param name="bidsetionid"></param>
        /// <returns></returns>
        public List<BidFileKeysDto> GetBidFileKeysDto(string bidsetionid)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetBidFileKeysDto/";
            // Despite its summary, nothing is decrypted here; it only fetches the BidFileKeysDto
            // list for the given section ID, and each item has the shape DecryptFileByDto accepts.
            var ret = HttpClientHelper.Get<List<BidFileKeysDto>, string>(url, bidsetionid);
            return ret;
        }
        /// <summary>
        /// 根据BidFileKeys获取BidFileKeysVM
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidFileKeysVM GetBidFileKeyByDto(BidFileKeysDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/getbidfilekeybydto/";
            // GetBidFileKeyByDto and GetDecrytFileKey send the same BidFileKeysDto and read back
            // the same BidFileKeysVM type; only their routes differ.
            var ret = HttpClientHelper.Get<BidFileKeysVM, BidFileKeysDto>(url, dto);
            return ret;
        }
        /// <summary>
        /// 投标人解密
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool AddBidderDecryptKey(BidFileKeysVM dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/addbidderdecryptkey/";
            // The bidder key and the tenderer key are stored through separate routes that take the
            // same view model type; DecryptFile later forwards both BidderDecryptKey and
            // TenderDecryptKey to the decryption service.
            var ret = HttpClientHelper.Get<bool, BidFileKeysVM>(url, dto);
            return ret;
        }
        /// <summary>
        /// 根据文件头部信息获取实体，包含项目编号
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidFileKeysVM GetDecrytFileKey(BidFileKeysDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/getdecrytfilekey/";
            var ret = HttpClientHelper.Get<BidFileKeysVM, BidFileKeysDto>(url, dto);
            return ret;
        }
        /// <summary>
        /// 招标人解密
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool AddTendderDecryptKey(BidFileKeysVM dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/addtendderdecryptkey/";
            // Mirror of AddBidderDecryptKey for the tenderer side; because the payload type is
            // identical, only the route tells which key is being recorded.
            var ret = HttpClientHelper.Get<bool, BidFileKeysVM>(url, dto);
            return ret;
        }
        /// <summary>
        /// 根据招标包编号获取列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<BidFileKeysVM> GetDecrytFileByBidSectionID(BidFileKeysDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/getdecrytfilebybidsectionid/";
            // Returns every record for the section given inside the DTO, whereas GetVM takes the
            // section ID as a string.
            var ret = HttpClientHelper.Get<List<BidFileKeysVM>, BidFileKeysDto>(url, dto);
            return ret;
        }
        /// <summary>
        /// 解密服务
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public ReturnDto DecryptFile(BidFileKeysVM vm)
        {
            // Starting from a new ReturnDto means a null vm skips the remote call and still
            // returns a non-null object, without going through the fallback below.
            ReturnDto ret = new ReturnDto ();
            if(vm != null)
            {
                // Field names do not line up one to one: the project ID becomes the FileDto
                // directory (FilePath), and the view model's FilePath becomes FileName. For
                // example, a vm with TendProjectID P1 and FilePath a.enc yields FilePath P1 and
                // FileName a.enc. AttRealID feeds AttRelaID and ID feeds BidFileID.
                FileDto dto = new FileDto
                {
                    BidderDecryptKey = vm.BidderDecryptKey,
                    FilePath = vm.TendProjectID,
                    FileName = vm.FilePath,
                    TenderDecryptKey = vm.TenderDecryptKey,
                    BidderId = vm.BidderID,
                    BidderName =  vm.BidderName,
                    BidSectionId = vm.SectionSourceID,
                    AttRelaID = vm.AttRealID,
                    IsPretrial = vm.IsPretrial,
                    IsTwoStage = vm.IsTwoStage,
                    StageType = vm.StageType,
                    AttachID = vm.AttachID,
                    BidFileID = vm.ID
                };
                // The decryption host is not _serviceAddr but a value looked up by its config
                // entry name through SystemConfigService on every call.
                SystemConfigService service = new SystemConfigService();
                SystemConfigVM sys = service.GetVMByName("解密服务地址");
                var baseUrl = sys.Parameter; //服务地址在配置表里已有
                // The route is appended to the stored base exactly as it is, so a trailing slash
                // in the configured value would produce a double slash in the URL.
                var url = baseUrl + "/api/file/decryptionEx/";
                // This is the only call in the class that passes a third argument, 60, to
                // HttpClientHelper.Get; the batch call in DecryptBidFiles omits it.
                ret = HttpClientHelper.Get<ReturnDto, FileDto>(url, dto, 60);
            }
            // Only a null reply from the service is replaced here, giving Result false and an
            // empty Message, so callers can read Result without a null check.
            if (ret == null)
            {
                ret = new ReturnDto
                {
                    Result = false,
                    Message = ""
                };
            }
            return ret;
        }
        /// <summary>
        /// 解密服务
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="ProjectSourceID"></param>
        /// <returns></returns>
        public ReturnDto DecryptFileByDto(BidFileKeysDto dto, string ProjectSourceID)
        {
            // Builds a view model only so that DecryptFile can be reused. ProjectSourceID goes
            // into TendProjectID, which DecryptFile sends as the directory: dto.FilePath X with
            // ProjectSourceID P1 ends up as directory P1 and file name X. A null dto throws
            // NullReferenceException on the next line, unlike DecryptFile, which tolerates null.
            BidFileKeysVM vm = new BidFileKeysVM();
            vm.BidderDecryptKey = dto.BidderDecryptKey;
            vm.SectionSourceID = dto.SectionSourceID;
            vm.FilePath = dto.FilePath;
            vm.TenderDecryptKey = dto.TenderDecryptKey;
            vm.BidderID = dto.BidderID;
            vm.BidderName = dto.BidderName;
            vm.TendProjectID = ProjectSourceID;
            vm.AttachID = dto.AttachID;
            vm.AttRealID = dto.AttRelaID;
            vm.IsTwoStage = dto.IsTwoStage;
            vm.StageType = dto.StageType;
            vm.IsPretrial = dto.IsPretrial;
            vm.RelationID = dto.RelationID;
            vm.ID = dto.ID;
            vm.StageNum = dto.StageNum;
            // The result, including the fallback for a null service reply, comes straight from
            // DecryptFile.
            return DecryptFile(vm);
        }
        /// <summary>
        /// 批量解密
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public ReturnDto DecryptBidFiles(List<BidFileKeysVM> lst)
        {
            // As in DecryptFile, a null or empty list leaves this default ReturnDto in place and
            // no request is made.
            ReturnDto ret = new ReturnDto();
            if(lst != null)
            {
                if (lst.Count > 0)
                {
                    // Each item becomes a FileDto carrying only the two keys, directory, file
                    // name, bidder and section fields. Unlike DecryptFile, no attachment, stage,
                    // pretrial or ID fields are copied.
                    List<FileDto> lstFile = new List<FileDto>();
                    lst.ForEach(a =>
                  {
                      FileDto dto = new FileDto();
                      dto.BidderDecryptKey = a.BidderDecryptKey;
                      //文件目录
                      dto.FilePath = a.TendProjectID;
                      // The view model's FilePath is sent as the file name, the same mapping as in
                      // DecryptFile.
                      dto.FileName = a.FilePath;
                      dto.TenderDecryptKey = a.TenderDecryptKey;
                      dto.BidderId = a.BidderID;
                      dto.BidderName = a.BidderName;
                      dto.BidSectionId = a.SectionSourceID;
                      lstFile.Add(dto);
                  });
                    // Reads the base address from the same named config entry as DecryptFile, once
                    // per batch rather than once per item.
                    SystemConfigService service = new SystemConfigService();
                    SystemConfigVM sys = service.GetVMByName("解密服务地址");
                    var baseUrl = sys.Parameter; //服务地址在配置表里已有
                    var url = baseUrl + "/api/file/decryptbidfiles/";
                    // All files go in one request to the decryptbidfiles route, without the extra
                    // 60 argument. A single ReturnDto covers the whole batch, so results for
                    // individual files cannot be told apart here.
                    ret = HttpClientHelper.Get<ReturnDto, List<FileDto>>(url, lstFile);
                }
            }
            // Same fallback as DecryptFile: only a null reply becomes Result false with an empty
            // Message.
            if (ret == null)
            {
                ret = new ReturnDto
                {
                    Result = false,
                    Message = ""
                };
            }
            return ret;
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="lstDto">文件集合</param>
        /// <returns></returns>
        public bool DeleteBidderAttach(List<AttachmentDto> lstDto)
        {
            // Two overloads named DeleteBidderAttach post to this same route: this one sends a
            // list of AttachmentDto, the other a single BidderAttachmentRelationVM. The compiler
            // picks the overload by argument type.
            var url = _serviceAddr + "/api/BidFileKeys/DeleteBidderAttach/";
            var ret = HttpClientHelper.Get<bool, List<AttachmentDto>>(url, lstDto);
            return ret;
        }
        /// <summary>
        /// 投标文件的导入
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool ImportBidderAttach(BidOpenImportDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/ImportBidderAttach/";
            // ImportBidderAttach and ImportBidderAttachPDF both take a BidOpenImportDto and differ
            // only in route.
            var ret = HttpClientHelper.Get<bool, BidOpenImportDto>(url, dto);
            return ret;
        }
        /// <summary>
        /// 文件查询
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List< AttachmentVM> GetBidderAttachList(AttachmentDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/getbidderattachlist/";
            // GetBidderAttachList, GetAttachByBidderid, GetFileListBySectinID and
            // GetFileListBySectinIDEx all send an AttachmentDto and read back a
            // List<AttachmentVM>; only the route decides what the remote side returns.
            var ret = HttpClientHelper.Get<List<AttachmentVM>, AttachmentDto>(url, dto);
            return ret;
        }
        /// <summary>
        /// 根据投标人编号查询对应的文件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List< AttachmentVM> GetAttachByBidderid(AttachmentDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetAttachByBidderid/";
            var ret = HttpClientHelper.Get<List<AttachmentVM>, AttachmentDto>(url, dto);
            return ret;
        }

        /// <summary>
        /// 删除对应附件
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool DeleteBidderAttachByAttList(List<AttachmentVM> lst)
        {
            var url = _serviceAddr + "/api/BidFileKeys/DeleteBidderAttachByAttList/";
            // Identifies attachments by their view models rather than by AttachmentDto filters, in
            // contrast to the list overload of DeleteBidderAttach.
            var ret = HttpClientHelper.Get<bool, List<AttachmentVM>>(url, lst);
            return ret;
        }
   
        /// <summary>
        /// 投标文件的导入
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertBidderAttach(BidderAttachDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/InsertBidderAttach/";
            // InsertBidderAttach, InsertAttachmentAndRelation and InsertBidderAttachment all take
            // a BidderAttachDto; only the route picks the behaviour.
            var ret = HttpClientHelper.Get<bool, BidderAttachDto>(url, dto);
            return ret;
        }
        /// <summary>
        /// 发布投标人列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<PublishBidder> PublishBidderListBySectinID(AttachDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/PublishBidderListBySectinID/";
            // PublishBidderListBySectinID, GetSubmitFileList and
            // PublishBidderListBySectinSourceIds all send an AttachDto, not an AttachmentDto, and
            // get back PublishBidder lists.
            List<PublishBidder> ret = HttpClientHelper.Get<List<PublishBidder>, AttachDto>(url, dto);
            return ret;
        }
        /// <summary>
        /// 发布投标人列表(包含远程招标标段)
        /// </summary>
        /// <param name="sectionSourceIDList"></param>
        /// <returns></returns>
        public List<PublishBidder> PublishRemoteBidderListBySectinID(List<Guid> sectionSourceIDList)
        {
            var url = _serviceAddr + "/api/BidFileKeys/PublishRemoteBidderListBySectinID/";
            // The only endpoint here keyed by a List<Guid>; the Guids are sent as given, with no
            // null or empty check.
            List<PublishBidder> ret = HttpClientHelper.Get<List<PublishBidder>, List<Guid>>(url, sectionSourceIDList);
            return ret;
        }
        /// <summary>
        /// 获取提交文件列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<PublishBidder> GetSubmitFileList(AttachDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetSubmitFileList/";
            List<PublishBidder> ret = HttpClientHelper.Get<List<PublishBidder>, AttachDto>(url, dto);
            return ret;
        }
        /// <summary>
        /// 发布投标人列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<PublishBidder> PublishBidderListBySectinSourceIds(AttachDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/PublishBidderListBySectinSourceIds/";
            List<PublishBidder> ret = HttpClientHelper.Get<List<PublishBidder>, AttachDto>(url, dto);
            return ret;
        }

        /// <summary>
        /// 审批授权/拒绝投标文件
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool ManageRejectBidFile(BidFileRejectDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/ManageRejectBidFile/";
            // Approving and rejecting share this one route and DTO type, so the decision has to
            // travel inside BidFileRejectDto.
            bool ret = HttpClientHelper.Get<bool, BidFileRejectDto>(url, dto);
            return ret;
        }

        /// <summary>
        /// 查询是否有新文件上传
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<AttachmentVM> GetFileListBySectinID(AttachmentDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetFileListBySectinID/";
            List<AttachmentVM> ret = HttpClientHelper.Get<List<AttachmentVM>, AttachmentDto>(url, dto);
            return ret;
        }

        //------------------采购文件相关处理方法----------------------
        /// <summary>
        /// 查询是否有新文件上传
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<AttachmentVM> GetFileListBySectinIDEx(AttachmentDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetFileListBySectinIDEx/";
            // Has the same signature and types as GetFileListBySectinID; only the route differs.
            List<AttachmentVM> ret = HttpClientHelper.Get<List<AttachmentVM>, AttachmentDto>(url, dto);
            return ret;
        }

        /// <summary>
        /// 同步附件到阿里云OSS
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<MQModel> SyncAttachmentToAliOss(AttachmentDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/SyncAttachmentToAliOss/";
            // Returns a list of MQModel rather than a success flag, so the caller receives entries
            // from the remote side instead of a bool.
            List<MQModel> ret = HttpClientHelper.Get<List<MQModel>, AttachmentDto>(url, dto);
            return ret;
        }



        /// <summary>
        /// Has no summary; forwards the AttachmentDto to the GetOssFileListByID route and returns
        /// the OssFileEntity list unchanged.
        /// </summary>
        public List<OssFileEntity> GetOssFileListByID(AttachmentDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetOssFileListByID/";
            List<OssFileEntity> ret=  HttpClientHelper.Get<List<OssFileEntity>, AttachmentDto>(url, dto);
            return ret;
        }

        /// <summary>
        /// 加载文件解密信息
        /// </summary>
        /// <param name="dto"></param>
        public List<BidFileKeysDto> GetDecryptBidFileList(AttachmentDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetDecryptBidFileList/";
            // Returns the full BidFileKeysDto list for the filter, while GetDecryptBidFileByBidder
            // below reads back a single record from the same payload type.
            List<BidFileKeysDto> ret = HttpClientHelper.Get<List<BidFileKeysDto>, AttachmentDto>(url,dto);
            return ret;
        }

        /// <summary>
        /// 获取该供应商的文件秘钥
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public BidFileKeysDto GetDecryptBidFileByBidder(AttachmentDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetDecryptBidFileByBidder/";
            BidFileKeysDto ret = HttpClientHelper.Get<BidFileKeysDto, AttachmentDto>(url, dto);
            return ret;
        }


        /// <summary>
        /// 插入投标文件附件()
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool InsertAttachmentRelation(BidderAttachmentRelationVM model)
        {
            var url = _serviceAddr + "/api/BidFileKeys/InsertAttachmentRelation/";
            // InsertAttachmentRelation, UpdateAttachmentRelation, UpdateAttRelationImportState,
            // UpdateImportState, DeleteAttachPDF and BidderDecrypt all send one
            // BidderAttachmentRelationVM; only their routes differ.
            var ret = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, model);
            return ret;
        }

        /// <summary>
        /// 插入投标文件附件(封装添加附件表、附件关系表的方法)
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertAttachmentAndRelation(BidderAttachDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/InsertAttachmentAndRelation/";
            var ret = HttpClientHelper.Get<bool, BidderAttachDto>(url, dto);
            return ret;
        }

        /// <summary>
        /// 更新投标文件附件(恢复解密文件用)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateAttachmentRelation(BidderAttachmentRelationVM model)
        {
            var url = _serviceAddr + "/api/BidFileKeys/UpdateAttachmentRelation/";
            var ret = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, model);
            return ret;
        }

        /// <summary>
        /// 更改导入状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateAttRelationImportState(BidderAttachmentRelationVM model)
        {
            var url = _serviceAddr + "/api/BidFileKeys/UpdateAttRelationImportState/";
            var ret = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, model);
            return ret;
        }

        /// <summary>
        /// 插入投标人文件(封装添加附件表、附件关系表的方法)
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertBidderAttachment(BidderAttachDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/InsertBidderAttachment/";
            var ret = HttpClientHelper.Get<bool, BidderAttachDto>(url, dto);
            return ret;
        }

        /// <summary>
        /// 插入投标人文件(封装添加附件表、附件关系表的方法)
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool InsertBidderAttachmentEx(BidderAttachExDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/InsertBidderAttachmentEx/";
            // The only method using BidderAttachExDto; otherwise it has the same shape as
            // InsertBidderAttachment.
            var ret = HttpClientHelper.Get<bool, BidderAttachExDto>(url, dto);
            return ret;
        }

        /// <summary>
        /// 删除投标人文件
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool DeleteBidderAttach(BidderAttachmentRelationVM vm)
        {
            // Shares its route with the list overload earlier in the class; here the payload is a
            // single relation view model.
            var url = _serviceAddr + "/api/BidFileKeys/DeleteBidderAttach/";
            var ret = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, vm);
            return ret;
        }

        /// <summary>
        /// 获取投标人文件列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public IEnumerable<BidderAttachmentRelationVM> GetBidderFileList(AttachmentDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetBidderFileList/";
            // Typed as IEnumerable rather than List, so callers needing Count or indexing must
            // materialise it themselves.
            var ret = HttpClientHelper.Get<IEnumerable<BidderAttachmentRelationVM>, AttachmentDto>(url, dto);
            return ret;
        }

        /// <summary>
        /// 恢复投标人文件
        /// </summary>
        /// <param name="BidFileKeyID"></param>
        /// <returns></returns>
        public bool RevertBidAttRelationByBidFileKeyID(string BidFileKeyID)
        {
            var url = _serviceAddr + "/api/BidFileKeys/RevertBidAttRelationByBidFileKeyID/";
            // The key ID is sent as a bare string, as in Delete, with no format check.
            var ret = HttpClientHelper.Get<bool, string>(url, BidFileKeyID);
            return ret;
        }
        /// <summary>
        /// 根据供应商id查看对应附件关系列表
        /// </summary>
        /// <param name="Dto"></param>
        /// <returns></returns>
        public BidderAttachmentRelationVM GetAttachmentRelationList(AttachmentDto Dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetAttachmentRelationList/";
            // Despite the list wording of its summary, this reads back a single
            // BidderAttachmentRelationVM; GetAttachmentRelationLists is the variant returning a
            // list.
            var ret = HttpClientHelper.Get<BidderAttachmentRelationVM, AttachmentDto>(url,Dto);
            return ret;
        }

        /// <summary>
        /// 根据供应商id查看对应附件关系列表
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<BidderAttachmentRelationVM> GetAttachmentRelationLists(AttachmentDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetAttachmentRelationLists/";
            List<BidderAttachmentRelationVM> ret = HttpClientHelper.Get<List<BidderAttachmentRelationVM>, AttachmentDto>(url, dto);
            return ret;
        }
        /// <summary>
        /// pdf文档转换
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool ImportBidderAttachPDF(BidOpenImportDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/ImportBidderAttachPDF/";
            var ret = HttpClientHelper.Get<bool, BidOpenImportDto>(url, dto);
            return ret;
        }

        /// <summary>
        /// 主管批量解密
        /// </summary>
        /// <returns></returns>
        public bool ManagerBatchDecrypt(List<BidderAttachmentRelationVM> _lstvm)
        {
            var url = _serviceAddr + "/api/BidFileKeys/ManagerBatchDecrypt/";
            // ManagerBatchDecrypt and BatchDecryptAll send the same list type to different routes
            // and report one bool for the whole batch.
            var ret = HttpClientHelper.Get<bool, List<BidderAttachmentRelationVM>>(url, _lstvm);
            return ret;
        }
        /// <summary>
        /// 更改状态
        /// </summary>
        /// <returns>是否成功</returns>
        public bool BidderDecrypt(BidderAttachmentRelationVM RelationVM)
        {
            var url = _serviceAddr + "/api/BidFileKeys/BidderDecrypt/";
            var ret = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, RelationVM);
            return ret;
        }

        /// <summary>
        /// 修改文件信息，主要用来更改sha1值
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateAttachment(AttachmentVM model)
        {
            var url = _serviceAddr + "/api/BidFileKeys/UpdateAttachment/";
            // The whole AttachmentVM is sent, so fields the caller leaves unset travel with it;
            // which fields are applied is decided remotely.
            var ret = HttpClientHelper.Get<bool, AttachmentVM>(url, model);
            return ret;
        }

        /// <summary>
        /// 更新导入状态
        /// </summary>
        /// <param name="attachmentVM"></param>
        /// <returns></returns>
        public bool UpdateImportState(BidderAttachmentRelationVM attachmentVM)
        {
            var url = _serviceAddr + "/api/BidFileKeys/UpdateImportState/";
            var ret = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, attachmentVM);
            return ret;
        }
        /// <summary>
        /// 批量更新导入状态
        /// </summary>
        /// <param name="lstattachmentVM"></param>
        /// <returns></returns>
        public bool BatchUpdateImportState(List<BidderAttachmentRelationVM> lstattachmentVM)
        {
            var url = _serviceAddr + "/api/BidFileKeys/BatchUpdateImportState/";
            // Batch form of UpdateImportState: one request and one bool for the entire list.
            var ret = HttpClientHelper.Get<bool, List<BidderAttachmentRelationVM>>(url, lstattachmentVM);
            return ret;
        }



        /// <summary>
        /// 删除投标人pdf
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool DeleteAttachPDF(BidderAttachmentRelationVM vm)
        {
            var url = _serviceAddr + "/api/BidFileKeys/DeleteAttachPDF/";
            var ret = HttpClientHelper.Get<bool, BidderAttachmentRelationVM>(url, vm);
            return ret;
        }

        /// <summary>
        /// 根据标段ID获取投标附件关系列表
        /// </summary>
        /// <param name="sectionSourceID"></param>
        /// <returns></returns>
        public List<BidderAttachmentRelationVM> GetAttachmentRelations(string sectionSourceID)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetAttachmentRelations/";
            // GetAttachmentRelations, InsertAttachmentRelationByID and
            // RevertBidAttRelationByBidFileKeyID take a plain string ID, unlike the relation
            // methods above that send whole view models.
            var ret = HttpClientHelper.Get<List<BidderAttachmentRelationVM>, string>(url, sectionSourceID);
            return ret;
        }

        /// <summary>
        /// 删除投标附件关系
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool DeleteAttachmentRelation(List<BidderAttachmentRelationVM> list)
        {
            var url = _serviceAddr + "/api/BidFileKeys/DeleteAttachmentRelation/";
            var ret = HttpClientHelper.Get<bool, List<BidderAttachmentRelationVM>>(url, list);
            return ret;
        }

        /// <summary>
        /// 根据标段ID插入投标附件关系
        /// </summary>
        /// <param name="sectionSourceID"></param>
        /// <returns></returns>
        public bool InsertAttachmentRelationByID(string sectionSourceID)
        {
            var url = _serviceAddr + "/api/BidFileKeys/InsertAttachmentRelationByID/";
            var ret = HttpClientHelper.Get<bool, string>(url, sectionSourceID);
            return ret;
        }

        /// <summary>
        /// 获取文件信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public AttachmentVM GetAttachment(AttachmentDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetAttachment/";
            var ret = HttpClientHelper.Get<AttachmentVM, AttachmentDto>(url, dto);
            return ret;
        }
		 //批量插入章块索引表
        public bool BatchInsertFileChapter(List<FileChapterRecordVM> lst)
        {
            // Sends all FileChapterRecordVM items in one request and returns one bool for the
            // batch.
            var url = _serviceAddr + "/api/BidFileKeys/BatchInsertFileChapter/";
            var ret = HttpClientHelper.Get<bool, List<FileChapterRecordVM>>(url, lst);
            return ret;
        }

        /// <summary>
        /// Undocumented batch update that, unlike BatchUpdateVM, sends BidFileKeysDto objects to
        /// its own route.
        /// </summary>
        public bool BatchUpdateDto(List<BidFileKeysDto> lst)
        {
            var url = _serviceAddr + "/api/BidFileKeys/BatchUpdateDto/";
            var ret = HttpClientHelper.Get<bool, List<BidFileKeysDto>>(url, lst);
            return ret;
        }

        /// <summary>
        /// 管理员推送解密密钥，并推送解密成功消息
        /// </summary>
        /// <param name="bidsectionID"></param>
        /// <returns></returns>
        public bool OpenBusinessBid(string bidsectionID)
        {
            var url = _serviceAddr + "/api/BidFileKeys/OpenBusinessBid/";
            // Takes only the section ID string; all the work the summary describes happens
            // remotely, and only a bool comes back.
            var ret = HttpClientHelper.Get<bool, string>(url, bidsectionID);
            return ret;
        }
        /// <summary>
        /// 获取压力接口投标标段实体
        /// </summary>
        /// <param name="dto">文件密钥DTO</param>
        /// <returns>投标标段实体</returns>
        public BidSectionVM GetBidSectionBySourceId(BidFileKeysDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetBidSectionBySourceId/";
            // Uses a BidFileKeysDto purely as the lookup payload; this is the only method here
            // returning a BidSectionVM.
            var ret = HttpClientHelper.Get<BidSectionVM, BidFileKeysDto>(url, dto);
            return ret;
        }
        /// <summary>
        /// 获取压力接口投标文件解析状态实体列表
        /// </summary>
        /// <param name="dto">投标文件ID、解析结果、解析状态</param>
        /// <returns>投标文件解析状态实体列表</returns>
        public List<BidFileAnalysisVM> GetBidFileAnalysisBySourceId(BidderDecryptDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetBidFileAnalysisBySourceId/";
            // GetBidFileAnalysisBySourceId and GetBidderDecryptStatus both send a BidderDecryptDto
            // but read the response as different list types.
            var ret = HttpClientHelper.Get<List<BidFileAnalysisVM>, BidderDecryptDto>(url, dto);
            return ret;
        }
        /// <summary>
        /// 获取各个供应商的解密状态和发布记录状态
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<DecryptStatusByBidderDto> GetBidderDecryptStatus(BidderDecryptDto dto)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetBidderDecryptStatus/";
            List<DecryptStatusByBidderDto> ret = HttpClientHelper.Get<List<DecryptStatusByBidderDto>, BidderDecryptDto>(url, dto);
            return ret;
        }
		
		         /// <summary>
        /// 根据对应关系查询加密文件
        /// </summary>
        /// <param name="supervision"></param>
        /// <returns></returns>
        public List<BidFileKeysDto> GetDecryptBidFileBySupervision(SupervisionVM supervision)
        {
            var url = _serviceAddr + "/api/BidFileKeys/GetDecryptBidFileBySupervision/";
            // The only method whose payload is a SupervisionVM; the result has the same
            // List<BidFileKeysDto> type as GetDecryptBidFileList.
            List<BidFileKeysDto> ret = HttpClientHelper.Get<List<BidFileKeysDto>, SupervisionVM>(url, supervision);
            return ret;
        }

        /// <summary>
        ///  批量解密所有符合情况的文件
        /// </summary>
        /// <param name="_lstvm"></param>
        /// <returns></returns>
        public bool BatchDecryptAll(List<BidderAttachmentRelationVM> _lstvm)
        {
            var url = _serviceAddr + "/api/BidFileKeys/BatchDecryptAll/";
            // Same payload and result types as ManagerBatchDecrypt; only the route differs.
            var ret = HttpClientHelper.Get<bool, List<BidderAttachmentRelationVM>>(url, _lstvm);
            return ret;
        }
        #endregion
    }
}
