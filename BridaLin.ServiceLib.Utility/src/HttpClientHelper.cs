/*
 * Sends blocking HTTP requests to remote services and turns each reply into a string or a
 * Json.NET-deserialized type. Each request method builds its own HttpClient or HttpWebRequest,
 * sends a JSON, form or multipart body, and waits on .Result. Most methods catch exceptions from
 * the request, pass them to LogHelper, and return an empty string, default(T) or a fresh DTO, so
 * callers see a failure only as an empty result; HttpPost and GetStringByPost let exceptions
 * through. Some calls leave a trace. The two-argument Get and the isLog overload post a copy of
 * the static platformLogsModel through Logger and PostLogger on a background task.
 * GetInterfaceService hands its input and output to WriteLog, whose background task calls Get
 * twice, so one call fans out into several log posts. ServiceConfig.ToolAzureAddr and
 * GlobalInI.LoginURL are read only at the moment these paths run.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BridaLin.Common.Utility;
using BridaLin.Log.Utility;
using BridaLin.Model;
using BridaLin.Model.Synchronous;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using Newtonsoft.Json.Linq;
using VELTATEC.Model.Synchronous;
using LogHelper = BridaLin.Log.Utility.LogHelper;
namespace BridaLin.ServiceLib.Utility
{
    /// <summary>
    /// Every member is static; the only shared mutable value is platformLogsModel, which the
    /// logging overloads of Get read.
    /// </summary>
    public class HttpClientHelper
    {
        /// <summary>
        /// Template read by every call to Get&lt;T, K&gt;: each call copies it, sets the copy's fields
        /// and hands the copy to Logger, so concurrent calls do not see each other's values.
        /// </summary>
        public static PlatformLogsModel platformLogsModel = new PlatformLogsModel();
        /// <summary>
        /// 远程CMD ping IP 地址
        /// </summary>
        /// <param name="strIp"></param>
        /// <returns></returns>
        private static string CmdPing(string strIp)
        {
            // Only letters, digits, '.', ':' and '-' pass, and a null becomes an empty string,
            // which passes. Anything else, including a space, returns the unknown-host message
            // without starting a process.
            if (!System.Text.RegularExpressions.Regex.IsMatch(strIp ?? string.Empty, @"^[A-Za-z0-9.:\-]*$")) return "无法解析主机";
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "cmd.exe";
            // UseShellExecute must be false for the standard streams to be redirected, and
            // CreateNoWindow keeps the console hidden.
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            // -n 1 sends a single echo request. With one request only a full reply can contain
            // "(0% loss)", since "(100% loss)" lacks that exact substring because a 1 follows the
            // parenthesis.
            p.StandardInput.WriteLine("ping -n 1 " + strIp);
            // Writing exit makes cmd.exe end after the ping, which closes its output stream;
            // ReadToEnd below waits for that close and would block without it.
            p.StandardInput.WriteLine("exit");
            string reback;
            string strRst = p.StandardOutput.ReadToEnd();
            // The checks run in this order and the first match wins. Output matching none of the
            // four English phrases, such as ping text in another language, is returned whole.
            if (strRst.IndexOf("(0% loss)") != -1) reback = "连接";
            else if (strRst.IndexOf("Destination host unreachable.") != -1) reback = "无法到达目的主机";
            else if (strRst.IndexOf("Request timed out.") != -1) reback = "网络超时,请重新尝试";
            else if (strRst.IndexOf("Unknown host") != -1) reback = "无法解析主机";
            else reback = strRst;
            p.Close();
            return reback;
        }
        /// <summary>
        /// 获取服务器返回 数据， 通过 post
        /// </summary>
        /// <typeparam name="T">请求的数据</typeparam>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <param name="timeOut"></param>
        /// <returns></returns>
        public static string GetString<T>(string url, T content, int timeOut = 20)
        {
            // Stays empty on any failure, because the catch below logs and discards the exception.
            string result = string.Empty;
            // GZip decompression makes the handler inflate gzip-encoded replies, so
            // ReadAsStringAsync sees plain text. The same handler setup recurs in every
            // HttpClient-based method below except GetXieTong.
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            // A new client and handler are made per call; disposing the client at the end of the
            // using also disposes the handler passed to it.
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                // Json.NET default settings apply, so a null content is sent as the four-character
                // text null.
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(content);
                HttpContent httpContent = new StringContent(json);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                // Token.GetToken() is called once per request and before the try, so anything it
                // throws reaches the caller rather than the catch.
                httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Token.GetToken());
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                // timeOut is in seconds, so the default 20 gives 20 s. HttpClient rejects a zero
                // or negative span, and this setter sits outside the try.
                httpClient.Timeout = new TimeSpan(0, 0, timeOut);
                try
                {
                    // .Result blocks the calling thread until the reply arrives or Timeout
                    // expires. A timeout or network failure surfaces as an AggregateException that
                    // the catch logs.
                    HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;
                    // EnsureSuccessStatusCode throws for any non-2xx status, so such a reply ends
                    // in the catch and the method returns the empty string.
                    response.EnsureSuccessStatusCode();
                    if (response.IsSuccessStatusCode)
                    {
                        result = response.Content.ReadAsStringAsync().Result;

                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            }
            return result;
        }
        /// <summary>
        ///  获取服务器返回的数据 K通常传一个对象 里面包含账号密码
        /// </summary>
        /// <typeparam name="T">返回数据类型</typeparam>
        /// <typeparam name="K">任意类型</typeparam>
        /// <param name="url">url</param>
        /// <param name="content">content</param>
        /// <returns></returns>
        public static T GetModel<T, K>(string url, K content)
        {
            T result;
            // default(T) is what the caller gets when the status is not a success or anything
            // throws; for a reference T that is null.
            result = default(T);
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(content);
                HttpContent httpContent = new StringContent(json);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                // There is no Authorization header here, unlike GetString; the timeout is fixed at
                // 10 s and the Accept header asks for JSON.
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                httpClient.Timeout = new TimeSpan(0, 0, 10);
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));             
                try
                {
                    //post 异步
                    HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;
                    // A non-2xx status is not an exception here: the body is left unread and
                    // result stays default(T).
                    if (response.IsSuccessStatusCode) //服务器响应成功
                    {
                        string resultJson = response.Content.ReadAsStringAsync().Result;
                        // A body that is not valid JSON for T throws inside the try and is logged,
                        // leaving result at default(T).
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(resultJson);
                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    // This logs the full exception text through WriteMessage, where the other
                    // methods call WriteException.
                    LogHelper.WriteMessage(ex.ToString());
                }
            }
            return result;
        }

        public static string HttpPost(string Url, string content)
        {
            // This uses HttpWebRequest with no try, so a WebException from a non-2xx status or a
            // network error reaches the caller.
            var request = (HttpWebRequest)WebRequest.Create(Url);
            // AddRange(0, 0) adds the header Range: bytes=0-0.
            request.AddRange(0, 0); //启用range
            request.Method = "POST";
            // Turning off Expect100Continue sends the body at once instead of first waiting for a
            // 100 Continue reply.
            request.ServicePoint.Expect100Continue = false;
            request.ContentType = "application/x-www-form-urlencoded";
            // ContentLength must be the UTF-8 byte count, not content.Length. A string of one
            // Chinese character is 1 char but 3 bytes.
            byte[] requestBytes = Encoding.UTF8.GetBytes(content);   //将要POST给指定服务器的数据 
            request.ContentLength = requestBytes.Length;
            // The using closes the request stream before GetResponse is called, so the full body
            // is written by then.
            using (Stream requestStream = request.GetRequestStream())
            {
                //服务器接受到的数据
                requestStream.Write(requestBytes, 0, requestBytes.Length);
            }
            using (WebResponse response = request.GetResponse())
            {
                // The body is decoded as UTF-8 whatever charset the server names.
                Stream responseStream = response.GetResponseStream();
                StreamReader readStream = new StreamReader(responseStream, Encoding.UTF8);
                string result = readStream.ReadToEnd();
                request.Abort();
                request = null;
                response.Close();
                return result;
            }
        }

        /// <summary>
        /// The return type is object. On success the value is the response text; on any failure it
        /// is the bare object created on the first line, so callers have to test for string.
        /// </summary>
        public static object HttpGetList(string Url)
        {
            object result = new object();
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(Url);
                //请求时生成range值，发送给服务器。指明请求哪些字节
                request.AddRange(0); //启用range
                request.Method = "GET";
                request.ServicePoint.Expect100Continue = false;
                request.ContentType = "application/x-www-form-urlencoded";
                using (WebResponse response = request.GetResponse())//接受到响应对象
                using (Stream responseStream = response.GetResponseStream())//接受响应对象中的流
                using (StreamReader readStream = new StreamReader(responseStream, Encoding.UTF8))//接受响应对象中的流，使用utf8编码表读入返回结果
                {
                    string strResult = readStream.ReadToEnd();//取得返回结果
                    result = strResult;
                    request.Abort();
                    request = null;
                    readStream.Close(); //手动关流，注意顺序，否则会报"从传输连接中读取数据时发生错误: 远程主机强迫关闭了一个现有的连接。"
                    responseStream.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return result;//返回取得的字符串
        }

        /// <summary>
        /// HttpClient发送请求，可以直接拿到结果
        /// 解决josn序列化遇到的问题
        /// </summary>
        /// <param name="url"></param>
        /// <param name="xmlContent"></param>
        /// <returns></returns>
        public static string GetStringByPost(string url, string xmlContent)
        {
            string result = string.Empty;
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            // No timeout is set, so HttpClient's 100-second default applies. There is no try, so
            // failures reach the caller as exceptions, mostly AggregateException from .Result.
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                // The xml text goes out as the single form field xml. FormUrlEncodedContent
                // percent-encodes it, so a="1" is sent as a%3D%221%22 and quotes, angle brackets
                // and & survive the trip.
                FormUrlEncodedContent httpContent = new FormUrlEncodedContent(new Dictionary<string, string>() {
                      { "xml", xmlContent }
                });
                //一定要写，否则双引号无法识别
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
                //POST 请求
                HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;


                // A non-2xx status returns the empty string without reading the body.
                if (response.IsSuccessStatusCode)//响应成功
                {
                    //读取相应内容
                    result = response.Content.ReadAsStringAsync().Result;
                }
                response.Dispose();
            }
            return result;
        }

        public static string GetString(string url)
        {
            string result = string.Empty;
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            // This is the GET counterpart of GetString<T>, with the same Bearer token and
            // EnsureSuccessStatusCode handling, but with a fixed 10 s timeout and no body.
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                httpClient.Timeout = new TimeSpan(0, 0, 10);
                //portal 登录
                httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Token.GetToken());
                try
                {
                    HttpResponseMessage response = httpClient.GetAsync(url).Result;
                    // A non-2xx status throws here and ends as an empty result after the catch
                    // logs it.
                    response.EnsureSuccessStatusCode();
                    if (response.IsSuccessStatusCode)//响应成功
                    {
                        //读取相应内容
                        result = response.Content.ReadAsStringAsync().Result;
                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取服务器返回 数据， 通过 post
        /// </summary>
        /// <typeparam name="K">请求的数据</typeparam>
        /// <typeparam name="T">返回的数据</typeparam>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static T Get<T, K>(string url, K content)
        {
            T result;
            // Besides returning default(T) on failure, every call that gets past the client setup
            // ends by queuing a platform log entry through Logger, whether the request succeeded
            // or not.
            result = default(T);
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                string apiresult = string.Empty;
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(content);
                HttpContent httpContent = new StringContent(json);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                // The request carries an empty token header and a Bearer Authorization with an
                // empty parameter, not the value from Token.GetToken().
                httpClient.DefaultRequestHeaders.Add("token", string.Empty);
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                // The timeout is fixed at 10 s; the overloads that take a timeout are further
                // down.
                httpClient.Timeout = new TimeSpan(0, 0, 10);
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                //portal 登录
                httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", "");
                try
                {
                    //post 异步
                    HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;
                    // On a non-success status apiresult stays empty, so the log entry records a
                    // blank response.
                    if (response.IsSuccessStatusCode)//响应成功
                    {
                        //读取相应内容
                        apiresult = response.Content.ReadAsStringAsync().Result;
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(apiresult);
                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                    // apiresult takes the exception text so the log entry records why the call
                    // failed.
                    result = default(T); apiresult = ex.ToString();
                }
                PlatformLogsModel PlatformLogsModel = new PlatformLogsModel();
                // The local model is a copy of the shared static platformLogsModel, so the fields
                // set below go onto this call's own instance. LoggUrl comes from whatever was set
                // on the shared one before.
                PlatformLogsModel = JsonConvert.DeserializeObject<PlatformLogsModel>(JsonConvert.SerializeObject(platformLogsModel));
                PlatformLogsModel.method = "post";
                PlatformLogsModel.requestUrl = url;
                PlatformLogsModel.parameter = json;
                // businessType is a fixed label, so every entry from this overload carries the
                // same one.
                PlatformLogsModel.businessType = "依法招标-工具接口";
                PlatformLogsModel.response = apiresult;
                // requestTime is taken after the reply or the failure, so it marks when the call
                // finished, in local time in the form yyyy-MM-dd HH:mm:ss, with 24-hour hours.
                PlatformLogsModel.requestTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Logger returns at once. The post to LoggUrl runs on a pool thread and nothing
                // waits for it, so this method's duration does not include it.
                Logger(PlatformLogsModel);
            }
            return result;
        }

        /// <summary>
        /// 日志记录Logger
        /// </summary>
        /// <param name="model"></param>
        public static void Logger(PlatformLogsModel model)
        {
            // The task is started and not kept; nothing awaits it, so the caller cannot tell
            // whether the entry was sent.
            Task task = Task.Factory.StartNew(() =>
            {
                // A null or empty LoggUrl, copied over from the shared platformLogsModel, means
                // nothing is posted.
                if (string.IsNullOrEmpty(model.LoggUrl)) return;
                // The model is posted as JSON and the reply is read as int. The request's failures
                // are caught and logged inside PostLogger.
                var res = PostLogger<int, PlatformLogsModel>(model.LoggUrl, model);
                string result = JsonConvert.SerializeObject(model);

            });
        }

        /// <summary>
        /// This sends the same request as the two-argument Get but has no closing Logger call, so
        /// posting a log entry never queues another one.
        /// </summary>
        public static T PostLogger<T, K>(string url, K content)
        {
            T result = default(T);
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                string apiresult = string.Empty;
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(content);
                HttpContent httpContent = new StringContent(json);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                httpClient.DefaultRequestHeaders.Add("token", string.Empty);
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                httpClient.Timeout = new TimeSpan(0, 0, 10);
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                //portal 登录
                httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", "");
                try
                {
                    //post 异步
                    HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;
                    if (response.IsSuccessStatusCode)//响应成功
                    {
                        //读取相应内容
                        apiresult = response.Content.ReadAsStringAsync().Result;
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(apiresult);
                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                    result = default(T); apiresult = ex.ToString();
                }
            }
            return result;
        }
        /// <summary>
        /// 通用
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="K"></typeparam>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static T GetInterfaceService<T, K>(string url, K content, int timeout = 10)
        {
            // This sends the Bearer token from Token.GetToken() plus an empty token header and
            // uses the given timeout in seconds with no lower bound. After the try, whether it
            // succeeded or failed, it hands the url, request JSON and reply to WriteLog.
            T result = default(T);
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(content);
                HttpContent httpContent = new StringContent(json);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                httpClient.DefaultRequestHeaders.Add("token", string.Empty);
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                // The timeout is in seconds; the default of 10 gives 10 s, and zero or below is
                // rejected by HttpClient outside the try.
                httpClient.Timeout = new TimeSpan(0, 0, timeout);
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                //portal 登录
                httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Token.GetToken());
                // Left as "" when the status is not a success, so the log then records an empty
                // response. When the call throws it holds the exception text.
                var apiresult = "";
                try
                {
                    //post 异步
                    HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;
                    if (response.IsSuccessStatusCode)//响应成功
                    {
                        //读取相应内容
                        apiresult = response.Content.ReadAsStringAsync().Result;
                        // The reply text is kept in apiresult before deserializing, so the log
                        // sees the raw body even when T cannot be built from it.
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(apiresult);
                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                    apiresult = ex.ToString();
                }
                // WriteLog returns at once. Its background task makes two more Get calls, and each
                // of them queues a Logger post of its own.
                WriteLog(url, json, apiresult);
            }
            return result;
        }

        public static void WriteLog(string url, string input, string output)
        {
            // Everything runs on a pool thread that nothing awaits, so the caller is not delayed
            // and never sees failures from this block.
            Task.Factory.StartNew(() => {
                LogVM log = new LogVM();
                // This asks the service for an IP by posting an empty string, which Json.NET sends
                // as the JSON text of an empty string. If that call fails, Get returns null and
                // MachineIP is null.
                string temp = HttpClientHelper.Get<string, string>(ServiceConfig.ToolAzureAddr + "/api/Common/GetIpAddr", "");
                string s = temp;
                string ip = s;

                // The three parts are joined with CRLF. For example, url u, input {} and output ok
                // give u, then 入参:{} and 返回值:ok on separate lines.
                log.Message = url + "\r\n入参:" + input + "\r\n返回值:" + output;
                log.AppName = "平台接口调用";
                log.CreateTime = DateTime.Now;
                log.MachineIP = ip;
                log.MachineName = (string.Format("System Info:{0}, HostName:{1}", new GetOSystem().OSystemName, System.Environment.MachineName));
                // Each entry gets a fresh GUID, so two identical calls make two distinct records.
                log.ID = System.Guid.NewGuid().ToString();

                // The insert goes through the logging Get overload, so it is itself also posted to
                // LoggUrl when one is set.
                string apiresult = Get<string, LogVM>(ServiceConfig.ToolAzureAddr + "/api/log/insert/", log);
            });
        }
        /// <summary>
        /// The region wrappers call this overload with 60. It sends the Bearer token from
        /// Token.GetToken(), writes no platform log and returns default(T) on failure.
        /// </summary>
        public static T Get<T, K>(string url, K content, int timeout)
        {
            T result;
            result = default(T);
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(content);
                HttpContent httpContent = new StringContent(json);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                httpClient.DefaultRequestHeaders.Add("token", string.Empty);
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                httpClient.Timeout = new TimeSpan(0, 0, 10);
                // The timeout never goes below 10 s: 5 keeps the 10 s preset, while 60 replaces it
                // with 60 s.
                if (timeout > 10)
                {
                    httpClient.Timeout = new TimeSpan(0, 0, timeout);
                }
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                //portal 登录
                httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Token.GetToken());
                try
                {
                    // post 异步
                    HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;
                    if (response.IsSuccessStatusCode)//响应成功
                    {
                        string apiresult = response.Content.ReadAsStringAsync().Result;
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(apiresult);
                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                    result = default(T);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取服务器返回 数据， 通过 post
        /// </summary>
        /// <param name="url"></param>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static UnifiedUserDTO GetForCALogin(string url, CompanyCaDto dto)
        {
            // result starts as an empty DTO, so a failed or non-2xx call gives the caller an empty
            // object, not null; only a reply body of literal null would give null.
            UnifiedUserDTO result = new UnifiedUserDTO();
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(dto);
                HttpContent httpContent = new StringContent(json);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                // This has no Authorization or token header, a fixed 10 s timeout, and asks for
                // JSON.
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                httpClient.Timeout = new TimeSpan(0, 0, 10);
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                try
                {
                    //post 异步
                    HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;
                    if (response.IsSuccessStatusCode)//响应成功
                    {
                        //读取相应内容
                        string apiresult = response.Content.ReadAsStringAsync().Result;
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<UnifiedUserDTO>(apiresult);
                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                    result = new UnifiedUserDTO();
                }
            }
            return result;
        }

        public static CompanyCaDto GetForCADto(string url, string caCode)
        {
            CompanyCaDto result = new CompanyCaDto();
            // This URL derivation runs before the try, so an exception from GlobalInI.LoginURL
            // here reaches the caller.
            if (string.IsNullOrEmpty(url))
            {
                url = GlobalInI.LoginURL.Substring(0, GlobalInI.LoginURL.IndexOf("/getforlogin") + 1) + "getforcadto";
            }
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                // caCode is sent as a JSON string literal, so AB12 goes out as "AB12" with the
                // quotes, not as an object.
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(caCode);
                HttpContent httpContent = new StringContent(json);
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                httpClient.Timeout = new TimeSpan(0, 0, 10);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));                         
                try
                {
                    //post 异步
                    HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;
                    if (response.IsSuccessStatusCode)//响应成功
                    {
                        //读取相应内容
                        string apiresult = response.Content.ReadAsStringAsync().Result;
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<CompanyCaDto>(apiresult);
                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                    return result;
                }
            }
            return result;
        }


        public static BiddingSubInfoModel GetSubByUserId(string url, string caCode)
        {
            BiddingSubInfoModel result = new BiddingSubInfoModel();
            // Unlike GetForCADto, the URL derivation here sits inside the try, so a failure there
            // is logged and the empty model returned.
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    // This applies the same cut as GetForCADto, but appends getsubbyuserId.
                    url = GlobalInI.LoginURL.Substring(0, GlobalInI.LoginURL.IndexOf("/getforlogin") + 1) + "getsubbyuserId";
                }
                var modeHandler = new HttpClientHandler
                {
                    AutomaticDecompression = DecompressionMethods.GZip
                };
                using (HttpClient httpClient = new HttpClient(modeHandler))
                {
                    string json = Newtonsoft.Json.JsonConvert.SerializeObject(caCode);
                    HttpContent httpContent = new StringContent(json);
                    httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                    httpClient.Timeout = new TimeSpan(0, 0, 10);
                    httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                    httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                    //post 异步
                    HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;

                    if (response.IsSuccessStatusCode)//响应成功
                    {
                        //读取相应内容
                        string apiresult = response.Content.ReadAsStringAsync().Result;
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<BiddingSubInfoModel>(apiresult);
                    }
                    response.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return result;
            }
            return result;
        }

        /// <summary>
        /// 获取用户角色 统一身份服务用到
        /// </summary>
        /// <param name="url"></param>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static UnifiedUserDTO GetUserByDTO(string url, UnifiedUserDTO dto)
        {
            // Returns an empty DTO on failure; exceptions are logged and then discarded.
            UnifiedUserDTO result = new UnifiedUserDTO();
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(dto);
                HttpContent httpContent = new StringContent(json);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                // The request shape matches GetForCALogin: no Authorization header, a 10 s timeout
                // and a JSON Accept header.
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                httpClient.Timeout = new TimeSpan(0, 0, 10);
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                try
                {
                    //post 异步
                    HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;
                    if (response.IsSuccessStatusCode)//响应成功
                    {
                        //读取相应内容
                        string apiresult = response.Content.ReadAsStringAsync().Result;
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<UnifiedUserDTO>(apiresult);
                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            }
            return result;
        }


        /// <summary>
        /// 现场打印专用 携同接口
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="K"></typeparam>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static T GetXieTong<T, K>(string url, K content)
        {
            T result = default(T);
            // This runs outside the try, so a null content makes ObjectToMap throw to the caller.
            // Properties whose value is null are left out of the form.
            Dictionary<string, string> dics = ObjectToMap(content, true);
            // This is a plain HttpClient with no GZip handler and no timeout set, so the 100 s
            // default applies.
            using (System.Net.Http.HttpClient httpClient = new System.Net.Http.HttpClient())
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url)
            {
                Content = new FormUrlEncodedContent(dics)
            })
            {
                try
                {
                    // The response is disposed by this using even when reading or deserializing
                    // throws.
                    using (HttpResponseMessage response = httpClient.SendAsync(request).Result)
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            string json = response.Content.ReadAsStringAsync().Result;
                            result = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            }
            return result;
        }
        /// <summary>
        /// Flattens public instance properties into name and text pairs by reflection. For example,
        /// an object with Id = 7 and Name = null, with isIgnoreNull true, gives only Id = "7".
        /// </summary>
        private static Dictionary<string, string> ObjectToMap(object obj, bool isIgnoreNull = false)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            Type type = obj.GetType();
            var piArr = type.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            foreach (var pi in piArr)
            {
                var getMethod = pi.GetGetMethod();
                // Properties whose getter is missing or not public are skipped.
                if (getMethod != null && getMethod.IsPublic)
                {
                    // The getter is invoked twice per property, once for the null test and once
                    // for the value.
                    if (getMethod.Invoke(obj, new string[] { }) != null || !isIgnoreNull)
                    {
                        // Values become text through ToString, so dates and decimals follow the
                        // current culture's format.
                        dic.Add(pi.Name, getMethod.Invoke(obj, new string[] { }).ToString());
                    }
                }
            }
            return dic;
        }

        /// <summary>
        ///单个文件及参数上传
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="PostParameters">参数</param>
        /// <param name="FileNameKey">文件字段名</param>
        /// <param name="FileNameValue">指定文件名</param>
        /// <param name="bytebuffer">文件流</param>
        /// <returns>返回值</returns>
        public static T GetModelByFile<T>(string url, IDictionary<string, string> PostParameters, string FileNameKey, string FileNameValue, byte[] bytebuffer)
        {
            // The multipart/form-data body is built by hand: the form fields from PostParameters,
            // then one file part, then the closing delimiter.
            T result = default(T);
            using (MemoryStream memStream = new MemoryStream())
            {
                try
                {
                    // The boundary is ---- plus the current tick count in hex, so it changes on
                    // every call; ticks 0x1a would give ----1a.
                    string newLine = string.Format("----{0}", DateTime.Now.Ticks.ToString("x"));
                    //边界符
                    string boundary = string.Format("--{0}\r\n", newLine);
                    // The closing delimiter adds -- after the boundary, as in CRLF ------1a--
                    // CRLF; the leading CRLF ends the file bytes.
                    string endBoundary = string.Format("\r\n--{0}--\r\n", newLine);
                    //字符编码
                    byte[] boundarybytes = System.Text.Encoding.UTF8.GetBytes(boundary);
                    byte[] endBoundaryBytes = System.Text.Encoding.UTF8.GetBytes(endBoundary);
                    //写入边界符
                    memStream.Write(boundarybytes, 0, boundarybytes.Length);
                    //获取PostParameters参数格式
                    if (PostParameters != null && PostParameters.Count > 0)
                    {
                        foreach (KeyValuePair<string, string> param in PostParameters)
                        {
                            // Each field writes its header, a blank line, the value and a CRLF,
                            // then the next part's opening delimiter. That is why the file part
                            // below writes no delimiter of its own, and with no fields only the
                            // first delimiter precedes it.
                            string formdata = string.Format("Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n{2}", param.Key, param.Value, boundary);
                            byte[] formdatabytes = System.Text.Encoding.UTF8.GetBytes(formdata);
                            memStream.Write(formdatabytes, 0, formdatabytes.Length);
                        }
                    }
                    //获取头部信息
                    string headerTemplate = string.Format("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n", FileNameKey, FileNameValue);

                    byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(headerTemplate);
                    memStream.Write(headerbytes, 0, headerbytes.Length);
                    //二进制流
                    memStream.Write(bytebuffer, 0, bytebuffer.Length);
                    //写入尾部边界符

                    memStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                    //转化为字节流
                    byte[] postBytes = memStream.ToArray();
                    //创建请求
                    HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(new Uri(url, UriKind.RelativeOrAbsolute));
                    webRequest.Method = "POST";
                    // This Timeout is in milliseconds: 1000000 ms is about 16.7 minutes, far
                    // longer than the 10 to 60 s the HttpClient methods use.
                    webRequest.Timeout = 1000000;
                    // The header names the boundary without the leading --, which the delimiter
                    // lines in the body add.
                    webRequest.ContentType = string.Format("multipart/form-data; boundary={0}", newLine);
                    webRequest.ContentLength = postBytes.Length;
                    //发送请求
                    using (Stream requestStream = webRequest.GetRequestStream())
                    {
                        requestStream.Write(postBytes, 0, postBytes.Length);
                        requestStream.Close();
                    }
                    // GetResponse throws a WebException for a non-2xx status, and the catch logs
                    // it before default(T) is returned.
                    using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
                    {
                        using (StreamReader sr = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8))
                        {
                            string json = sr.ReadToEnd();
                            // Returning from inside the usings still disposes the reader, the
                            // response and the memory stream on the way out.
                            result = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
                            sr.Close();
                            memStream.Close();
                            memStream.Dispose();
                            return result;
                        }

                    }
                }
                catch (Exception ex)
                {
                    // This is named in full because LogHelper elsewhere in this file is the alias
                    // for BridaLin.Log.Utility.LogHelper, while this line calls the
                    // BridaLin.Common.Utility class.
                    BridaLin.Common.Utility.LogHelper.WriteException(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取服务器返回 数据， 通过 post（可指定超时，isLog 为 true 时记录平台日志）
        /// </summary>
        /// <typeparam name="T">返回数据类型</typeparam>
        /// <typeparam name="K">请求的数据</typeparam>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <param name="timeout">超时（秒），不足10秒按10秒</param>
        /// <param name="isLog">是否记录平台日志</param>
        /// <returns></returns>
        public static T Get<T, K>(string url, K content, int timeout, bool isLog)
        {
            // This combines the 10 s floor of the three-argument overload with the optional
            // platform log of the two-argument one, and sends an empty Bearer value instead of
            // Token.GetToken().
            T result = default(T);
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                string apiresult = string.Empty;
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(content);
                HttpContent httpContent = new StringContent(json);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                httpClient.DefaultRequestHeaders.Add("token", string.Empty);
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                // A timeout of 5 gives 10 s; 30 gives 30 s.
                httpClient.Timeout = new TimeSpan(0, 0, timeout > 10 ? timeout : 10);
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                //portal 登录
                httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", "");
                try
                {
                    //post 异步
                    HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;
                    if (response.IsSuccessStatusCode)//响应成功
                    {
                        apiresult = response.Content.ReadAsStringAsync().Result;
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(apiresult);
                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                    result = default(T); apiresult = ex.ToString();
                }
                // With isLog false no Logger task starts, and the outcome shows only in the return
                // value and in LogHelper.
                if (isLog)
                {
                    // This makes the same per-call copy of platformLogsModel as the two-argument
                    // Get, so the fields set below stay on this call's instance.
                    PlatformLogsModel PlatformLogsModel = JsonConvert.DeserializeObject<PlatformLogsModel>(JsonConvert.SerializeObject(platformLogsModel));
                    PlatformLogsModel.method = "post";
                    PlatformLogsModel.requestUrl = url;
                    PlatformLogsModel.parameter = json;
                    PlatformLogsModel.businessType = "依法招标-工具接口";
                    PlatformLogsModel.response = apiresult;
                    PlatformLogsModel.requestTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    Logger(PlatformLogsModel);
                }
            }
            return result;
        }

        /// <summary>
        /// 模板服务接口：请求头带 appKey
        /// </summary>
        /// <typeparam name="T">返回数据类型</typeparam>
        /// <typeparam name="K">请求的数据</typeparam>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <param name="appKey">模板服务分配的 appKey</param>
        /// <param name="timeout">超时（秒）</param>
        /// <returns></returns>
        public static T Get<T, K>(string url, K content, string appKey, int timeout)
        {
            // This overload is picked when a string sits between content and an int timeout. It
            // sends appKey as a header, no token or Authorization header, and uses the timeout
            // exactly as given.
            T result = default(T);
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(content);
                HttpContent httpContent = new StringContent(json);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                // A null appKey still adds the header, with an empty value.
                httpClient.DefaultRequestHeaders.Add("appKey", appKey ?? string.Empty);
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                // There is no floor here, and zero or below is rejected by HttpClient outside the
                // try.
                httpClient.Timeout = new TimeSpan(0, 0, timeout);
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                try
                {
                    //post 异步
                    HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;
                    if (response.IsSuccessStatusCode)//响应成功
                    {
                        string apiresult = response.Content.ReadAsStringAsync().Result;
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(apiresult);
                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                    result = default(T);
                }
            }
            return result;
        }

        /// <summary>
        /// 调用评标子系统（Java）接口，通过 post；isUserToken 为 true 时请求头带用户 token
        /// </summary>
        /// <typeparam name="T">返回数据类型（string 时返回原文）</typeparam>
        /// <param name="url"></param>
        /// <param name="xml">请求内容（json 文本）</param>
        /// <param name="tocken">用户 token</param>
        /// <param name="appId">应用ID</param>
        /// <param name="isUserToken">是否带用户 token</param>
        /// <param name="timeOut">超时（秒）</param>
        /// <returns></returns>
        public static T GetJavaInterfaceService<T>(string url, string xml, string tocken, string appId, bool isUserToken = true, int timeOut = 20)
        {
            T result = default(T);
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                // xml is sent as given rather than re-serialized, and a null becomes an empty
                // body.
                HttpContent httpContent = new StringContent(xml ?? string.Empty, Encoding.UTF8);
                // Replacing the Content-Type drops the charset=utf-8 that StringContent set; the
                // body bytes stay UTF-8.
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                // appId always goes out, empty if null. The token header goes out only when
                // isUserToken is true, also empty if null.
                httpClient.DefaultRequestHeaders.Add("appId", appId ?? string.Empty);
                if (isUserToken)
                {
                    httpClient.DefaultRequestHeaders.Add("token", tocken ?? string.Empty);
                }
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                httpClient.Timeout = new TimeSpan(0, 0, timeOut);
                httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                try
                {
                    //post 异步
                    HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;
                    if (response.IsSuccessStatusCode)//响应成功
                    {
                        // ToResult keeps the raw text when T is string, so a plain-text reply
                        // still comes back.
                        result = ToResult<T>(response.Content.ReadAsStringAsync().Result);
                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// 调用 Java 接口，通过 get，不带 token（参数在 url 中）
        /// </summary>
        /// <typeparam name="T">返回数据类型（string 时返回原文）</typeparam>
        /// <param name="url"></param>
        /// <param name="timeOut">超时（秒）</param>
        /// <returns></returns>
        public static T GetJavaInterfaceServiceIgnoreToken<T>(string url, int timeOut = 20)
        {
            T result = default(T);
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                // The only header sent is keep-alive: there is no Accept, appId or token header,
                // so the url has to carry every parameter.
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                httpClient.Timeout = new TimeSpan(0, 0, timeOut);
                try
                {
                    HttpResponseMessage response = httpClient.GetAsync(url).Result;
                    if (response.IsSuccessStatusCode)//响应成功
                    {
                        result = ToResult<T>(response.Content.ReadAsStringAsync().Result);
                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// 扫码（电子保函）接口，通过 post，内容为 json 文本
        /// </summary>
        /// <typeparam name="T">返回数据类型（string 时返回原文）</typeparam>
        /// <param name="url"></param>
        /// <param name="xml">请求内容（json 文本，可为空）</param>
        /// <param name="timeOut">超时（秒）</param>
        /// <returns></returns>
        public static T GetScanCodeString<T>(string url, string xml, int timeOut = 20)
        {
            T result = default(T);
            var modeHandler = new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.GZip
            };
            using (HttpClient httpClient = new HttpClient(modeHandler))
            {
                // The body is handled as in GetJavaInterfaceService, but without the appId, token
                // or Accept headers.
                HttpContent httpContent = new StringContent(xml ?? string.Empty, Encoding.UTF8);
                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                httpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                httpClient.Timeout = new TimeSpan(0, 0, timeOut);
                try
                {
                    //post 异步
                    HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;
                    if (response.IsSuccessStatusCode)//响应成功
                    {
                        result = ToResult<T>(response.Content.ReadAsStringAsync().Result);
                    }
                    response.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// 扫码（电子保函）接口，参数字典以 json 提交
        /// </summary>
        /// <typeparam name="T">返回数据类型（string 时返回原文）</typeparam>
        /// <param name="url"></param>
        /// <param name="paramters">请求参数</param>
        /// <param name="timeOut">超时（秒）</param>
        /// <returns></returns>
        public static T GetScanCodeString<T>(string url, Dictionary<string, object> paramters, int timeOut = 20)
        {
            // The dictionary becomes JSON object text, such as {"a":1}; a null dictionary is sent
            // as the text null.
            return GetScanCodeString<T>(url, JsonConvert.SerializeObject(paramters), timeOut);
        }

        /// <summary>
        /// 返回内容转为 T：string 时取原文，否则按 json 反序列化
        /// </summary>
        private static T ToResult<T>(string apiresult)
        {
            // For string, Json.NET is skipped. A reply "ok" with its quotes comes back with the
            // quotes, whereas DeserializeObject<string> would strip them and would reject the
            // unquoted text ok.
            if (typeof(T) == typeof(string))
            {
                // The cast goes through object because C# cannot convert string to an
                // unconstrained T directly.
                return (T)(object)apiresult;
            }
            return JsonConvert.DeserializeObject<T>(apiresult);
        }

        #region 工具竞价/询比接口

        /// <summary>
        /// 获取询比（竞价）公告列表
        /// </summary>
        public static ToolTendProjectServiceDto GetPurProjectList(string url, ToolTendProjectServiceDto dto)
        {
            // Every wrapper in this region calls the three-argument Get with 60 s. Each therefore
            // sends the Bearer token, writes no platform log and returns default(T) on failure,
            // which is null for the lists, strings and JObject.
            return Get<ToolTendProjectServiceDto, ToolTendProjectServiceDto>(url, dto, 60);
        }

        /// <summary>
        /// 获取询比（竞价）公告详情
        /// </summary>
        public static ToolBidSectionInfoDto GetPurProjectListInfo(string url, ToolDepositServiceDto dto)
        {
            return Get<ToolBidSectionInfoDto, ToolDepositServiceDto>(url, dto, 60);
        }

        /// <summary>
        /// 获取交纳中标服务费的投标人列表
        /// </summary>
        public static ToolPayBiddersServiceDto GetPushPayBidderList(string url, ToolPayBiddersServiceDto dto)
        {
            return Get<ToolPayBiddersServiceDto, ToolPayBiddersServiceDto>(url, dto, 60);
        }

        /// <summary>
        /// 获取开标清单字段
        /// </summary>
        public static ToolOpenListFieldServiceDto GetPushListOpenListField(string url, ToolOpenListFieldServiceDto dto)
        {
            return Get<ToolOpenListFieldServiceDto, ToolOpenListFieldServiceDto>(url, dto, 60);
        }

        /// <summary>
        /// 获取开标结果信息
        /// </summary>
        public static ToolOpenListResultServiceDto GetPushListOpenResultInfo(string url, ToolOpenListResultServiceDto dto)
        {
            return Get<ToolOpenListResultServiceDto, ToolOpenListResultServiceDto>(url, dto, 60);
        }

        /// <summary>
        /// 获取采购文件关联ID
        /// </summary>
        public static string GetPurchaseFileAttRelaId(string url, string TenderProjectID)
        {
            // TenderProjectID is posted as a JSON string, and the reply must also be a JSON
            // string, since Get deserializes it; a bare unquoted id is logged as an error and
            // gives null.
            return Get<string, string>(url, TenderProjectID, 60);
        }

        /// <summary>
        /// 查询询比公告附件关联
        /// </summary>
        public static List<BiddingVM> GetBiddingScanattrelaIds(string url, string TenderProjectID)
        {
            return Get<List<BiddingVM>, string>(url, TenderProjectID, 60);
        }

        /// <summary>
        /// 查询询比采购文件的附件详情
        /// </summary>
        public static List<BiddingAttachmentModel> GetBiddingAttachmentModels(string url, string[] AttrelaIds)
        {
            // The id array goes out as a JSON array, such as ["a","b"].
            return Get<List<BiddingAttachmentModel>, string[]>(url, AttrelaIds, 60);
        }

        /// <summary>
        /// 查询文件远程地址列表
        /// </summary>
        public static List<SupplyExVM> GetScanattrelaIds(string url, string TenderProjectID)
        {
            return Get<List<SupplyExVM>, string>(url, TenderProjectID, 60);
        }

        /// <summary>
        /// 查询附件关联模型列表
        /// </summary>
        public static List<SupplyExAttachmentModel> GetSupplyExAttachmentModels(string url, string[] AttrelaIds)
        {
            return Get<List<SupplyExAttachmentModel>, string[]>(url, AttrelaIds, 60);
        }

        /// <summary>
        /// 查询有疑问的投标人列表
        /// </summary>
        public static List<BidderProblemModel> GetSupplyOnlineQuestions(string url, string TenderProjectID)
        {
            return Get<List<BidderProblemModel>, string>(url, TenderProjectID, 60);
        }

        /// <summary>
        /// 获取工具小铃铛账户（Cookie 验证地址）
        /// </summary>
        public static UnifiedToolsUserDTO GetToolsUserByDTO(string url, UnifiedUserDTO dto)
        {
            // This posts a UnifiedUserDTO but reads the reply as UnifiedToolsUserDTO.
            return Get<UnifiedToolsUserDTO, UnifiedUserDTO>(url, dto, 60);
        }

        /// <summary>
        /// 推送废标
        /// </summary>
        public static JObject PushCompleteAudit(string url, List<BidderRegistRecordModel> bidderRegistRecordModels)
        {
            // The reply is parsed as a JObject, so any JSON object shape is accepted without a
            // typed model.
            return Get<JObject, List<BidderRegistRecordModel>>(url, bidderRegistRecordModels, 60);
        }

        /// <summary>
        /// 推送预中标
        /// </summary>
        public static JObject PushPreWinnerBidder(string url, List<BidderRegistRecordModel> bidderRegistRecordModels)
        {
            // The request matches PushCompleteAudit; only the url decides which push happens.
            return Get<JObject, List<BidderRegistRecordModel>>(url, bidderRegistRecordModels, 60);
        }

        /// <summary>
        /// 获取投标人报价列表
        /// </summary>
        public static JObject GetBidderPriceList(string url, string ProjectId)
        {
            return Get<JObject, string>(url, ProjectId, 60);
        }

        #endregion




    }
}
