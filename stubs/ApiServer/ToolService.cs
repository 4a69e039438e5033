// 替身（stand-in）：平台的 XML 工具服务（GlobalInI.TenderUrl = .../services/api/ToolService/）。
// 请求：POST {TenderUrl}{方法}?xml=，请求体是 XML 文本的 JSON 字符串（HttpClientHelper.GetString）；
// 应答：DTO 的 XmlSerializer 文本（TenderSynchronousHelper 用 XMLHelp.LoadFromXmlStr 解析）。
// 数据：项目的表 tb_project / tb_bidsection / tb_tender / tb_bidder / tb_bidderrecord，
// 加平台自有的表 pf_*（platform.sql）：代理机构、标段的平台时间、招标文件版本、投标文件记录、公告。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Newtonsoft.Json;
using VELTATEC.Model.Synchronous;

namespace BridaLin.ApiServer
{
    /// <summary>
    /// XML 工具服务
    /// </summary>
    public static class ToolService
    {
        /// <summary>
        /// 标段（平台标段号 = tb_bidsection.SectionSourceID）连同项目、招标人、代理机构和平台时间
        /// </summary>
        private const string SectionSql = @"select s.BidSectionID, s.SectionSourceID, s.BidSectionNum, s.BidSectionName, s.OpenDate, s.OpenAddress,
 s.AuditType, s.IsOnline, s.IsUseCA, s.EncryptType, s.IsBiddingByLaw, s.IsNegotiation, s.BidTimeInterval, s.ProjectType,
 s.DepositAmount, s.VersionNum, s.IsNeedTwoRoundQuote, s.DeadLine, s.QuoteContent, f.TenderGuid, f.TenderKey,
 p.ProjectID, p.ProjectNumber, p.ProjectName, f.TendWaysName, t.TenderName,
 f.AgencyId, a.AgencyName, f.TendFileGetStartTime, f.TendFileGetEndTime, f.BidFileSubmitEndTime
 from tb_bidsection s
 join tb_project p on p.ProjectID = s.ProjectID
 join pf_bidsection f on f.SectionSourceID = s.SectionSourceID
 left join tb_tender t on t.TenderID = p.TenderID
 left join pf_agency a on a.AgencyId = f.AgencyId";

        public static Reply Call(string method, string body)
        {
            string xml = string.IsNullOrEmpty(body) ? string.Empty : (body.TrimStart().StartsWith("\"") ? JsonConvert.DeserializeObject<string>(body) : body);
            xml = (xml ?? string.Empty).TrimStart('\uFEFF');
            switch (method.ToLowerInvariant())
            {
                case "pushjointendprojectlist":
                case "getpaytendprojectlist":
                    return Xml(ProjectList(Read<ToolTendProjectServiceDto>(xml), true));
                case "pushnewtendprojectlist":
                case "pushtendprojectlist":
                    return Xml(ProjectList(Read<ToolTendProjectServiceDto>(xml), false));
                case "pushbidsectioninfo":
                    return Xml(SectionInfo(Read<ToolBidSectionDto>(xml)));
                case "pushtenderfile":
                    return Xml(TenderFile(Read<ToolSendTenderFileServiceDto>(xml)));
                case "pushtendfilerecordlist":
                    return Xml(TenderFileRecords(Read<ToolSendTenderFileServiceDto>(xml)));
                case "addtenderfile":
                case "pushfileattachment":
                    return Xml(AddTenderFile(Read<ToolSendTenderFileServiceDto>(xml)));
                case "pushtendprojectinfo":
                    return Xml(ProjectInfo(Read<ToolDepositServiceDto>(xml)));
                case "addbidfile":
                    return Xml(AddBidFile(Read<ToolSendTenderFileServiceDto>(xml)));
                case "selectbidfile":
                    return Xml(SelectBidFile(Read<ToolSendTenderFileServiceDto>(xml)));
                case "revertbidfile":
                    return Xml(ChangeBidFile(Read<ToolSendTenderFileServiceDto>(xml), -1, 2, true));
                case "getdomainbyagencyid":
                    return new Reply(200, "text/plain", AgencyDomain(xml));
                default:
                    return new Reply(404, "text/plain", "no tool-service method " + method);
            }
        }

