/*
 * Wraps a remote e-signature service's REST API in one object, with each method sending one
 * request. Every API method first fetches a fresh token through GetESignToken, builds headers from
 * the configured AppId and that token, sends JSON through SendHttp and reads the reply's "code"
 * field, where "0" means success. The ids one call returns feed later calls. The accountId from
 * creating a user goes to the seal, password, sign-field and sign-link calls. The fileId from the
 * upload and the flowId from creating a flow go to adding documents and sign fields, and the
 * flowId alone is used to start the flow, get the sign link and read its documents. Results come
 * back as a bool, an empty string or a Tuple whose second item holds an id or a message.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BridaLin.Interface.Utility.Config;
using BridaLin.Interface.Utility.Http;
using BridaLin.Model;

namespace BridaLin.Interface.Utility
{
    public class ESignService
    {
        /// <summary>
        /// Holds the one shared instance that Instance hands out.
        /// </summary>
        private static ESignService instance = null;

        /// <summary>
        /// 获取单例
        /// </summary>
        public static ESignService Instance()
        {
            // The first call creates the object and every later call returns that same object.
            if (instance == null)
            {
                instance = new ESignService();
            }
            return instance;
        }

        #region 1.获取e签宝口令
        /// <summary>
        /// Builds the token request URL from the configured app id and secret with
        /// grantType=client_credentials, and returns the token, or null when none was issued. Each
        /// API method calls this once per request, so no token is kept between calls here.
        /// </summary>
        public string GetESignToken()
        {
            string apiUrl = APIConfig.access_token
                         + "?" + "appId=" + Config.Config.AppId
                         + "&" + "secret=" + Config.Config.App_Secret
                         + "&grantType=client_credentials";

            string token = GetToken.token(apiUrl);

            return token;
        }
        #endregion

        #region 2.删除e签宝个人用户
        public bool ESignDelUserByAccountId(string accountId)
        {
            // As with the other calls, an empty token gives false without sending the request.
            string token = GetESignToken();
            if (string.IsNullOrEmpty(token))
            {
                return false;
            }

            // APIConfig.del_account is a format string whose {0} receives the account id.
            string del_account = string.Format(APIConfig.del_account, accountId);
            Dictionary<string, string> headers = SendHttp.buildHeaders(Config.Config.AppId, token);
            string contentType = "application/json";

            // The DELETE is sent with an empty body, and an empty reply counts as failure.
            string responseText = SendHttp.Del(del_account, headers, "", contentType);
            if (string.IsNullOrEmpty(responseText))
            {
                return false;
            }
            JObject json;
            try
            {
                // The as cast yields null when the reply parses to a JSON array or plain value
                // rather than an object, and the check below turns that into false.
                json = JsonConvert.DeserializeObject(responseText) as JObject;
            }
            catch (JsonException)
            {
                return false;
            }
            // Any non-zero code, and also an empty, unreadable or code-less response, gives false.
            if (json != null && json["code"] != null && json["code"].ToString() == "0")
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 3.创建个人用户
        /// <summary>
        /// 创建个人用户
        /// </summary>
        /// <param name="userInfo">证件类型目前只支持CRED_PSN_CH_IDCARD</param>
        public Tuple<bool, string> ESignCreateByThirdPartyUserId(ESignUserInfo userInfo)
        {
            string accountId = string.Empty;
            string token = GetESignToken();
            if (!string.IsNullOrEmpty(token))
            {
                // The request body copies the user's fields, and idType always comes from
                // ESignUserInfo as CRED_PSN_CH_IDCARD.
                JObject obj = new JObject();
                obj.Add("thirdPartyUserId", userInfo.thirdPartyUserId);
                obj.Add("name", userInfo.name);
                obj.Add("idType", userInfo.idType);
                obj.Add("idNumber", userInfo.idNumber);
                obj.Add("mobile", userInfo.mobile);
                obj.Add("email", userInfo.email);

                string url = APIConfig.get_account;
                Dictionary<string, string> headers = SendHttp.buildHeaders(Config.Config.AppId, token);
                String contentType = "application/json";
                String responseText = SendHttp.Post(url, headers, obj.ToString(), contentType);
                JObject json = (JObject)JsonConvert.DeserializeObject(responseText);
                // Two codes are accepted, "0" and "53000000", and both paths read data.accountId,
                // so the reply must carry it for either code.
                if (json["code"].ToString() == "0"
                    || json["code"].ToString() == "53000000")
                {
                    accountId = json["data"]["accountId"].ToString();
                    return new Tuple<bool, string>(true, accountId);
                }
                else
                {
                    // For any other code, Item2 holds the service's message instead of an account
                    // id, so callers must check Item1 before using Item2 as an id.
                    return new Tuple<bool, string>(false, json["message"].ToString());
                }
            }
            else
            {
                // A missing token also returns a message in Item2 rather than an id.
                return new Tuple<bool, string>(false, "获取口令失败!");
            }

        }
        #endregion

        #region 4.创建个人印章
        /// <summary>
        /// Creates a red square seal whose alias is the user's name followed by 之印. It returns
        /// nothing and does not examine the response text, so callers get no result from it.
        /// </summary>
        public void ESignCreatePersonalTemplate(ESignUserInfo userInfo)
        {
            string token = GetESignToken();
            if (!string.IsNullOrEmpty(token))
            {
                JObject obj = new JObject();
                obj.Add("alias", string.Format("{0}之印", userInfo.name));      //别名长度>20%==>异常
                obj.Add("color", "RED");
                obj.Add("type", "SQUARE");

                // userInfo.accountId must already hold the account id, such as Item2 from a
                // successful ESignCreateByThirdPartyUserId.
                string url = APIConfig.get_personaltemplate(userInfo.accountId);
                Dictionary<string, string> headers = SendHttp.buildHeaders(Config.Config.AppId, token);
                String contentType = "application/json";
                String responseText = SendHttp.Post(url, headers, obj.ToString(), contentType);
            }
        }
        #endregion

        #region 5.创建图片印章
        /// <summary>
        /// Creates an image seal for model.accountId from model.data, which is sent as BASE64 seal
        /// content with transparentFlag set to true. Like the personal seal call, it returns
        /// nothing.
        /// </summary>
        public void ESignSealsImage(ESignSealImgModel model)
        {
            string token = GetESignToken();
            if (!string.IsNullOrEmpty(token))
            {
                JObject obj = new JObject();
                obj.Add("alias", "图片印章");
                obj.Add("color", "RED");
                obj.Add("type", "BASE64");
                obj.Add("data", model.data);
                obj.Add("transparentFlag", true);

                string url = APIConfig.set_ESignImg(model.accountId);
                Dictionary<string, string> headers = SendHttp.buildHeaders(Config.Config.AppId, token);
                String contentType = "application/json";
                String responseText = SendHttp.Post(url, headers, obj.ToString(), contentType);
            }
        }
        #endregion

        #region 6.为合同上传申请临时地址
        /// <summary>
        /// Uploads a local file in two steps: it asks for an upload URL by sending the file's MD5
        /// and size, then PUTs the file to that URL. Item1 is true only when the PUT returns HTTP
        /// 200, and then Item2 is the fileId later used by ESignAddFlowDocuments and ESignHandSign.
        /// </summary>
        public Tuple<bool, string> ESignGetUploadUrl(ESignFileInfo fileInfo)
        {
            string token = GetESignToken();
            if (!string.IsNullOrEmpty(token))
            {
                // The same base64 MD5 goes into the request body and again into the PUT headers,
                // so both steps describe the same file bytes.
                string contentMd5 = GetFileInfo.GetContentMD5FromFile(fileInfo.filepath);
                // GetFileLength gives kilobytes rounded up, not bytes, so a 1500-byte file is sent
                // with fileSize 2.
                int fileSize = GetFileInfo.GetFileLength(fileInfo.filepath);

                JObject obj = new JObject();
                obj.Add("contentMd5", contentMd5);
                // fileMime is fixed to application/octet-stream by ESignFileInfo, and the PUT
                // below uses the same type.
                obj.Add("contentType", fileInfo.fileMime);
                obj.Add("fileName", fileInfo.fileName);
                obj.Add("fileSize", fileSize);

                string url = APIConfig.get_UploadUrl;
                Dictionary<string, string> headers = SendHttp.buildHeaders(Config.Config.AppId, token);
                String contentType = "application/json";
                String responseText = SendHttp.Post(url, headers, obj.ToString(), contentType);
                JObject json;

                if (!string.IsNullOrEmpty(responseText))
                {
                    json = (JObject)JsonConvert.DeserializeObject(responseText);
                    if ("0".Equals(json["code"].ToString()))
                    {
                        string data = null;
                        // The data node is turned back into text and parsed again as its own
                        // object before uploadUrl and fileId are read from it.
                        data = json["data"].ToString();
                        JObject dataJson = (JObject)JsonConvert.DeserializeObject(data);
                        String uploadUrl = dataJson["uploadUrl"].ToString();
                        String fileId = dataJson["fileId"].ToString();
                        int result = SendHttp.SendPUT(uploadUrl, fileInfo.filepath, SendHttp.getPUTHeaders(contentMd5, "UTF-8"), fileInfo.fileMime);
                        if (200 == result)
                        {
                            return new Tuple<bool, string>(true, fileId);
                        }
                        else
                        {
                            // A non-200 upload drops the fileId the service already issued and
                            // returns a generic message.
                            return new Tuple<bool, string>(false, "服务器异常");
                        }
                    }
                    else
                    {
                        // For service errors, the code and message are joined into one string in
                        // Item2.
                        string code = json["code"].ToString();
                        string msg = json["message"].ToString();
                        string mystr = "错误码Code = " + code + ", 错误信息msg = " + msg;
                        return new Tuple<bool, string>(false, mystr);
                    }
                }
            }
            // Reached when the token is missing or the reply is empty, and Item2 is then an empty
            // string.
            return new Tuple<bool, string>(false, "");
        }
        #endregion

        #region 7.创建签署流程,指定文件
        /// <summary>
        /// 创建签署流程
        /// </summary>
        /// <param name="configInfoModel"></param>
        public Tuple<bool, string> ESignCreateSignFlows(ESignConfigInfo configInfoModel)
        {
            string token = GetESignToken();
            if (!string.IsNullOrEmpty(token))
            {
                // Only businessScene, noticeDeveloperUrl and redirectUrl come from the model.
                // Whatever the model holds, autoArchive is sent as the boolean true, noticeType as
                // an empty string and signPlatform as "1", and initiatorAccountId is not sent.
                JObject obj = new JObject();
                obj.Add("autoArchive", true);
                obj.Add("businessScene", configInfoModel.businessScene);
                JObject configInfo = new JObject();
                configInfo.Add("noticeDeveloperUrl", configInfoModel.noticeDeveloperUrl);
                configInfo.Add("noticeType", "");
                configInfo.Add("redirectUrl", configInfoModel.redirectUrl);
                configInfo.Add("signPlatform", "1");
                obj.Add("configInfo", configInfo);

                string url = APIConfig.get_signflows;
                Dictionary<string, string> headers = SendHttp.buildHeaders(Config.Config.AppId, token);
                String contentType = "application/json";
                String responseText = SendHttp.Post(url, headers, obj.ToString(), contentType);
                JObject json = (JObject)JsonConvert.DeserializeObject(responseText);
                if (json["code"].ToString() == "0")
                {
                    // This flowId is what ESignAddFlowDocuments, ESignHandSign, ESignFlowStart,
                    // ESignExecuteUrl and ESignGetFlowDocument take.
                    string flowId = json["data"]["flowId"].ToString();

                    return new Tuple<bool, string>(true, flowId);
                }
            }
            // A missing token and a non-zero code both give (false, "").
            return new Tuple<bool, string>(false, "");
        }
        #endregion

        #region 8.添加流程文件文档

        /// <summary>
        /// 添加流程文件文档
        /// </summary>
        /// <param name="fileInfo"></param>
        public bool ESignAddFlowDocuments(ESignFileInfo fileInfo)
        {
            string token = GetESignToken();
            if (!string.IsNullOrEmpty(token))
            {
                // fileInfo must carry the fileId from the upload and the flowId from the created
                // flow, and each call adds exactly one file to the docs array.
                JObject obj = new JObject();
                JObject doc = new JObject();
                doc.Add("fileId", fileInfo.fileId);
                doc.Add("fileName", fileInfo.fileName);
                JArray docs = new JArray();
                docs.Add(doc);
                obj.Add("docs", docs);

                string add_documents = APIConfig.add_documents(fileInfo.flowId);
                Dictionary<string, string> headers = SendHttp.buildHeaders(Config.Config.AppId, token);
                String contentType = "application/json";
                String responseText = SendHttp.Post(add_documents, headers, obj.ToString(), contentType);
                JObject json = (JObject)JsonConvert.DeserializeObject(responseText);
                if (json["code"].ToString() == "0")
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 9.添加手写签名域
        /// <summary>
        /// Adds one signature field per account in lstAccountId to the flow's file, all on page 1
        /// with the signing time added and the same thirdOrderNo.
        /// </summary>
        public bool ESignHandSign(ESignerAccountModel ESigner)
        {
            string token = GetESignToken();
            if (!string.IsNullOrEmpty(token))
            {
                JObject obj = new JObject();
                JArray signfields = new JArray();
                // select numbers the fields 1, 2, 3 in list order, so with three accounts the
                // first one listed gets order 1 and the last gets order 3. An empty list sends an
                // empty signfields array, and a null list throws at the foreach.
                int select = 0;
                foreach (var item in ESigner.lstAccountId)
                {
                    select++;
                    JObject signfield = new JObject();
                    signfield.Add("fileId", ESigner.fileId);
                    signfield.Add("signerAccountId", item);
                    signfield.Add("assignedPosbean", true);
                    signfield.Add("order", select); // 签署顺序
                    JObject posBean = new JObject();    //指定签章位置  可以指到某个坐标
                    posBean.Add("posPage", "1");
                    posBean.Add("addSignTime", true);
                    signfield.Add("posBean", posBean);
                    signfield.Add("sealType", "1,0"); //1:"印章"   0:"手写" 
                    signfield.Add("signType", 0);
                    signfield.Add("thirdOrderNo", ESigner.thirdOrderNo);
                    signfields.Add(signfield);
                }

                //设置参与方（签署人）-签署位置；设置完之后参与方会收到通知提示需要填写
                obj.Add("signfields", signfields);

                string add_handSign = APIConfig.add_handSign(ESigner.flowId);
                Dictionary<string, string> headers = SendHttp.buildHeaders(Config.Config.AppId, token);
                String contentType = "application/json";
                String responseText = SendHttp.Post(add_handSign, headers, obj.ToString(), contentType);
                JObject json = (JObject)JsonConvert.DeserializeObject(responseText);
                if (json["code"].ToString() == "0")
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region 10.开始签署
        public bool ESignFlowStart(string flowId)
        {
            string token = GetESignToken();
            if (!string.IsNullOrEmpty(token))
            {
                string start_signflow = APIConfig.start_signflow(flowId);
                Dictionary<string, string> headers = SendHttp.buildHeaders(Config.Config.AppId, token);
                String contentType = "application/json";

                // Starts the flow with a PUT that carries no body, and success is read from code
                // "0" like the other calls.
                String responseText = SendHttp.Put(start_signflow, headers, null, contentType);
                JObject json = (JObject)JsonConvert.DeserializeObject(responseText);
                if (json["code"].ToString() == "0")
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 11.签署流程（拼接签署链接）			
        /// <summary>
        /// 签署流程（拼接签署链接）
        /// </summary>
        /// <param name="signer"></param>
        public string ESignExecuteUrl(ESignUserInfo signer)
        {
            // Returns the short sign link for signer.accountId within signer.flowId, or an empty
            // string when the token is missing or the code is not "0".
            string token = GetESignToken();
            if (!string.IsNullOrEmpty(token))
            {
                string get_executeUrl = APIConfig.get_executeUrl(signer.flowId, signer.accountId);
                Dictionary<string, string> headers = SendHttp.buildHeaders(Config.Config.AppId, token);
                String contentType = "application/json";
                String responseText = SendHttp.Get(get_executeUrl, headers, contentType);
                JObject json = (JObject)JsonConvert.DeserializeObject(responseText);
                if (json["code"].ToString() == "0")
                {
                    string shortUrl = json["data"]["shortUrl"].ToString();
                    return shortUrl;
                }
                else return "";
            }
            else return "";
        }
        #endregion

        #region 12.获取流程中文件信息
        public Tuple<bool, String> ESignGetFlowDocument(string flowId)
        {
            string token = GetESignToken();
            if (!string.IsNullOrEmpty(token))
            {
                string getFlowDocument = APIConfig.get_documentUrl(flowId);
                Dictionary<string, string> headers = SendHttp.buildHeaders(Config.Config.AppId, token);
                String contentType = "application/json";
                String responseText = SendHttp.Get(getFlowDocument, headers, contentType);
                JObject json = (JObject)JsonConvert.DeserializeObject(responseText);
                if (json["code"].ToString() == "0")
                {
                    // Only the first document's fileUrl is returned, and any further documents in
                    // the flow are ignored.
                    string fileUrl = json["data"]["docs"][0]["fileUrl"].ToString();
                    // Success 获取到 文件地址
                    return new Tuple<bool, string>(true, fileUrl);
                }
                else
                {
                    // The service's message goes back in Item2 so the caller can see why the query
                    // failed.
                    string msg = json["message"].ToString();
                    // Failure Reson
                    return new Tuple<bool, string>(false, msg);
                }
            }
            else return new Tuple<bool, string>(false, "未获取token,请重试！");
        }
        #endregion

        #region 19.设置签署密码
        public bool ESignSetSignPwd(ESignUserInfo userInfo)
        {
            var token = GetESignToken();
            if (!string.IsNullOrEmpty(token))
            {
                JObject obj = new JObject();
                // The password is sent as the MD5 hex digest from GenerateMD5, not as plain text.
                obj.Add("password", GenerateMD5(userInfo.password));

                string url = APIConfig.get_SignPwd(userInfo.accountId);
                Dictionary<string, string> headers = SendHttp.buildHeaders(Config.Config.AppId, token);
                String contentType = "application/json";
                String responseText = SendHttp.Post(url, headers, obj.ToString(), contentType);
                JObject json = (JObject)JsonConvert.DeserializeObject(responseText);
                if (json["code"].ToString() == "0")
                {
                    return true;
                }
            }
            return false;
        }

        public static String GenerateMD5(string txt)
        {
            // The text is turned into bytes with Encoding.Default, so the digest of non-ASCII text
            // depends on the machine's default encoding. The result is 32 lowercase hex characters
            // for the 16-byte hash.
            using (System.Security.Cryptography.MD5 mi = System.Security.Cryptography.MD5.Create())
            {
                //开始加密  
                byte[] buffer = System.Text.Encoding.Default.GetBytes(txt);
                byte[] newBuffer = mi.ComputeHash(buffer);
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < newBuffer.Length; i++)
                {
                    // "x2" writes each byte as two lowercase hex digits, so the byte 10 becomes
                    // "0a".
                    sb.Append(newBuffer[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }
        #endregion
    }
}
