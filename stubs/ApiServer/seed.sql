-- 平台的初始数据（只由 start.sh 装入，可重复装入）：一个投标人账号、一个正在招标的项目与标段及其招标文件、
-- 平台服务器的系统设置。账号 bidder01 / 密码 Bid@12345，tb_login.UserPWD 为 LoginExDAL 核对的 MD5-crypt（$apr1$）。
-- 招标文件两版：电子招标文件包（.zip，IsPdf 2，start.sh 由平台应答的 ProjectInfo.xml 与 PDF 打包）与 PDF 版（IsPdf 1）。
-- 时间取装入时的当前时间：第一个项目的标段在 10 天后开标，始终处于投标文件编制阶段；第二个项目已开标（见文末）。
SET NAMES utf8mb4;
SET @company = 'c3a1f0e2-5b7d-4c61-9a0e-1f2d3c4b5a60';
SET @login   = 'a7e4c2d1-3f5b-4a69-8c0d-2e1f3a4b5c61';
SET @tender  = 'b2d4f6a8-1c3e-4f5a-9b7d-3e5f7a9b1c62';
SET @agency  = 'd9c8b7a6-5e4f-4d3c-8b2a-4f6e8d0c2b63';
SET @project = 'e1f2a3b4-c5d6-4e7f-8a9b-5c6d7e8f9a64';
SET @section = 'f0e1d2c3-b4a5-4968-97a6-6d7e8f9a0b65';
SET @tenderguid = '7a8b9c0d-1e2f-4a3b-8c4d-5e6f7a8b9c6c';
-- 平台存的招标人密钥是 FileHelp.Encrypt(@tenderguid, GlobalInI.FileKeyPara)，客户端以 FileHelp.Decrypt(.., FileKeyPara) 取回 @tenderguid
SET @tenderkey = 'u+Ppo/cfXOYVc477Ffuz+fJL58rj8Eub+NhoAgquFkEYa9xWa1Yueg==';
SET @opendate = DATE_FORMAT(NOW() + INTERVAL 10 DAY, '%Y-%m-%d 09:30:00');

DELETE FROM tb_login WHERE LoginId = @login;
INSERT INTO tb_login (LoginId, UserCode, UserName, UserPWD, UserStatus, IsOnLine, EnterpriseID, UserType, CANumber, Remark, CompanyID)
VALUES (@login, 'bidder01', '张投标', '$apr1$Bd7kQ2xZ$iuiHmkT9Z1drgfnBaY2i.1', 1, 0, @company, 5, '1A2B3C4D5E6F7081', '示例投标人账号', @company);

DELETE FROM tb_bidder WHERE ID = @company;
INSERT INTO tb_bidder (ID, Name, SynchronousID, ContactPhone, ContactPerson, Company, BusinessLicense, EnterpriseID, LoginID, CreateTime)
VALUES (@company, '示例建设有限公司', @company, '010-12345678', '张投标', '示例建设有限公司', '91110000000000000X', @company, @login, NOW());

DELETE FROM tb_tender WHERE TenderID = @tender;
INSERT INTO tb_tender (TenderID, TenderName, ContactPerson, ContactPhone, Address, CreateTime)
VALUES (@tender, '示例市城市建设投资有限公司', '李招标', '010-87654321', '示例市人民路 1 号', NOW());

DELETE FROM pf_agency WHERE AgencyId = @agency;
INSERT INTO pf_agency (AgencyId, AgencyName, Domain) VALUES (@agency, '示例招标代理有限公司', 'ebidding.client.example/services');

DELETE FROM tb_project WHERE projectId = @project;
INSERT INTO tb_project (projectId, projectName, OpenDate, EnterpriseID, ProjectNumber, ProjectManager, TenderID, AgencyID, State, CreateTime, ProjectSourceID)
VALUES (@project, '示例市第一中学教学楼建设工程', @opendate, @agency, 'ZB-2026-001', '王经理', @tender, @agency, 1, NOW(), @project);

DELETE FROM tb_bidsection WHERE BidSectionID = @section;
INSERT INTO tb_bidsection (BidSectionID, ProjectID, BidSectionNum, BidSectionName, ProjectType, DepositAmount, OpenDate, OpenAddress,
  AuditType, SectionSourceID, IsOnline, IsUseCA, IsBiddingByLaw, IsNegotiation, BidTimeInterval, VersionNum, EncryptType, IsNeedTwoRoundQuote, CreateTime)
