/*
 * Proxy for questionnaire records. Unlike the other proxies here, its address comes from
 * ServiceConfig.ToolAzureBaseAddr rather than ToolAzureAddr, so both paths below resolve against
 * that base.
 */
using BridaLin.IBLL;
using BridaLin.Model; 
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class QuestionnaireService : IQuestionnaireBLL
    {
        /// <summary>
        /// 服务器IP地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureBaseAddr;

        /// <summary>
        /// 插入一条调查问卷记录
        /// </summary>
        public bool Insert(QuestionnaireModel model)
        {
            string url = _serviceAddr + "/api/questionnaire/insert/";
            var result = HttpClientHelper.Get<bool, QuestionnaireModel>(url, model);
            return result;
        }


        /// <summary>
        /// 判断投标商是否调查过，调查过，则不允许再插入
        /// </summary>
        public bool IsBidderInsert(string bidderId)
        {
            // This method only asks the remote side. Insert performs no such check itself, so a
            // caller has to test this result before inserting.
            string url = _serviceAddr + "/api/questionnaire/IsBidderInsert/";
            var result = HttpClientHelper.Get<bool, string>(url, bidderId);
            return result;
        }
    }
}
