// 替身（stand-in）：平台的意见收集（TenderSynchronousHelper.SetOpinionCollect 提交到 203.0.113.69:8090/SubmitAdvise.asp）。
// 请求为表单字段 xml=<xml><head>…</head><body>…</body></xml>；意见记入 pf_opinion，应答 <xml> 中 operDesc 为结果。
using System;
using System.Security;
using System.Web;
using System.Xml;

namespace BridaLin.ApiServer
{
    /// <summary>
    /// 意见收集
    /// </summary>
    public static class OpinionService
    {
        public static Reply Submit(string body)
        {
            string xml = HttpUtility.ParseQueryString(body)["xml"];
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(xml ?? string.Empty);
            }
            catch (XmlException ex)
            {
                return Answer("N", "提交失败：" + ex.Message);
            }
            Func<string, string> field = name =>
            {
                XmlNode node = doc.SelectSingleNode("//" + name);
                return node == null ? null : node.InnerText;
            };
            if (string.IsNullOrWhiteSpace(field("Suggest")))
            {
                return Answer("N", "提交失败：意见内容为空");
            }
            Db.Execute("insert into pf_opinion (ID, MethodCode, MethodName, TendProjectNo, IsWhole, ByDept, ByMan, sType, Suggest, KbDate, CreateTime) values (@id, @mc, @mn, @no, @w, @d, @m, @t, @s, @k, now())",
                "@id", Guid.NewGuid().ToString(), "@mc", field("MethodCode"), "@mn", field("MethodName"), "@no", field("TendProjectNo"), "@w", field("IsWhole"),
                "@d", field("ByDept"), "@m", field("ByMan"), "@t", field("sType"), "@s", field("Suggest"), "@k", field("KbDate"));
            return Answer("Y", "提交成功");
        }

        private static Reply Answer(string tag, string desc)
        {
            return new Reply(200, "text/xml", "<xml><operTag>" + tag + "</operTag><operDesc>" + SecurityElement.Escape(desc) + "</operDesc></xml>");
        }
    }
}