VALUES (@section, @project, 'ZB-2026-001-01', '施工一标段', 1, '100000', @opendate, '示例市公共资源交易中心开标一室',
  2, @section, 1, 0, 1, 0, 30, '1.3', 1, 0, NOW());

-- 招标人的解密密钥：平台上 TenderKey 与 TenderGuid 同值 @tenderkey（投标文件加密串 = FileHelp.Encrypt(投标人密钥) + FileHelp.Decrypt(TenderKey)）
DELETE FROM pf_bidsection WHERE SectionSourceID = @section;
INSERT INTO pf_bidsection (SectionSourceID, AgencyId, TendWaysName, TendFileGetStartTime, TendFileGetEndTime, BidFileSubmitEndTime, TenderGuid, TenderKey)
VALUES (@section, @agency, '公开招标', NOW() - INTERVAL 5 DAY, NOW() + INTERVAL 5 DAY, @opendate, @tenderkey, @tenderkey);

-- 标段的模板附件记录（上传投标文件前 ITemplateAttachBLL.GetModelBySectionSourceID 以之确认标段）
DELETE FROM tb_templateattach WHERE BidSectionID = @section;
INSERT INTO tb_templateattach (ID, Type, Attachmentid, Remark, Directory, IsDel, ProjectCode, ProjectName, TendProjectID, TendProjectCode, TendProjectName,
  BidSectionCode, BidSectionID, BidSectionName, TemplateLibID)
VALUES ('8b9c0d1e-2f3a-4b4c-9d5e-6f7a8b9c0d6d', '1', '2d3e4f5a-6b7c-4d8e-9fa0-9b0c1d2e3f68', '招标文件模板', NULL, 0, 'ZB-2026-001', '示例市第一中学教学楼建设工程',
  @project, 'ZB-2026-001', '示例市第一中学教学楼建设工程', 'ZB-2026-001-01', @section, '施工一标段', NULL);

DELETE FROM tb_bidderrecord WHERE BidSectionID = @section AND BidderID = @company;
INSERT INTO tb_bidderrecord (RecordID, BidderID, BidSectionID, SortNumber, BidderDate, IsSign, IsSubmit, State, CreateTime)
VALUES ('0b1c2d3e-4f5a-4b6c-9d7e-7f8a9b0c1d66', @company, @section, 1, NOW() - INTERVAL 3 DAY, 0, 0, 1, NOW());

DELETE FROM pf_tenderfile WHERE SectionSourceID = @section;
INSERT INTO pf_tenderfile (ID, SectionSourceID, IsPreQualPart, FileId, FileName, Version, Uploader, UploaderName, IsPdf, CreateTime) VALUES
 ('1c2d3e4f-5a6b-4c7d-8e9f-8a9b0c1d2e67', @section, '0', '2d3e4f5a-6b7c-4d8e-9fa0-9b0c1d2e3f68', '招标文件.zip', '1', @agency, '示例招标代理有限公司', '2', NOW() - INTERVAL 5 DAY),
 ('4f5a6b7c-8d9e-4fa0-b1c2-1d2e3f4a5b6a', @section, '0', '5a6b7c8d-9e0f-4a1b-8c2d-2e3f4a5b6c7b', '招标文件.pdf', '1', @agency, '示例招标代理有限公司', '1', NOW() - INTERVAL 5 DAY);

DELETE FROM pf_notice WHERE id = '3e4f5a6b-7c8d-4e9f-a0b1-0c1d2e3f4a69';
INSERT INTO pf_notice (id, UserId, noticeType, Title, CreateTime)
VALUES ('3e4f5a6b-7c8d-4e9f-a0b1-0c1d2e3f4a69', NULL, '1', '示例市第一中学教学楼建设工程招标公告', NOW() - INTERVAL 6 DAY);

