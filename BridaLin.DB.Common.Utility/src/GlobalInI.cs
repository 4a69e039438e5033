/*
 * Exposes the client's global settings as static properties. Most getters call
 * OprateIniHelper.Read with a fixed key on every access, and this class caches nothing. A few
 * members behave differently: ProxyMode and FileKeyPara return fixed values, and ProxyModeDefault,
 * DriveLicese and BidFilePosition hold runtime state set by other code. DecryptFileServcie,
 * MessageInterval and SynProjModify turn the raw text into a value with a default, a number or a
 * flag.
 */
using System.Collections.Generic;
using BridaLin.DB.Common.Utility;
namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 获取全局配置文件INI
    /// </summary>
    public class GlobalInI
    {
        /// <summary>
        /// 浏览器URL
        /// </summary>
        public static string HttpService
        {
            get
            {
                // Returns exactly what Read gives for the key, with no default or trimming; the
                // plain getters below work the same way.
                return OprateIniHelper.Read("HttpService");
            }
        }

        /// <summary>
        /// 打开页面的时间，监听页面的打开时间
        /// </summary>
        public static string OpenTime
        {
            get
            {
                return OprateIniHelper.Read("OpenTime");
            }
        }

        /// <summary>
        /// 打开页面的数据
        /// </summary>
        public static string OpenData
        {
            get
            {
                return OprateIniHelper.Read("OpenData");
            }
        }
        /// <summary>
        /// 打开页面的文件路径
        /// </summary>
        public static string OpenFilePath
        {
            get
            {
                return OprateIniHelper.Read("OpenFilePath");
            }
        }
        /// <summary>
        /// 工具服务端地址
        /// </summary>
        public static string ToolServiceUrl
        {
            get
            {
                return OprateIniHelper.Read("ToolServiceUrl");
            }
        }

        /// <summary>
        /// 工具服务端azure地址
        /// </summary>
        public static string ToolAzure
        {
            get
            {
                return OprateIniHelper.Read("ToolAzure");
            }
        }

        /// <summary>
        /// 解密文件服务器
        /// </summary>
        public static string DecryptFileServcie
        {
            get
            {
                // The key read is "DecryptFileService", which is spelled differently from the
                // property; it is the key string, not the property name, that must match the
                // settings file.
                string decryptFileServcie = OprateIniHelper.Read("DecryptFileService");
                if (string.IsNullOrEmpty(decryptFileServcie))
                {
                    // A missing or empty value falls back to a built-in address, so this getter
                    // never returns empty.
                    decryptFileServcie = "http://files.tools.example";
                }
                return decryptFileServcie;
            }
        }

        /// <summary>
        /// AppId
        /// </summary>
        public static string AppId
        {
            get
            {
                return OprateIniHelper.Read("AppId");
            }
        }

        /// <summary>
        /// AppSecret
        /// </summary>
        public static string AppSecret
        {
            get
            {
                return OprateIniHelper.Read("AppSecret");
            }
        }

        /// <summary>
        /// 下载RUL
        /// </summary>
        public static string DownUrl
        {
            get
            {
                return OprateIniHelper.Read("DownUrl");
            }
        }

        /// <summary>
        /// 供应商RUL
        /// </summary>
        public static string SupplyDownUrl
        {
            get
            {
                return OprateIniHelper.Read("SupplyDownUrl");
            }
        }

        /// <summary>
        /// 上传RUL
        /// </summary>
        public static string UpUrl
        {
            get
            {
                return OprateIniHelper.Read("UpUrl");
            }
        }

        /// <summary>
        /// 代理访问的方式(Local:客户端访问or Azure:面向工具访问)
        /// </summary>
        public static string ProxyMode
        {
            get
            {
                // Fixed to "Local" whatever the settings file holds; ProxyModeDefault is separate
                // state that callers set.
                return "Local";
            }
        }
        /// <summary>
        /// 获取默认Azure代理模式，若首次客户端访问Azure失败，则以后都设置为Local模式
        /// </summary>
        public static string ProxyModeDefault { get; set; }

        /// <summary>
        /// 消息刷新时间（秒）
        /// </summary>
        public static int MessageInterval
        {
            get
            {
                string interval = OprateIniHelper.Read("MessageInterval");
                // A blank value gives 5 and "10" gives 10; text such as "10s" makes int.Parse
                // throw a FormatException to the caller, because nothing here catches it.
                if (interval.IsNullOrWhiteSpace()) return 5;
                else return int.Parse(interval);
            }
        }
        /// <summary>
        /// 是否同步项目增、删、改
        /// </summary>
        public static bool SynProjModify
        {
            get
            {
                // Only the exact text "1" turns this on; "true", " 1" and an empty value all give
                // false.
                return OprateIniHelper.Read("SynProjModify") == "1" ? true : false;
            }
        }
        /// <summary>
        /// 项目类型
        /// </summary>
        public static string ProjectType
        {
            get
            {
                return OprateIniHelper.Read("ProjectType");
            }
        }

        /// <summary>
        /// Token
        /// </summary>
        public static string Token
        {
            get
            {
                return OprateIniHelper.Read("Token");
            }
        }

        /// <summary>
        /// 登录方式（0：企业登录；1：token登录；2:供应链登录；3：直接跳转）
        /// </summary>
        public static string LoginMode
        {
            get
            {
                // The mode number is returned as text; the meanings listed in the summary are
                // applied by callers, not here.
                return OprateIniHelper.Read("LoginMode");
            }
        }

        /// <summary>
        /// 登录URL
        /// </summary>
        public static string LoginURL
        {
            get
            {
                return OprateIniHelper.Read("LoginURL");
            }
        }

        /// <summary>
        /// 行业库URL
        /// </summary>
        public static string IndustryURL
        {
            get
            {
                return OprateIniHelper.Read("IndustryURL");
            }
        }

        /// <summary>
        /// 客户端到CA登录地址
        /// </summary>
        public static string CALoginURL
        {
            get
            {
                return OprateIniHelper.Read("CALoginURL");
            }
        }

        /// <summary>
        /// 场景URL
        /// </summary>
        public static string SceneURL
        {
            get
            {
                return OprateIniHelper.Read("SceneURL");
            }
        }

        /// <summary>
        /// 用户登录地址
        /// </summary>
        public static string SessionLoginURL
        {
            get
            {
                return OprateIniHelper.Read("SessionLoginURL");
            }
        }

        /// <summary>
        /// 标桩URL(废弃)
        /// </summary>
        public static string TenderUrl
        {
            get
            {
                return OprateIniHelper.Read("TenderUrl");
            }
        }

        public static string LoginType
        {
            get
            {
                // Reads its own "LoginType" key, which is separate from the LoginMode key above.
                return OprateIniHelper.Read("LoginType");
            }
        }

        /// <summary>
        /// 推送信息Signalr的地址
        /// </summary>
        public static string SignalrServiceUrl
        {
            get
            {
                return OprateIniHelper.Read("SignalrServiceUrl");
            }
        }

        public static string FileKeyPara
        {
            get
            {
                // A fixed value, not read from the settings file.
                return "KEY_PLACEHOLDER";
            }
        }

        /// <summary>
        /// 签章控件授权（登录后从服务器获取）
        /// </summary>
        public static string DriveLicese { get; set; }

        /// <summary>
        /// 测试环境标识（1、2：测试服务器；其他：正式服务器，并先检查升级）
        /// </summary>
        public static string ToolTest
        {
            get
            {
                // Returns the raw text; treating "1" or "2" as test servers is left to callers.
                return OprateIniHelper.Read("ToolTest");
            }
        }

        /// <summary>
        /// 评标子系统地址
        /// </summary>
        public static string EvaluationSubSystemUrl
        {
            get
            {
                return OprateIniHelper.Read("EvaluationSubSystemUrl");
            }
        }

        /// <summary>
        /// 接口应用ID
        /// </summary>
        public static string app_id
        {
            get
            {
                // app_id and access_token are read from their own keys, separate from AppId and
                // Token above.
                return OprateIniHelper.Read("app_id");
            }
        }

        /// <summary>
        /// 接口访问令牌
        /// </summary>
        public static string access_token
        {
            get
            {
                return OprateIniHelper.Read("access_token");
            }
        }

        /// <summary>
        /// 扫码服务地址
        /// </summary>
        public static string ScanCodeUrl
        {
            get
            {
                return OprateIniHelper.Read("ScanCodeUrl");
            }
        }

        /// <summary>
        /// 政府采购接口地址
        /// </summary>
        public static string GovProcureUrl
        {
            get
            {
                return OprateIniHelper.Read("GovProcureUrl");
            }
        }

        /// <summary>
        /// 投标文件阅读位置（文件路径 → 位置）
        /// </summary>
        public static Dictionary<string, string> BidFilePosition = new Dictionary<string, string>();
    }
}
