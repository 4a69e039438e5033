/*
 * Supplies an access token from a static cache and returns it. When the cache holds the empty
 * string, it builds a URL from GlobalInI settings, fetches the token by a blocking HTTP GET, and
 * stores the response body for later calls.
 */
using BridaLin.Common.Utility;
using System.Net.Http;
using System.Net;
using BridaLin.ViewModel;
using Newtonsoft.Json;
using BridaLin.Log.Utility;

namespace BridaLin.ServiceLib.Utility
{
    public class Token
    {
        private static string sToken = "YOUR_ACCESS_TOKEN";

        public static string GetToken()
        {
            if (sToken == "")
            {
                // The segments are joined by slashes in the order Token, AppId, AppSecret.
                string url = string.Format("{0}/{1}/{2}", GlobalInI.Token, GlobalInI.AppId, GlobalInI.AppSecret);
                sToken = GetString(url);
            }

            return sToken;

        }

        private static string GetString(string url)
        {
           string responseBodyAsText=string.Empty;

              // The handler decompresses gzip-encoded responses before the body is read as text.
              var handler = new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip };
              using (var client = new HttpClient(handler))
                  {
                      HttpResponseMessage response = client.GetAsync(url).Result;
                      // A non-success status throws HttpRequestException here, so nothing is
                      // cached and the exception reaches GetToken's caller.
                      response.EnsureSuccessStatusCode();
                      if (response.IsSuccessStatusCode)
                      {
                          responseBodyAsText= response.Content.ReadAsStringAsync().Result;
                      } 
                  }
                  return responseBodyAsText;
            
          
        }
    }
}