-- 平台服务器的系统设置（GetVMByName 按 Value 取 Parameter）
DELETE FROM tb_systemconfig WHERE ID LIKE 'pf-%';
INSERT INTO tb_systemconfig (ID, Value, Parameter, Modular, Remark, CreateTime) VALUES
 ('pf-login',   '登录地址',   'http://127.0.0.1:8080/usercenter/getforlogin', '通用', '统一身份：账号密码登录', NOW()),
 ('pf-calogin', 'CA登录地址', 'http://127.0.0.1:8080/usercenter/getforcadto', '通用', '统一身份：CA 锁登录与登录日志', NOW()),
 ('pf-ftpacc',  'FTP账号',    '{"FtpAcc":"bidftp","FtpPwd":"Ftp@12345"}', '通用', '本机 vsftpd 账号', NOW()),
 ('pf-ftpali',  'FTP_AliYun', 'ftp://127.0.0.1', '通用', '文件服务器（上传）', NOW()),
 ('pf-ftpin',   'FTP_Intranet', 'ftp://127.0.0.1', '通用', '文件服务器（下载）', NOW()),
 ('pf-decrypt', '解密服务地址', 'https://ebidding.client.example/DecryptService', '通用', '解密服务（文件校验）', NOW()),
 ('pf-tender',  'TenderURL',  'https://ebidding.client.example/services/api/ToolService/', '通用', '平台工具服务', NOW());

-- 第二个项目：投标截止与开标时间已过（开标在装入前 30 分钟，解密时限 BidTimeInterval 1440 分钟），开标已开始。
-- 投标人已递交投标文件（stubs/ApiServer/bid/投标文件.bzc，start.sh 放到文件服务器 /srv/bidftp/<项目>/ 下），
-- 密钥记录如上传时所存（非 CA 加密：投标人密钥 = FileHelp.Encrypt(口令)；文件以与第一个标段相同的招标人密钥加密），
-- 尚未签到、尚未解密；唱标结果（开标一览表的报价，与投标文件中 OpenListResult.xml 相同），
-- 评标委员会的询标（InqueryType 1）与再次报价（InqueryType 2）各一条，竞价规则与竞价确认、确定竞价会议记录。
SET @project2 = 'e2a3b4c5-d6e7-4f80-9a1b-2c3d4e5f6a71';
SET @section2 = 'f1a2b3c4-d5e6-4f70-8a9b-0c1d2e3f4a72';
SET @open2 = DATE_FORMAT(NOW() - INTERVAL 30 MINUTE, '%Y-%m-%d %H:%i:00');
SET @keys2 = '3a4b5c6d-7e8f-4a90-8b1c-2d3e4f5a6b73';
SET @att2 = '4b5c6d7e-8f9a-4b01-9c2d-3e4f5a6b7c74';
SET @rel2 = '5c6d7e8f-9a0b-4c12-8d3e-4f5a6b7c8d75';
SET @list2 = '6d7e8f9a-0b1c-4d23-9e4f-5a6b7c8d9e76';
SET @field2 = '7e8f9a0b-1c2d-4e34-8f5a-6b7c8d9e0f77';

DELETE FROM tb_project WHERE projectId = @project2;
INSERT INTO tb_project (projectId, projectName, OpenDate, EnterpriseID, ProjectNumber, ProjectManager, TenderID, AgencyID, State, CreateTime, ProjectSourceID)
VALUES (@project2, '示例市第二中学运动场改造工程', @open2, @agency, 'ZB-2026-002', '王经理', @tender, @agency, 1, NOW() - INTERVAL 20 DAY, @project2);

DELETE FROM tb_bidsection WHERE BidSectionID = @section2;
INSERT INTO tb_bidsection (BidSectionID, ProjectID, BidSectionNum, BidSectionName, ProjectType, DepositAmount, OpenDate, OpenAddress,
  AuditType, SectionSourceID, IsOnline, IsUseCA, IsBiddingByLaw, IsNegotiation, BidTimeInterval, VersionNum, EncryptType, IsNeedTwoRoundQuote, TenderWayType, CreateTime)
VALUES (@section2, @project2, 'ZB-2026-002-01', '施工一标段', 1, '50000', @open2, '示例市公共资源交易中心开标二室',
  2, @section2, 1, 0, 1, 0, 1440, '1.3', 5, 0, 1, NOW() - INTERVAL 20 DAY);

DELETE FROM pf_bidsection WHERE SectionSourceID = @section2;
INSERT INTO pf_bidsection (SectionSourceID, AgencyId, TendWaysName, TendFileGetStartTime, TendFileGetEndTime, BidFileSubmitEndTime, TenderGuid, TenderKey)
VALUES (@section2, @agency, '公开招标', NOW() - INTERVAL 20 DAY, NOW() - INTERVAL 2 DAY, @open2, @tenderkey, @tenderkey);

