/*
 * Holds public static, writable fields with a signer's identity data, a local file path and name,
 * a MIME type, a notification callback URL, and empty slots for account, seal, file and flow ids.
 * Because none of them is readonly, any code can change them for every user of the class.
 */
namespace BridaLin.Interface.Utility
{
    public class ParameterConfig
    {
        //用户信息
        public static string name = "张三";
        public static string idType = "CRED_PSN_CH_IDCARD";
        public static string idNumber = "110101199001010000";
        public static string mobile = "13800000000";
        public static string email = "user@mail.example";
        public static string accountId = "";
        public static string sealId = "";   
        public static string filepath = @"D:/关于应对新型冠状病毒感染的肺炎疫情鼓励中小企业持续发展的若干意见.pdf";
        public static string fileName = @"关于应对新型冠状病毒感染的肺炎疫情鼓励中小企业持续发展的若干意见.pdf";
        public static string fileMime = "application/octet-stream";
        public static string fileId = "";
        public static string noticeDeveloperUrl = "https://api.example:38080/tools/api/ESignNotice/SignOverNotify/";
        public static string redirectUrl = "";
        public static string flowId = "";
    }
}
