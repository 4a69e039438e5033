/*
 * Sends GET, POST, PUT and DELETE requests over HttpWebRequest and returns the response body as
 * UTF-8 text. Post, Put and Del all go through executeHttpRequest, which adds a fixed Platform
 * header after the caller's headers. Get and SendPUT build their own requests and never send that
 * header. buildHeaders supplies the app id and token headers for the API calls, and getPUTHeaders
 * supplies the MD5 and charset headers that SendPUT uses to upload a file's raw bytes. Error
 * responses are read the same way as successful ones, so a 4xx or 5xx body reaches the caller as
 * ordinary text.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Collections.Generic;
using BridaLin.Common.Utility;

namespace BridaLin.Interface.Utility.Http
{
    internal class SendHttp
    {
        /// <summary>
        /// The result is the body text whether the server answered with success or with an error
        /// status, so callers must judge success from the content. The method stays at the default
        /// GET, and contentType is set as a header even though no body is written.
        /// </summary>
        public static string Get(string url, Dictionary<string, string> headers, string contentType)
        {
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream rspStream = null;
            StreamReader rspStreamReader = null;
            string result = string.Empty;
            try
            {
                // WebRequest.Create gives an HttpWebRequest for http and https addresses; for
                // other schemes the as-cast yields null.
                request = WebRequest.Create(url) as HttpWebRequest;
                if (headers != null)
                {
                    // WebHeaderCollection.Add rejects restricted headers such as Content-Type or
                    // Content-Length with an ArgumentException. Those values must go through the
                    // contentType argument or be set by the request itself.
                    foreach (KeyValuePair<string, string> kvp in headers)
                    {
                        request.Headers.Add(kvp.Key, kvp.Value);
                    }
                }                
                request.ContentType = contentType;
                // Redirects are followed automatically, up to 50 hops, before the final response
                // is read.
                request.MaximumAutomaticRedirections = 50;
                request.AllowAutoRedirect = true;
                response = request.GetResponse() as HttpWebResponse;
                rspStream = response.GetResponseStream();
                rspStreamReader = new StreamReader(rspStream, System.Text.Encoding.UTF8);
                result = rspStreamReader.ReadToEnd();
            }
            catch (WebException ex)
            {
                // A WebException raised for a non-success status still carries the server's
                // response, and reading it here turns the error body into the returned result. A
                // timeout or a failed connection carries none and leaves the result empty.
                response = ex.Response as HttpWebResponse;
                if (response == null) return result;
                int statusCode = (int)response.StatusCode;
                rspStream = response.GetResponseStream();
                rspStreamReader = new StreamReader(rspStream, System.Text.Encoding.UTF8);
                result = rspStreamReader.ReadToEnd();
            }
            finally
            {
                // Resources are closed in reverse order of opening, and Abort on the request runs
                // last, after the body has been consumed.
                if (rspStreamReader != null)
                    rspStreamReader.Close();
                if (rspStream != null)
                    rspStream.Close();
                if (response != null)
                    response.Close();
                if (request != null)
                    request.Abort();
            }
            return result;
        }

        /// <summary>
        /// 发送Post请求
        /// </summary>
        /// <param name="url">请求url</param>
        /// <param name="headers">请求头参数</param>
        /// <param name="data">请求体参数</param>
        /// <returns></returns>
        public static string Post(string url, Dictionary<string, string> headers, string data, string contentType)
        {
            // Post, Put and Del differ only in the method string handed to executeHttpRequest.
            string result = executeHttpRequest(url, headers, data, "POST", contentType);
            return result;
        }

        /// <summary>
        /// 发送PUT请求
        /// </summary>
        /// <param name="url">请求url</param>
        /// <param name="headers">请求头参数</param>
        /// <param name="data">请求体参数</param>
        /// <returns></returns>
        public static string Put(string url, Dictionary<string, string> headers, string data, string contentType)
        {
            string result = executeHttpRequest(url, headers, data, "PUT", contentType);
            return result;
        }

        /// <summary>
        /// 发送Del请求
        /// </summary>
        /// <param name="url">请求url</param>
        /// <param name="headers">请求头参数</param>
        /// <param name="data">请求体参数</param>
        /// <returns></returns>
        public static string Del(string url, Dictionary<string, string> headers, string data, string contentType)
        {
            string result = executeHttpRequest(url, headers, data, "DELETE", contentType);
            return result;
        }

        /// <summary>
        /// 发送http/https请求
        /// </summary>
        /// <param name="url">请求url</param>
        /// <param name="headers">请求头参数</param>
        /// <param name="data">请求体参数</param>
        /// <param name="reqMethod">请求方法</param>
        /// <returns></returns>
        private static string executeHttpRequest(string url, Dictionary<string, string> headers, string data, string reqMethod, string contentType)
        {
            string logMessage = string.Format(">>>请求Url:{0},请求Body:{1}", url, data);
            // This shared worker for Post, Put and Del writes an optional UTF-8 body and returns
            // the response body. As in Get, an error status yields the server's error text instead
            // of an empty string.
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream requestStream = null;
            Stream responseStream = null;
            StreamReader responseReader = null;
            string result = string.Empty;
            try
            {
                request = WebRequest.Create(url) as HttpWebRequest;
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> kvp in headers)
                    {
                        request.Headers.Add(kvp.Key, kvp.Value);
                    }
                }                

                #region 添加平台标识，不允许修改【数字签自动服务平台 平台码为 10】
                // The header is added after the caller's headers, so every request made through
                // this method carries it.
                request.Headers.Add("Platform", "10");
                #endregion
                //如果需要POST数据
                if (data != null)
                {
                    // The body is encoded as UTF-8, and ContentLength is the byte count rather
                    // than the character count. For example, a body of two Chinese characters is 6
                    // bytes, so ContentLength is 6.
                    byte[] payload = encoding.GetBytes(data);
                    request.Method = reqMethod;
                    request.ContentLength = payload.Length;
                    request.ContentType = contentType;
                    request.MaximumAutomaticRedirections = 50;
                    request.AllowAutoRedirect = true;
                    // GetRequestStream must come after Method, ContentLength and ContentType are
                    // set, because request properties can no longer change once the stream is
                    // open.
                    requestStream = request.GetRequestStream();
                    requestStream.Write(payload, 0, payload.Length);
                }
                else
                {
                    // A null body still opens the request stream, and closing it below sends the
                    // request with an empty body.
                    request.Method = reqMethod;
                    request.ContentType = contentType;
                    request.MaximumAutomaticRedirections = 50;
                    request.AllowAutoRedirect = true;
                    requestStream = request.GetRequestStream();
                }
                // Closing the request stream completes the body before GetResponse is called. The
                // second Close in the finally block has no further effect on an already closed
                // stream.
                requestStream.Close();

                response = request.GetResponse() as HttpWebResponse;
                int statusCode = (int)response.StatusCode;
                string statusDescription = response.StatusDescription;
                responseStream = response.GetResponseStream();
                responseReader = new StreamReader(responseStream, System.Text.Encoding.UTF8);
                result = responseReader.ReadToEnd();
            }
            catch (WebException ex)
            {
                // This is the same error path as in Get: the error status's response body becomes
                // the result; without a response (timeout, no connection) the result stays empty.
                response = ex.Response as HttpWebResponse;
                if (response == null) return result;
                int statusCode = (int)response.StatusCode;
                string statusDescription = response.StatusDescription;
                responseStream = response.GetResponseStream();
                responseReader = new StreamReader(responseStream, System.Text.Encoding.UTF8);
                result = responseReader.ReadToEnd();
            }
            finally
            {
                if (requestStream != null)
                    requestStream.Close();
                if (responseReader != null)
                    responseReader.Close();
                if (responseStream != null)
                    responseStream.Close();
                if (response != null)
                    response.Close();
                if (request != null)
                    request.Abort();
            }
            return result;
        }

        /// <summary>
        /// Uploads a file's bytes with PUT and returns 200 only when the server answers exactly
        /// 200; every other outcome returns 0. Redirects are not followed and keep-alive is off, so
        /// each upload stands alone on its own connection.
        /// </summary>
        public static int SendPUT(string url, string filePath, Dictionary<string, string> putHeaders, string contentType)
        {
            int statusCode = 0;
            int returnCode = 0;
            string returnMsg = null;
            try
            {
                // A missing file becomes an empty array, so the PUT is still sent with a
                // zero-length body instead of failing here.
                byte[] array = File2Bytes(filePath);

                HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                Encoding encoding = Encoding.UTF8;
                httpWebRequest.Method = "PUT";
                httpWebRequest.KeepAlive = false;
                httpWebRequest.AllowAutoRedirect = false;
                // Content-MD5 carries the Base64 MD5 of the body, so it has to be computed from
                // the same file bytes that are written below.
                if (putHeaders != null)
                {
                    foreach (var kvp in putHeaders)
                    {
                        httpWebRequest.Headers.Add(kvp.Key, kvp.Value);
                    }
                }
                httpWebRequest.ContentType = contentType;
                Stream stream = httpWebRequest.GetRequestStream();
                stream.Write(array, 0, array.Length);
                stream.Close();

                HttpWebResponse webResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                returnCode = Convert.ToInt32(webResponse.StatusCode);
                returnMsg = webResponse.StatusCode.ToString();
                // Only exactly 200 counts as success. A 201, 204 or 3xx reply (redirects are off)
                // is logged with its code and name, and the method returns 0. The body of a 200
                // reply is read but not returned.
                if (200 == returnCode)
                {
                    Stream respStream = webResponse.GetResponseStream();
                    StreamReader streamReader = new StreamReader(respStream, System.Text.Encoding.GetEncoding("UTF-8"));
                    string result = streamReader.ReadToEnd();
                    streamReader.Close();

                    statusCode = returnCode;
                }
                else
                {
                    string msg = "HTTP响应码： " + returnCode + ", HTTP响应信息： " + returnMsg;
                    LogHelper.WriteInfo(msg);
                }
            }
            catch (WebException exception)
            {
                // Error statuses arrive here as a WebException and are only logged, so the caller
                // simply sees 0. Exceptions of other types, such as file I/O errors from
                // File2Bytes, are not caught and reach the caller.
                LogHelper.WriteException(exception);
            }
            return statusCode;
        }

        /// <summary>
        /// Reads the whole file into a buffer sized from FileInfo.Length. A missing file yields an
        /// empty array instead of an exception.
        /// </summary>
        private static byte[] File2Bytes(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return new byte[0];
            }
            FileInfo fileInfo = new FileInfo(filePath);
            byte[] buffer = new byte[fileInfo.Length];
            FileStream fileStream = fileInfo.OpenRead();
            fileStream.Read(buffer, 0, Convert.ToInt32(fileStream.Length));
            fileStream.Close();
            return buffer;
        }

        /// <summary>
        /// Both values are sent verbatim. contentBase64Md5 must already be Base64-encoded, and
        /// encoding becomes the Charset header text, for example "UTF-8".
        /// </summary>
        public static Dictionary<string, string> getPUTHeaders(string contentBase64Md5, string encoding)
        {
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("Content-MD5", contentBase64Md5);
            headers.Add("Charset", encoding);
            return headers;
        }

        /// <summary>
        /// 获取http请求头参数
        /// </summary>
        public static Dictionary<string, string> buildHeaders(string appId, string token)
        {
            // These headers authenticate calls made through Get, Post, Put and Del. Charset is
            // fixed to UTF-8, which matches how executeHttpRequest encodes request bodies.
            var header = new Dictionary<string, string>();
            header.Add("X-Tsign-Open-App-Id", appId);
            header.Add("X-Tsign-Open-Token", token);
            header.Add("Charset", "UTF-8");
            return header;
        }
    }
}