DELETE FROM pf_tenderfile WHERE SectionSourceID = @section2;
INSERT INTO pf_tenderfile (ID, SectionSourceID, IsPreQualPart, FileId, FileName, Version, Uploader, UploaderName, IsPdf, CreateTime) VALUES
 ('8f9a0b1c-2d3e-4f45-9a6b-7c8d9e0f1a78', @section2, '0', '9a0b1c2d-3e4f-4a56-8b7c-8d9e0f1a2b79', '招标文件.zip', '1', @agency, '示例招标代理有限公司', '2', NOW() - INTERVAL 20 DAY),
 ('0b1c2d3e-4f5a-4b67-9c8d-9e0f1a2b3c7a', @section2, '0', '1c2d3e4f-5a6b-4c78-8d9e-0f1a2b3c4d7b', '招标文件.pdf', '1', @agency, '示例招标代理有限公司', '1', NOW() - INTERVAL 20 DAY);

-- IsRemoteBid 1：项目负责人已邀请本投标人远程述标（开标后工作区显示“远程述标”，record/GetBidderRemoteBidInfo 按标段读此行）
DELETE FROM tb_bidderrecord WHERE BidSectionID = @section2 AND BidderID = @company;
INSERT INTO tb_bidderrecord (RecordID, BidderID, BidSectionID, SortNumber, BidderDate, IsSign, IsSubmit, State, CreateTime, IsRemoteBid)
VALUES ('2d3e4f5a-6b7c-4d89-9e0f-1a2b3c4d5e7c', @company, @section2, 1, NOW() - INTERVAL 15 DAY, 0, 1, 1, NOW() - INTERVAL 15 DAY, 1);

DELETE FROM pf_bidfile WHERE SectionSourceID = @section2;
INSERT INTO pf_bidfile (ID, SectionSourceID, IsPreQualPart, CompanyId, AttRelaId, IsPdf, UploadTime, Status, UpdateTime)
VALUES ('3e4f5a6b-7c8d-4e9a-8f0b-2c3d4e5f6a7d', @section2, '0', @company, '4f5a6b7c-8d9e-4fab-9a1c-3d4e5f6a7b7e', '0', NOW() - INTERVAL 3 DAY, 1, NOW() - INTERVAL 3 DAY);

DELETE FROM tb_attachment WHERE ID = @att2;
INSERT INTO tb_attachment (ID, EnterpriseID, AttRelaID, AttPath, AttFileName, AttViewName, Creater, CreateTime, TendProjectid, AttFileType, SectionSourceID, FileVersion, FileTitle, FileSize, FileMd5)
VALUES (@att2, @agency, '4f5a6b7c-8d9e-4fab-9a1c-3d4e5f6a7b7e', '投标文件.bzc', '投标文件（示例建设有限公司）.bzc', '投标文件（示例建设有限公司）.bzc', @company, NOW() - INTERVAL 3 DAY,
  @project2, 3, @section2, '', '投标文件', 16224, '9dbb45791a3c881d5a955164d79ea45a');

DELETE FROM tb_bidfilekeys WHERE ID = @keys2;
INSERT INTO tb_bidfilekeys (ID, BidderID, SectionSourceID, TenderEncrypKey, BidderEncrypKey, Memo, TendererBidderEncrypt, IsTwoStage, AttachID, IsRevert, UploadTime)
VALUES (@keys2, @company, @section2, @tenderkey, 'DlaG2T5L0BRgGD6jK3I95awey8KNw/CvZHtPbD8Q5HSYKjx7aHQ/2Q==', CONCAT(@tenderkey, '||', @tenderguid),
  'ZJfTywnLtaJvXPVerAhl0uuvY6snyTBxDbFuMFUhGkCoNSYdcpebTQ==', 0, @att2, 0, NOW() - INTERVAL 3 DAY);

DELETE FROM tb_bidderattachmentrelation WHERE ID = @rel2;
DELETE FROM tb_biddersigninopendata WHERE SectionSourceID = @section2;
INSERT INTO tb_bidderattachmentrelation (ID, AttID, BidFileID, IsBidderDecrypt, IsRevert, IsImportSuccess, UploadTime)
VALUES (@rel2, @att2, @keys2, 0, 0, 0, NOW() - INTERVAL 3 DAY);

