/*
 * Requests a service token with a GET that has no headers or content type. When the reply's code
 * is "0", it returns data.token, and for an empty reply or any other code it returns null;
 * GetESignToken calls this before every API request.
 */
using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


using BridaLin.Interface.Utility.Http;

namespace BridaLin.Interface.Utility
{
    public class GetToken
    {
        /// <summary>
        /// 获取e签宝口令
        /// </summary>
        /// <param name="apiUrl"></param>
        /// <returns></returns>
        public static string token(string apiUrl)
        {
            string token = null;

            string responseText = SendHttp.Get(apiUrl, null, null);
            if (!string.IsNullOrEmpty(responseText))
            {
                JObject json = (JObject)JsonConvert.DeserializeObject(responseText);
                if ("0".Equals(json["code"].ToString()))
                {
                    string data = null;
                    data = json["data"].ToString();
                    // The data node is turned back into text and parsed again before the token is
                    // read from it.
                    JObject dataJson = (JObject)JsonConvert.DeserializeObject(data);
                    token = dataJson["token"].ToString();
                }
                else
                {
                    // The code and message are read here but not returned, so callers only see
                    // null.
                    string code = json["code"].ToString();
                    string msg = json["message"].ToString();
                }
            }
            return token;

        }
    }
}