        private static T Read<T>(string xml) where T : class
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// DTO 写成 UTF-8 的 XML 文本（与 XMLHelp.SaveToXMLString 同样的 XmlSerializer 形式）
        /// </summary>
        private static Reply Xml<T>(T dto)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                using (StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)))
                {
                    serializer.Serialize(writer, dto);
                }
                return new Reply(200, "text/xml", Encoding.UTF8.GetString(stream.ToArray()));
            }
        }

        private static DateTime? Date(Dictionary<string, object> row, string name)
        {
            object v;
            return row.TryGetValue(name, out v) && v is DateTime ? (DateTime?)v : null;
        }

        /// <summary>
        /// 一个标段行 → ToolBidSectionDto
        /// </summary>
        private static ToolBidSectionDto ToSection(Dictionary<string, object> r, string companyId)
        {
            DateTime? open = Date(r, "OpenDate");
            ToolBidSectionDto s = new ToolBidSectionDto();
            s.BidSectionId = r.Str("SectionSourceID");
            s.BidSectionNo = r.Str("BidSectionNum");
            s.BidSectionName = r.Str("BidSectionName");
            s.OpenBidTime = r.Str("OpenDate");
            s.OpenBidPlace = r.Str("OpenAddress");
            s.IsPrePart = r.Int("AuditType") == 1 ? "1" : "0";
            s.IsOnLine = r.Int("IsOnline");
            s.IsUseCA = r.Int("IsUseCA");
            s.IsBiddingByLaw = r.Int("IsBiddingByLaw");
            s.IsNegotiation = r.Int("IsNegotiation");
            s.OpenDecipheringTime = r.Int("BidTimeInterval").ToString();
            s.EncryptType = r.Int("EncryptType");
            s.DepositFee = r.Str("DepositAmount");
            s.TenderName = r.Str("TenderName");
            s.TendAgencyOrgName = r.Str("AgencyName");
            s.TendProjectId = r.Str("ProjectID");
            s.TendProjectNo = r.Str("ProjectNumber");
            s.TendProjectName = r.Str("ProjectName");
            s.TendWaysName = r.Str("TendWaysName");
            s.ProjectTypeCode = r.Str("ProjectType");
            s.TendFileGetStartTime = r.Str("TendFileGetStartTime");
            s.TendFileGetEndTime = r.Str("TendFileGetEndTime");
            s.BidFileSubmitEndTime = r.Str("BidFileSubmitEndTime");
            // 开标前为“投标文件编制”（1），之后为已开标（2）
            s.ProjectStatus = open.HasValue && open.Value <= DateTime.Now ? "2" : "1";
            Guid agency;
            if (Guid.TryParse(r.Str("AgencyId"), out agency))
            {
                s.AgencyId = agency;
            }
            if (!string.IsNullOrEmpty(companyId))
            {
                // 本单位在该标段有未撤回的投标文件记录即为已递交
                s.BidFileSubmitStatus = Db.Query("select 1 from pf_bidfile where SectionSourceID=@s and CompanyId=@c and Status<>2", "@s", s.BidSectionId, "@c", companyId).Count > 0 ? "1" : "0";
            }
            s.IsDownload = Db.Query("select 1 from pf_tenderfile where SectionSourceID=@s", "@s", s.BidSectionId).Count > 0 ? 1 : 0;
            return s;
        }

        /// <summary>
        /// 项目列表：joined 为真时只列该单位（UserId）参加的标段（tb_bidderrecord），否则按代理机构（AgencyId）
        /// </summary>
        private static ToolTendProjectServiceDto ProjectList(ToolTendProjectServiceDto q, bool joined)
        {
            StringBuilder sql = new StringBuilder(SectionSql).Append(" where 1=1");
            List<object> args = new List<object>();
            if (joined)
            {
                sql.Append(" and exists (select 1 from tb_bidderrecord r where r.BidSectionID = s.BidSectionID and r.BidderID = @user)");
                args.AddRange(new object[] { "@user", q.UserId });
            }
            else if (!string.IsNullOrEmpty(q.AgencyId))
            {
                sql.Append(" and f.AgencyId = @agency");
                args.AddRange(new object[] { "@agency", q.AgencyId });
            }
            if (!string.IsNullOrEmpty(q.TendProjectName))
            {
                sql.Append(" and (p.ProjectName like @name or p.ProjectNumber like @name)");
                args.AddRange(new object[] { "@name", "%" + q.TendProjectName + "%" });
            }
            if (q.IsUseCA.HasValue)
            {
                sql.Append(" and s.IsUseCA = @ca");
                args.AddRange(new object[] { "@ca", q.IsUseCA.Value });
            }
            DateTime openDay;
            if (DateTime.TryParse(q.OpenBidTime, out openDay))
            {
                sql.Append(" and date(s.OpenDate) = @openday");
                args.AddRange(new object[] { "@openday", openDay.Date });
            }
            if (!string.IsNullOrEmpty(q.BidSectionId))
            {
                sql.Append(" and s.SectionSourceID = @sid");
                args.AddRange(new object[] { "@sid", q.BidSectionId });
            }
            sql.Append(" order by s.OpenDate desc, s.BidSectionNum");
            List<Dictionary<string, object>> rows = Db.Query(sql.ToString(), args.ToArray());
            ToolTendProjectServiceDto reply = new ToolTendProjectServiceDto();
            reply.UserId = q.UserId;
            reply.PageIndex = q.PageIndex;
            reply.PageSize = q.PageSize;
            reply.TotalNum = rows.Count;
            if (q.PageSize > 0)
            {
                rows = rows.Skip(Math.Max(q.PageIndex - 1, 0) * q.PageSize).Take(q.PageSize).ToList();
            }
            reply.LstBidSection = rows.Select(r => ToSection(r, joined ? q.UserId : null)).ToList();
            reply.TendProjectList = new List<ToolTendProjectDto>();
            foreach (IGrouping<string, ToolBidSectionDto> g in reply.LstBidSection.GroupBy(s => s.TendProjectId))
            {
                ToolBidSectionDto first = g.First();
                ToolTendProjectDto p = new ToolTendProjectDto();
                p.TendProjectId = Guid.Parse(g.Key);
                p.TendProjectNo = first.TendProjectNo;
                p.ProjectNo = first.TendProjectNo;
                p.TendProjectName = first.TendProjectName;
                p.TenderName = first.TenderName;
                p.TendAgencyOrgName = first.TendAgencyOrgName;
                p.TendWaysName = first.TendWaysName;
                p.ProjectTypeCode = first.ProjectTypeCode;
                p.Number = first.Number;
                p.IsPreQual = first.IsPrePart;
                p.LstBidSection = g.ToList();
                reply.TendProjectList.Add(p);
            }
            return reply;
        }

        private static List<Dictionary<string, object>> Section(string sectionSourceId)
        {
            return Db.Query(SectionSql + " where s.SectionSourceID = @sid", "@sid", sectionSourceId);
        }

        /// <summary>
        /// 标段状态
        /// </summary>
        private static ToolBidSectionDto SectionInfo(ToolBidSectionDto q)
        {
            List<Dictionary<string, object>> rows = Section(q.BidSectionId);
            return rows.Count == 0 ? null : ToSection(rows[0], null);
        }

        private static List<Dictionary<string, object>> TenderFiles(string sectionSourceId, string isPre, string isPdf)
        {
            return Db.Query("select FileId, FileName, Version, Uploader, UploaderName, IsPdf, CreateTime from pf_tenderfile where SectionSourceID=@s and IsPreQualPart=@p"
                + (isPdf == null ? string.Empty : " and IsPdf=@pdf") + " order by CreateTime desc, IsPdf desc",
                "@s", sectionSourceId, "@p", isPre == "1" ? "1" : "0", "@pdf", isPdf);
        }

        /// <summary>
        /// 最新的招标文件（IsPdf 1 为 PDF 版、2 为电子招标文件包），附件为介质附件（IsPdf 0）
        /// </summary>
        private static ToolSendTenderFileDto TenderFile(ToolSendTenderFileServiceDto q)
        {
            ToolSendTenderFileDto reply = new ToolSendTenderFileDto();
            List<Dictionary<string, object>> files = TenderFiles(q.BidSectionId, q.IsPreQualPart, q.IsPdf);
            if (files.Count == 0)
            {
                reply.operTag = "N";
                reply.operDesc = "未找到招标文件";
                return reply;
            }
            reply.operTag = "Y";
            reply.FileId = files[0].Str("FileId");
            reply.FileName = files[0].Str("FileName");
            reply.AttchmentList = TenderFiles(q.BidSectionId, q.IsPreQualPart, "0")
                .Select(r => new ToolAttachmentDto { Name = r.Str("FileName"), CreateTime = r.Str("CreateTime") }).ToList();
            return reply;
        }

        /// <summary>
        /// 招标文件的上传记录
        /// </summary>
        private static ToolSendTenderFileServiceDto TenderFileRecords(ToolSendTenderFileServiceDto q)
        {
            q.RecordList = TenderFiles(q.BidSectionId, q.IsPreQualPart, null).Where(r => r.Str("IsPdf") != "0").Select(r => new ToolTenderFileRecordDto
            {
                TenderFileName = r.Str("FileName"),
                Version = r.Str("Version"),
                Creator = r.Str("Uploader"),
                CreateTime = r.Str("CreateTime"),
                CreateName = r.Str("UploaderName"),
            }).ToList();
            return q;
        }

        /// <summary>
        /// 登记招标文件（代理机构上传）
        /// </summary>
        private static ToolReviewDto AddTenderFile(ToolSendTenderFileServiceDto q)
        {
            if (Section(q.BidSectionId).Count == 0)
            {
                return new ToolReviewDto { operTag = "N", operDesc = "标段不存在" };
            }
            Db.Execute("insert into pf_tenderfile (ID, SectionSourceID, IsPreQualPart, FileId, FileName, Version, Uploader, UploaderName, IsPdf, CreateTime) values (@id, @s, @p, @f, @n, @v, @u, @un, @pdf, now())",
                "@id", Guid.NewGuid().ToString(), "@s", q.BidSectionId, "@p", q.IsPreQualPart == "1" ? "1" : "0", "@f", q.TenderFileAttRelaId,
                "@n", q.TenderFileTZCAttRelaId, "@v", q.Version, "@u", q.Uploader, "@un", q.UploaderName, "@pdf", q.IsPdf);
            return new ToolReviewDto { operTag = "Y" };
        }

        /// <summary>
        /// 标段详情（开标信息、招标文件变更号等）
        /// </summary>
        private static ToolBidSectionInfoDto ProjectInfo(ToolDepositServiceDto q)
        {
            List<Dictionary<string, object>> rows = Section(q.BidSectionId);
            if (rows.Count == 0)
            {
                return null;
            }
            Dictionary<string, object> r = rows[0];
            ToolBidSectionInfoDto d = new ToolBidSectionInfoDto();
            d.bidSectionID = r.Str("SectionSourceID");
            d.TenderProjectID = r.Str("ProjectID");
            d.bidSectionCode = r.Str("BidSectionNum");
            d.bidSectionName = r.Str("BidSectionName");
            d.bidOpeningTime = r.Str("OpenDate");
            d.bidOpeningAddress = r.Str("OpenAddress");
            d.bidDocReferEndTime = r.Str("BidFileSubmitEndTime");
            d.tenderDocGetStartTime = r.Str("TendFileGetStartTime");
            d.tenderDocDeadLine = r.Str("TendFileGetEndTime");
            d.projectCode = r.Str("ProjectNumber");
            d.projectName = r.Str("ProjectName");
            d.tenderProjectCode = r.Str("ProjectNumber");
            d.tenderProjectName = r.Str("ProjectName");
            d.TenderName = r.Str("TenderName");
            d.tenderAgencyName = r.Str("AgencyName");
            d.TBBZJ = r.Str("DepositAmount");
            d.ProjectTypeCode = r.Str("ProjectType");
            d.IsPrePart = r.Int("AuditType") == 1 ? "1" : "0";
            d.IsOnLine = r.Int("IsOnline");
            d.IsUseCA = r.Int("IsUseCA");
            d.EncryptType = r.Int("EncryptType");
            d.OpenDecipheringTime = r.Int("BidTimeInterval");
            d.VersionNum = r.Str("VersionNum");
            d.IsNeedTwoRoundQuote = r.Int("IsNeedTwoRoundQuote");
            d.DeadLine = Date(r, "DeadLine");
            d.QuoteContent = r.Str("QuoteContent");
            // 招标人的解密密钥（投标文件加密串的后一半，解密服务以之解密）
            d.TenderGuid = r.Str("TenderGuid");
            d.TenderKey = r.Str("TenderKey");
            List<Dictionary<string, object>> files = TenderFiles(d.bidSectionID, d.IsPrePart, null).Where(f => f.Str("IsPdf") != "0").ToList();
            if (files.Count > 0)
            {
                // 招标文件每换一版，变更号随之改变（客户端据此提示重新进入项目）
                d.NewTenderFileChangeId = files[0].Str("FileId");
                d.FileVersion = files[0].Str("Version");
            }
            return d;
        }

        /// <summary>
        /// 投标截止时间是否已过
        /// </summary>
        private static bool Closed(string sectionSourceId, out string reason)
        {
            List<Dictionary<string, object>> rows = Section(sectionSourceId);
            reason = null;
            if (rows.Count == 0)
            {
                reason = "标段不存在";
                return true;
            }
            DateTime? end = Date(rows[0], "BidFileSubmitEndTime");
            if (end.HasValue && end.Value <= DateTime.Now)
            {
                reason = "已过投标文件递交截止时间";
                return true;
            }
            return false;
        }

        /// <summary>
        /// 登记投标文件（状态 0 已上传）
        /// </summary>
        private static ToolReviewDto AddBidFile(ToolSendTenderFileServiceDto q)
        {
            string reason;
            if (Closed(q.BidSectionId, out reason))
            {
                return new ToolReviewDto { operTag = "N", operDesc = reason };
            }
            Db.Execute("insert into pf_bidfile (ID, SectionSourceID, IsPreQualPart, CompanyId, AttRelaId, IsPdf, UploadTime, Status, UpdateTime) values (@id, @s, @p, @c, @a, @pdf, @t, 0, now())",
                "@id", Guid.NewGuid().ToString(), "@s", q.BidSectionId, "@p", q.IsPreQualPart, "@c", q.CompanyId, "@a", q.TenderFileAttRelaId,
                "@pdf", q.IsPdf, "@t", q.UploadTime == DateTime.MinValue ? DateTime.Now : q.UploadTime);
            return new ToolReviewDto { operTag = "Y" };
        }

        /// <summary>
        /// 确认本单位在标段中的投标文件（0→1）：有未撤回的投标文件即为“Y”，确认过的再问仍为“Y”
        /// </summary>
        private static ToolReviewDto SelectBidFile(ToolSendTenderFileServiceDto q)
        {
            Db.Execute("update pf_bidfile set Status=1, UpdateTime=now() where SectionSourceID=@s and IsPreQualPart=@p and CompanyId=@c and Status=0",
                "@s", q.BidSectionId, "@p", q.IsPreQualPart, "@c", q.CompanyId);
            bool exists = Db.Query("select 1 from pf_bidfile where SectionSourceID=@s and IsPreQualPart=@p and CompanyId=@c and Status<>2",
                "@s", q.BidSectionId, "@p", q.IsPreQualPart, "@c", q.CompanyId).Count > 0;
            return exists ? new ToolReviewDto { operTag = "Y" } : new ToolReviewDto { operTag = "N", operDesc = "未找到投标文件记录" };
        }

        /// <summary>
        /// 撤回（→2）本单位在标段中的投标文件（截止时间前）
        /// </summary>
        private static ToolReviewDto ChangeBidFile(ToolSendTenderFileServiceDto q, int from, int to, bool beforeDeadline)
        {
            string reason;
            if (beforeDeadline && Closed(q.BidSectionId, out reason))
            {
                return new ToolReviewDto { operTag = "N", operDesc = reason };
            }
            int n = Db.Execute("update pf_bidfile set Status=@to, UpdateTime=now() where SectionSourceID=@s and IsPreQualPart=@p and CompanyId=@c and Status<>2"
                + (from >= 0 ? " and Status=@from" : string.Empty),
                "@to", to, "@s", q.BidSectionId, "@p", q.IsPreQualPart, "@c", q.CompanyId, "@from", from);
            return n > 0 ? new ToolReviewDto { operTag = "Y" } : new ToolReviewDto { operTag = "N", operDesc = "未找到投标文件记录" };
        }

        /// <summary>
        /// 代理机构的域名（含 servicecommon 的走 /servicescommon/）
        /// </summary>
        private static string AgencyDomain(string agencyId)
        {
            List<Dictionary<string, object>> rows = Db.Query("select Domain from pf_agency where AgencyId=@a", "@a", agencyId);
            return rows.Count == 0 ? string.Empty : rows[0].Str("Domain");
        }

        /// <summary>
        /// 公告服务（notice.example:18090/data-mount-rec/item）：用户的公告，分页，JSON 列表
        /// </summary>
        public static Reply Notices(string userId, string pageNum, string pageSize)
        {
            int page = Math.Max(1, int.TryParse(pageNum, out page) ? page : 1);
            int size = int.TryParse(pageSize, out size) && size > 0 ? size : 10;
            List<Dictionary<string, object>> rows = Db.Query("select id, noticeType, Title, CreateTime from pf_notice where UserId is null or UserId=@u order by CreateTime desc limit @skip, @size",
                "@u", userId, "@skip", (page - 1) * size, "@size", size);
            return JsonRoutes.Json(rows);
        }
    }
}
