using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Web;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// This is a mutable struct, so assignments copy it and changing the copy leaves the original
    /// untouched.
    /// </summary>
    internal struct HttpHeader
    {
        private HttpRequestHeader name;

        public HttpRequestHeader HttpRequestHeader
        {
            get { return name; }
            set { name = value; }
        }
        private string value;

        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}
