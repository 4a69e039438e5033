-- 平台的初始数据（只由 start.sh 装入，可重复装入）：一个投标人账号、一个正在招标的项目与标段及其招标文件、
-- 平台服务器的系统设置。账号 bidder01 / 密码 Bid@12345，tb_login.UserPWD 为 LoginExDAL 核对的 MD5-crypt（$apr1$）。
-- 招标文件两版：电子招标文件包（.zip，IsPdf 2，start.sh 由平台应答的 ProjectInfo.xml 与 PDF 打包）与 PDF 版（IsPdf 1）。
-- 时间取装入时的当前时间：标段在 10 天后开标，始终处于投标文件编制阶段。
SET NAMES utf8mb4;
SET @company = 'c3a1f0e2-5b7d-4c61-9a0e-1f2d3c4b5a60';
SET @login   = 'a7e4c2d1-3f5b-4a69-8c0d-2e1f3a4b5c61';
SET @tender  = 'b2d4f6a8-1c3e-4f5a-9b7d-3e5f7a9b1c62';
SET @agency  = 'd9c8b7a6-5e4f-4d3c-8b2a-4f6e8d0c2b63';
SET @project = 'e1f2a3b4-c5d6-4e7f-8a9b-5c6d7e8f9a64';
SET @section = 'f0e1d2c3-b4a5-4968-97a6-6d7e8f9a0b65';
SET @tenderguid = '7a8b9c0d-1e2f-4a3b-8c4d-5e6f7a8b9c6c';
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
  0, @section, 1, 0, 1, 0, 30, '1.3', 1, 0, NOW());

-- 招标人的解密密钥：平台上 TenderKey 与 TenderGuid 同值（投标文件加密串 = FileHelp.Encrypt(投标人密钥) + FileHelp.Decrypt(TenderKey)）
DELETE FROM pf_bidsection WHERE SectionSourceID = @section;
INSERT INTO pf_bidsection (SectionSourceID, AgencyId, TendWaysName, TendFileGetStartTime, TendFileGetEndTime, BidFileSubmitEndTime, TenderGuid, TenderKey)
VALUES (@section, @agency, '公开招标', NOW() - INTERVAL 5 DAY, NOW() + INTERVAL 5 DAY, @opendate, @tenderguid, @tenderguid);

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
