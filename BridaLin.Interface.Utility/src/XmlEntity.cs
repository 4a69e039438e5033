/*
 * Supplies two fixed request-message templates as XML strings in which every element is empty.
 */
namespace BridaLin.Interface.Utility
{
    public class XmlEntity
    {

        /// <summary>
        /// 请求报文
        /// </summary>
        public static string RequestXml
        {
            // Builds the string anew on each access. It gives a Head with MethodCode, MethodName
            // and CompanyID, and a Body with ProjectID, ProjectType, SectionID and EvalType, all
            // left empty.
            get
            {
                string requestStr = @"<?xml version=""1.0"" encoding=""utf-8"" ?>";
                requestStr += "<Xml>";
                requestStr += "<Head>";
                requestStr += "<MethodCode></MethodCode>";
                requestStr += "<MethodName></MethodName>";
                requestStr += "<CompanyID></CompanyID>";
                requestStr += "</Head>";
                requestStr += "<Body>";
                requestStr += "<ProjectID></ProjectID>";
                requestStr += "<ProjectType></ProjectType>";
                requestStr += "<SectionID></SectionID>";
                requestStr += "<EvalType></EvalType>";
                requestStr += "</Body>";
                requestStr += "</Xml>";
                return requestStr;
            }
        }

        /// <summary>
        /// 请求报文
        /// </summary>
        public static string TendRequestXml
        {
            // A flat template: AgencyId, QueryType and UserId sit directly under the Xml root with
            // no Head or Body, each left empty.
            get
            {
                string requestStr = @"<?xml version=""1.0"" encoding=""utf-8"" ?>";
                requestStr += "<Xml>";
                requestStr += "<AgencyId></AgencyId>";
                requestStr += "<QueryType></QueryType>";
                requestStr += "<UserId></UserId>";
                requestStr += "</Xml>";
                return requestStr;
            }
        }

    }
}
