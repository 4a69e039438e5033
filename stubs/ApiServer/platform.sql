-- 平台服务器替身（stubs/ApiServer）自有的表：平台上有、而项目的表结构（BridaLin.DAL/schema.sql）里没有的数据。
-- 项目、标段、招标人、投标人仍在项目的表 tb_project / tb_bidsection / tb_tender / tb_bidder / tb_bidderrecord。
SET NAMES utf8mb4;

-- 代理机构（名称、所用域名：含 servicecommon 的走 /servicescommon/）
CREATE TABLE IF NOT EXISTS `pf_agency` (
  `AgencyId` VARCHAR(64) NOT NULL PRIMARY KEY,
  `AgencyName` VARCHAR(200) NULL,
  `Domain` VARCHAR(200) NULL
) DEFAULT CHARSET=utf8mb4;

-- 标段在平台上的时间与招标方式（SectionSourceID = tb_bidsection.SectionSourceID = 平台标段号），
-- 及招标人的解密密钥（TenderGuid / TenderKey，随招标文件包的 ProjectInfo.xml 发给投标人）
CREATE TABLE IF NOT EXISTS `pf_bidsection` (
  `SectionSourceID` VARCHAR(64) NOT NULL PRIMARY KEY,
  `AgencyId` VARCHAR(64) NULL,
  `TendWaysName` VARCHAR(100) NULL,
  `TendFileGetStartTime` DATETIME NULL,
  `TendFileGetEndTime` DATETIME NULL,
  `BidFileSubmitEndTime` DATETIME NULL,
  `TenderGuid` VARCHAR(200) NULL,
  `TenderKey` VARCHAR(200) NULL
) DEFAULT CHARSET=utf8mb4;
ALTER TABLE `pf_bidsection` ADD COLUMN IF NOT EXISTS `TenderGuid` VARCHAR(200) NULL, ADD COLUMN IF NOT EXISTS `TenderKey` VARCHAR(200) NULL;

-- 招标文件的各版（IsPdf：1 PDF 版、2 电子招标文件包、0 介质附件）
CREATE TABLE IF NOT EXISTS `pf_tenderfile` (
  `ID` VARCHAR(64) NOT NULL PRIMARY KEY,
  `SectionSourceID` VARCHAR(64) NOT NULL,
  `IsPreQualPart` VARCHAR(8) NOT NULL,
  `FileId` VARCHAR(64) NULL,
  `FileName` VARCHAR(260) NULL,
  `Version` VARCHAR(32) NULL,
  `Uploader` VARCHAR(64) NULL,
  `UploaderName` VARCHAR(100) NULL,
  `IsPdf` VARCHAR(8) NULL,
  `CreateTime` DATETIME NULL
) DEFAULT CHARSET=utf8mb4;

-- 投标人递交的投标文件记录（Status：0 已上传、1 已确认、2 已撤回）
CREATE TABLE IF NOT EXISTS `pf_bidfile` (
  `ID` VARCHAR(64) NOT NULL PRIMARY KEY,
  `SectionSourceID` VARCHAR(64) NOT NULL,
  `IsPreQualPart` VARCHAR(8) NULL,
  `CompanyId` VARCHAR(64) NOT NULL,
  `AttRelaId` VARCHAR(64) NULL,
  `IsPdf` VARCHAR(8) NULL,
  `UploadTime` DATETIME NULL,
  `Status` INT NOT NULL DEFAULT 0,
  `UpdateTime` DATETIME NULL
) DEFAULT CHARSET=utf8mb4;

-- 公告（UserId 为空的对所有人）
CREATE TABLE IF NOT EXISTS `pf_notice` (
  `id` VARCHAR(64) NOT NULL PRIMARY KEY,
  `UserId` VARCHAR(64) NULL,
  `noticeType` VARCHAR(8) NULL,
  `Title` VARCHAR(300) NULL,
  `CreateTime` DATETIME NULL
) DEFAULT CHARSET=utf8mb4;

-- 投标人的意见建议（frmAdvise 经 SetOpinionCollect 提交）
CREATE TABLE IF NOT EXISTS `pf_opinion` (
  `ID` VARCHAR(64) NOT NULL PRIMARY KEY,
  `MethodCode` VARCHAR(64) NULL,
  `MethodName` VARCHAR(200) NULL,
  `TendProjectNo` VARCHAR(100) NULL,
  `IsWhole` VARCHAR(8) NULL,
  `ByDept` VARCHAR(200) NULL,
  `ByMan` VARCHAR(100) NULL,
  `sType` VARCHAR(32) NULL,
  `Suggest` TEXT NULL,
  `KbDate` VARCHAR(32) NULL,
  `CreateTime` DATETIME NULL
) DEFAULT CHARSET=utf8mb4;