-- 开标一览表（招标文件 tender/OpenList.xml）与唱标结果
DELETE FROM tb_openlist WHERE BidSectionID = @section2;
INSERT INTO tb_openlist (ListID, BidSectionID, StageNum, IsSubmit, CreateTime) VALUES (@list2, @section2, 1, 1, NOW() - INTERVAL 20 DAY);
DELETE FROM tb_openlistfield WHERE BidSectionID = @section2;
INSERT INTO tb_openlistfield (FieldID, ListID, BidSectionID, FieldName, SortNumber, FieldType, IsDisplay, CreateTime, IsBiderField, Unit)
VALUES (@field2, @list2, @section2, '投标报价', 1, 2, 1, NOW() - INTERVAL 20 DAY, 1, '元');
DELETE FROM tb_openlistresult WHERE BidSectionID = @section2;
INSERT INTO tb_openlistresult (ID, FieldID, BidderID, BidSectionID, Value, IsSubmit, CreateTime)
VALUES ('8f9a0b1c-2d3e-4f45-8a6b-7c8d9e0f1a7f', @field2, @company, @section2, '1280000.00', 1, NOW() - INTERVAL 3 DAY);

-- 平台上该标段的开评标流程节点（开标已结束，评标准备进行中）
DELETE FROM tb_systemnode WHERE BidSectionID = @section2;
INSERT INTO tb_systemnode (ID, ParentID, BidSectionID, SysNodeName, Pre_ID, CreateTime, NodeType, Level, SysNodeState, SortNum) VALUES
 ('9a0b1c2d-3e4f-4a56-9b7c-8d9e0f1a2b80', NULL, @section2, '开标', NULL, NOW() - INTERVAL 20 DAY, 3, 1, 2, 1),
 ('0c1d2e3f-4a5b-4c67-8d8e-9f0a1b2c3d81', NULL, @section2, '评标准备', '9a0b1c2d-3e4f-4a56-9b7c-8d9e0f1a2b80', NOW() - INTERVAL 20 DAY, 1, 1, 1, 2);

-- 评标委员会发给本投标人的询标函（InqueryType 2）与再次报价要求（InqueryType 1，报价单位：元），回复截止在装入后 1 天
DELETE FROM tb_clarifyattach WHERE clarifyID IN (SELECT ID FROM tb_clarify WHERE BidSectionID = @section2);
DELETE FROM tb_clarify WHERE BidSectionID = @section2;
INSERT INTO tb_clarify (ID, BidSectionID, ExperterName, BidderName, StepName, ItemName, Title, Content, InquiryContent, ReplyEndTime, InqueryType, OfferSort, OfferUnit, Creater, CreateTime) VALUES
 ('1d2e3f4a-5b6c-4d78-9e9f-0a1b2c3d4e82', @section2, '评标委员会', '示例建设有限公司', '详细评审', '施工组织设计', '关于施工工期的询标函', NULL,
  '请澄清投标文件中施工总工期 180 日历天与进度计划横道图 200 天不一致之处，并加盖公章后回复。', NOW() + INTERVAL 1 DAY, 2, 0, NULL, '评标委员会', NOW() - INTERVAL 10 MINUTE),
 ('2e3f4a5b-6c7d-4e89-8f0a-1b2c3d4e5f83', @section2, '评标委员会', '示例建设有限公司', '价格评审', '投标报价', '第二轮报价要求', NULL,
  '请在回复截止时间前提交第二轮报价（总价，元）及签章的报价文件。', NOW() + INTERVAL 1 DAY, 1, 2, '元', '评标委员会', NOW() - INTERVAL 5 MINUTE);

