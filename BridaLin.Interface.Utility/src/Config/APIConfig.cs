/*
 * Holds the e-signature service's host and application credentials, and builds every endpoint URL
 * from that single Host value. The fixed endpoints are static fields, computed once when APIConfig
 * is first used, so a later change to Config.Host does not reach them. The methods rebuild their
 * URL on each call, so they do pick up a changed Host.
 */
namespace BridaLin.Interface.Utility.Config
{
    public class APIConfig
    {
        #region 综合api
        public static string access_token = Config.Host + "/v1/oauth2/access_token";
       
        /// <summary>
        /// del_account keeps a {0} placeholder that the caller must fill with string.Format, unlike
        /// the URLs that the methods build directly.
        /// </summary>
        public static string del_account = Config.Host + "/v1/accounts/{0}";
        public static string get_account = Config.Host + "/v1/accounts/createByThirdPartyUserId";
        public static string get_UploadUrl = Config.Host + "/v1/files/getUploadUrl";
        
        /// <summary>
        /// 获取用户模板印章列表
        /// </summary>
        /// <param name="accountID"></param>
        /// <returns></returns>
        public static string get_personaltemplate(string accountID)
        {
            // IDs are concatenated without URL encoding, so an ID must not contain '/', '?' or
            // '&', or it would change the path or query.
            return Config.Host + "/v1/accounts/" + accountID + "/seals/personaltemplate";
        }

        public static string get_signflows = Config.Host + "/v1/signflows";
        /// <summary>
        /// 添加签署人待签署文档
        /// </summary>
        /// <param name="flowId"></param>
        /// <returns></returns>
        public static string add_documents(string flowId)
        {
            return Config.Host + "/v1/signflows/" + flowId + "/documents";
        }
        
        /// <summary>
        /// 设置平台自动签署单个位置信息
        /// </summary>
        /// <param name="flowId"></param>
        /// <returns></returns>
        public static string add_platformSign(string flowId)
        {
            return Config.Host + "/v1/signflows/" + flowId + "/signfields/platformSign";
        }
        /// <summary>
        /// 添加签署区域
        /// </summary>
        /// <param name="flowId"></param>
        /// <returns></returns>
        public static string add_handSign(string flowId)
        {
            return Config.Host + "/v1/signflows/" + flowId + "/signfields/handSign";
        }
        /// <summary>
        /// 手动发起已定义好的签署流程
        /// </summary>
        public static string start_signflow(string flowId)
        {
            return Config.Host + "/v1/signflows/" + flowId + "/start";
        }
        
        /// <summary>
        /// 签署人执行签署流程
        /// </summary>
        /// <param name="flowId"></param>
        /// <returns></returns>
        public static string get_executeUrl(string flowId, string accountId)
        {
            // urlType is always 0 here. For example, flowId "f1" and accountId "a2" give Host +
            // "/v1/signflows/f1/executeUrl?accountId=a2&urlType=0".
            return Config.Host + "/v1/signflows/" + flowId + "/executeUrl" + "?accountId=" + accountId + "&urlType=0";
        }
        /// <summary>
        /// 查看文档资料
        /// </summary>
        /// <param name="flowId"></param>
        /// <returns></returns>
        public static string get_documentUrl(string flowId)
        {
            // The resulting URL is identical to the one add_documents returns for the same flowId.
            return string.Format(Config.Host + "/v1/signflows/{0}/documents", flowId);
        }

        
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static string get_SignPwd(string accountId)
        {
            // Only accountId fills the {0} slot, and Host is joined into the format string before
            // formatting.
            return string.Format(Config.Host + "/v1/accounts/{0}/setSignPwd", accountId);
        }


        /// <summary>
        /// 设置文件生成印章
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static string set_ESignImg(string accountId)
        {
            return string.Format(Config.Host + "/v1/accounts/{0}/seals/image", accountId);
        }



        #endregion
    }
    /// <summary>
    /// Host has no trailing slash, because every path that APIConfig appends to it starts with one.
    /// </summary>
    public class Config
    {
        //应用ID
        public static string AppId = "YOUR_APP_ID";
        //应用密钥
        public static string App_Secret = "YOUR_APP_SECRET";
        //域名
        public static string Host = "https://smlopenapi.esign.cn";

       
    }
}