-- 确定报价会议：北京模式（ResultType 1）、再次报价（PriceType 2），第 2 号会议（TenderMeetingType.offerPriceMeeting）
DELETE FROM tb_surebidmeeting WHERE BidSectionID = @section2;
INSERT INTO tb_surebidmeeting (MeetingId, MeetingDate, ResultType, PriceType, CreateTime, Creator, BidSectionID, PriceUnit, MeetNo, ConfirmEndTime, BiddingBeginTime, BiddingDuration, BiddingPriceType, BiddingPriceNum)
VALUES ('3f4a5b6c-7d8e-4f90-9a1b-2c3d4e5f6a84', NOW() - INTERVAL 15 MINUTE, 1, 2, NOW() - INTERVAL 15 MINUTE, '评标委员会', @section2, '元', 2, NOW() + INTERVAL 1 DAY,
  NOW() - INTERVAL 10 MINUTE, 3600, 1, 2);

-- 竞价规则（竞价 1 小时，确认在装入后 1 天内）与本投标人的竞价确认记录（未确认）
DELETE FROM tb_biddingrules WHERE BidSectionID = @section2;
INSERT INTO tb_biddingrules (QuoteType, BidSectionID, BiddingType, BiddingBeginTime, BiddingDuration, IsBidding, BiddingPriceType, Createtime, Creator, IsConfirm, ConfirmStartTime, ConfirmEndTime, Unit, BiddingPriceNum)
VALUES (1, @section2, 1, NOW() - INTERVAL 10 MINUTE, 3600, 1, 1, NOW() - INTERVAL 15 MINUTE, '评标委员会', 0, NOW() - INTERVAL 10 MINUTE, NOW() + INTERVAL 1 DAY, '元', 2);
DELETE FROM tb_biddingconfirm WHERE BidSectionID = @section2;
INSERT INTO tb_biddingconfirm (RecordId, BidSectionID, BidderId, BidderName, PriceUnit, IsConfirm, CreateTime)
VALUES ('4a5b6c7d-8e9f-4a01-8b2c-3d4e5f6a7b85', @section2, @company, '示例建设有限公司', '元', 0, NOW() - INTERVAL 15 MINUTE);

-- 第三个项目（电子签章与打印）：标段采用 CA 加密（EncryptType 0，IsUseCA 1），工作区的步骤中有“电子签章”
-- （非报价文件签章、报价文件签章），开标在装入后 10 天，投标人 bidder01 的公司已报名；招标文件与第一个项目相同。
SET @project_sign = '6ba2af2e-42e8-47a6-bda6-5057a23156bc';
SET @section_sign = '7ce5ae6d-8527-4c09-8360-6daab80dffe2';
SET @open_sign = DATE_FORMAT(NOW() + INTERVAL 10 DAY, '%Y-%m-%d 10:00:00');

DELETE FROM tb_project WHERE projectId = @project_sign;
INSERT INTO tb_project (projectId, projectName, OpenDate, EnterpriseID, ProjectNumber, ProjectManager, TenderID, AgencyID, State, CreateTime, ProjectSourceID)
VALUES (@project_sign, '示例市第三中学图书馆建设工程', @open_sign, @agency, 'ZB-2026-016', '王经理', @tender, @agency, 1, NOW(), @project_sign);

DELETE FROM tb_bidsection WHERE BidSectionID = @section_sign;
INSERT INTO tb_bidsection (BidSectionID, ProjectID, BidSectionNum, BidSectionName, ProjectType, DepositAmount, OpenDate, OpenAddress,
  AuditType, SectionSourceID, IsOnline, IsUseCA, IsBiddingByLaw, IsNegotiation, BidTimeInterval, VersionNum, EncryptType, IsNeedTwoRoundQuote, CreateTime)
VALUES (@section_sign, @project_sign, 'ZB-2026-016-01', '施工一标段', 1, '80000', @open_sign, '示例市公共资源交易中心开标三室',
  2, @section_sign, 1, 1, 1, 0, 30, '1.3', 0, 0, NOW());

DELETE FROM pf_bidsection WHERE SectionSourceID = @section_sign;
INSERT INTO pf_bidsection (SectionSourceID, AgencyId, TendWaysName, TendFileGetStartTime, TendFileGetEndTime, BidFileSubmitEndTime, TenderGuid, TenderKey)
VALUES (@section_sign, @agency, '公开招标', NOW() - INTERVAL 5 DAY, NOW() + INTERVAL 5 DAY, @open_sign, @tenderkey, @tenderkey);

DELETE FROM tb_templateattach WHERE BidSectionID = @section_sign;
INSERT INTO tb_templateattach (ID, Type, Attachmentid, Remark, Directory, IsDel, ProjectCode, ProjectName, TendProjectID, TendProjectCode, TendProjectName,
  BidSectionCode, BidSectionID, BidSectionName, TemplateLibID)
VALUES ('e4881749-d59d-408c-a92a-dd7bb6710d4a', '1', 'aee835f3-3790-445d-9ca8-a38adde8be96', '招标文件模板', NULL, 0, 'ZB-2026-016', '示例市第三中学图书馆建设工程',
  @project_sign, 'ZB-2026-016', '示例市第三中学图书馆建设工程', 'ZB-2026-016-01', @section_sign, '施工一标段', NULL);

DELETE FROM tb_bidderrecord WHERE BidSectionID = @section_sign AND BidderID = @company;
INSERT INTO tb_bidderrecord (RecordID, BidderID, BidSectionID, SortNumber, BidderDate, IsSign, IsSubmit, State, CreateTime)
VALUES ('088d9136-5fef-48c2-acfc-febda4e090db', @company, @section_sign, 1, NOW() - INTERVAL 3 DAY, 0, 0, 1, NOW());

DELETE FROM pf_tenderfile WHERE SectionSourceID = @section_sign;
INSERT INTO pf_tenderfile (ID, SectionSourceID, IsPreQualPart, FileId, FileName, Version, Uploader, UploaderName, IsPdf, CreateTime) VALUES
 ('9168ac5f-ca8c-4ff7-9c6f-d0b81926490b', @section_sign, '0', 'aee835f3-3790-445d-9ca8-a38adde8be96', '招标文件.zip', '1', @agency, '示例招标代理有限公司', '2', NOW() - INTERVAL 5 DAY),
 ('aa3fccc7-2d49-4ceb-9323-58b419716227', @section_sign, '0', '39611a42-2aa2-4e0f-a4ca-49f93ec32915', '招标文件.pdf', '1', @agency, '示例招标代理有限公司', '1', NOW() - INTERVAL 5 DAY);

-- 设备清标项目（货物类清单）：货物类项目（ProjectType 2），开标在装入后 10 天，投标人 bidder01 的公司已报名。
-- 招标文件包中本标段自己的 tender/<标段>/OpenList.xml（IsEquipmentClear 为 true）与 ClearListEntity.xml（清标步骤：
-- 货物响应清单 StepType 2 / TemplateType 1（可增删行、选类别、公式 合价=$数量*$单价），分项报价表 StepType 2 /
-- TemplateType 2（清单报价表，去索引页码时转成 PDF 追加到报价文件），技术参数响应表 StepType 1）；
-- 平台上的清标步骤 tb_ECClearStep（QueryClearStep 读，同一组 StepID）与医用耗材类别 tb_MedicalCodeLevel（类别选择框读）。
SET @project_ec = '67a2fce9-d266-43c1-8c0d-1dab91b3610f';
SET @section_ec = 'f9437870-1089-467b-9a9b-fae6198f6816';
SET @open_ec = DATE_FORMAT(NOW() + INTERVAL 10 DAY, '%Y-%m-%d 14:00:00');

DELETE FROM tb_project WHERE projectId = @project_ec;
INSERT INTO tb_project (projectId, projectName, OpenDate, EnterpriseID, ProjectNumber, ProjectManager, TenderID, AgencyID, State, CreateTime, ProjectSourceID)
VALUES (@project_ec, '示例市人民医院医疗设备采购项目', @open_ec, @agency, 'ZB-2026-013', '王经理', @tender, @agency, 1, NOW(), @project_ec);

DELETE FROM tb_bidsection WHERE BidSectionID = @section_ec;
INSERT INTO tb_bidsection (BidSectionID, ProjectID, BidSectionNum, BidSectionName, ProjectType, DepositAmount, OpenDate, OpenAddress,
  AuditType, SectionSourceID, IsOnline, IsUseCA, IsBiddingByLaw, IsNegotiation, BidTimeInterval, VersionNum, EncryptType, IsNeedTwoRoundQuote, CreateTime)
VALUES (@section_ec, @project_ec, 'ZB-2026-013-01', '设备采购一包', 2, '20000', @open_ec, '示例市公共资源交易中心开标四室',
  2, @section_ec, 1, 0, 1, 0, 30, '1.3', 1, 0, NOW());

DELETE FROM pf_bidsection WHERE SectionSourceID = @section_ec;
INSERT INTO pf_bidsection (SectionSourceID, AgencyId, TendWaysName, TendFileGetStartTime, TendFileGetEndTime, BidFileSubmitEndTime, TenderGuid, TenderKey)
VALUES (@section_ec, @agency, '公开招标', NOW() - INTERVAL 5 DAY, NOW() + INTERVAL 5 DAY, @open_ec, @tenderkey, @tenderkey);

DELETE FROM tb_templateattach WHERE BidSectionID = @section_ec;
INSERT INTO tb_templateattach (ID, Type, Attachmentid, Remark, Directory, IsDel, ProjectCode, ProjectName, TendProjectID, TendProjectCode, TendProjectName,
  BidSectionCode, BidSectionID, BidSectionName, TemplateLibID)
VALUES ('9a51c20b-9a51-45ea-befc-fecf2053f535', '1', '2f8f117d-be0b-48f4-817a-8a2fab9679a8', '招标文件模板', NULL, 0, 'ZB-2026-013', '示例市人民医院医疗设备采购项目',
  @project_ec, 'ZB-2026-013', '示例市人民医院医疗设备采购项目', 'ZB-2026-013-01', @section_ec, '设备采购一包', NULL);

DELETE FROM tb_bidderrecord WHERE BidSectionID = @section_ec AND BidderID = @company;
INSERT INTO tb_bidderrecord (RecordID, BidderID, BidSectionID, SortNumber, BidderDate, IsSign, IsSubmit, State, CreateTime)
VALUES ('c772bae5-e268-40d9-8ed8-9c5144ed1e7a', @company, @section_ec, 1, NOW() - INTERVAL 3 DAY, 0, 0, 1, NOW());

DELETE FROM pf_tenderfile WHERE SectionSourceID = @section_ec;
INSERT INTO pf_tenderfile (ID, SectionSourceID, IsPreQualPart, FileId, FileName, Version, Uploader, UploaderName, IsPdf, CreateTime) VALUES
 ('4f229e51-5f84-480b-813c-67b6ac6bd86d', @section_ec, '0', '2f8f117d-be0b-48f4-817a-8a2fab9679a8', '招标文件.zip', '1', @agency, '示例招标代理有限公司', '2', NOW() - INTERVAL 5 DAY),
 ('f20e648f-661d-494c-98f4-0c1286930128', @section_ec, '0', 'cb0df581-5718-4244-95fa-e250890a753a', '招标文件.pdf', '1', @agency, '示例招标代理有限公司', '1', NOW() - INTERVAL 5 DAY);

DELETE FROM tb_ecclearstep WHERE BidSectionID = @section_ec;
INSERT INTO tb_ecclearstep (StepID, StepName, StepType, StepTypeName, BidSectionID, IsPrePart, SortNumber, Creator, CreateTime, Remark, TemplateType) VALUES
 ('318f4d14-f29e-4762-8ba9-a1a298793332', '货物响应清单', 2, '清单报价表', @section_ec, 0, 1, '示例招标代理有限公司', NOW() - INTERVAL 5 DAY, NULL, 1),
 ('42c0099c-2e52-48c3-8cb3-8205d8a9d2a8', '分项报价表', 2, '清单报价表', @section_ec, 0, 2, '示例招标代理有限公司', NOW() - INTERVAL 5 DAY, NULL, 2),
 ('f62deda0-8c2c-4adf-a316-353de799d021', '技术参数响应表', 1, '投标响应表', @section_ec, 0, 3, '示例招标代理有限公司', NOW() - INTERVAL 5 DAY, NULL, 0);

-- 类别按“一级//二级//三级”存于 ProductName（EquipClearBLL.GetMedicalCodeLevel 拆成 Level1..3）
DELETE FROM tb_medicalcodelevel WHERE ProductName LIKE '07 医用诊察和监护器械//%';
INSERT INTO tb_medicalcodelevel (ProductName) VALUES
 ('07 医用诊察和监护器械//07-03 生理参数分析测量设备//07-03-01 心电测量设备'),
 ('07 医用诊察和监护器械//07-03 生理参数分析测量设备//07-03-02 多参数监护设备'),
 ('07 医用诊察和监护器械//07-04 医用成像器械//07-04-01 超声影像诊断设备');
