// 替身（stand-in）：平台服务器的 JSON 接口部分。
// 路由 /api/{name}/{action}/ 交给 ContractMrg 本地模式会创建的类 BridaLin.BLL.{Name}BLL，
// 方法按 action 名（不分大小写）和代理（BridaLin.ProxyService）的参数表挑选；请求体按 HttpClientHelper（BridaLin.ServiceLib.Utility）的发法读，
// 应答是返回值的 Newtonsoft JSON（无外包装），HttpClientHelper 直接 DeserializeObject<T>。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BridaLin.ApiServer
{
    /// <summary>
    /// JSON 接口分派（反射，只在运行时需要 BridaLin.BLL.dll）
    /// </summary>
    public static class JsonRoutes
    {
        /// <summary>
        /// 路由名与 BLL 类名不一致的（代理 FileChapterService : IFileChapterRecordBLL、NORRINIXService : IHFJDBLL）
        /// </summary>
        private static readonly Dictionary<string, string> ClassAlias = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "filechapter", "FileChapterRecordBLL" },
            { "norrinix", "HFJDBLL" },
        };

        /// <summary>
        /// 路由动作与 BLL 方法名不一致的（name/action → 方法）
        /// </summary>
        private static readonly Dictionary<string, string> ActionAlias = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "enterprisetemplate/getmodel", "GetVM" },
            { "expertauth/insertexpertaccount", "InsertExpert" },
            { "expertauth/updateexpertaccount", "Update" },
            { "norrinix/saveexpertbyhfjd", "SaveExpertByNORRINIX" },
            { "equipclear/getresponsetablelists", "GetResponseTableList" },
            { "equipclear/insertresponsetables", "InsertResponseTable" },
        };

        /// <summary>
        /// 竞价接口下属于 SureBidMeetingBLL 的动作
        /// </summary>
        private static readonly string[] SureBidMeetingActions = { "GetSureBidMeetingByNo", "SaveSureBidMeeting", "GetSureBidMeetingByBidSectionId" };

        private static Dictionary<string, Type> bllTypes;

        private static readonly object sync = new object();

        /// <summary>
        /// 在程序目录中按程序集名找类型
        /// </summary>
        public static Type FindType(string assemblyName, string typeName)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyName + ".dll");
            if (!File.Exists(file))
            {
                return null;
            }
            return Assembly.LoadFrom(file).GetType(typeName);
        }

        /// <summary>
        /// BridaLin.BLL 中的 XxxBLL 类（小写名 → 类型）
        /// </summary>
        private static Dictionary<string, Type> BllTypes
        {
            get
            {
                lock (sync)
                {
                    if (bllTypes == null)
                    {
                        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BridaLin.BLL.dll");
                        if (!File.Exists(file))
                        {
                            return new Dictionary<string, Type>();
                        }
                        Type[] types;
                        try
                        {
                            types = Assembly.LoadFrom(file).GetTypes();
                        }
                        catch (ReflectionTypeLoadException ex)
                        {
                            types = ex.Types.Where(t => t != null).ToArray();
                        }
                        bllTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                        foreach (Type t in types)
                        {
                            if (t.IsClass && !t.IsNested && !t.IsAbstract && t.Namespace == "BridaLin.BLL" && t.GetConstructor(Type.EmptyTypes) != null)
                            {
                                bllTypes[t.Name] = t;
                            }
                        }
                    }
                    return bllTypes;
                }
            }
        }

        /// <summary>
        /// 调用一个 JSON 接口
        /// </summary>
        public static Reply Call(string name, string action, string body, NameValueCollection query, string clientIp)
        {
            // 服务端的 CommonBLL.GetIpAddr 会回调本接口自己，这里直接给出客户端地址
            if (name.Equals("common", StringComparison.OrdinalIgnoreCase) && action.Equals("getipaddr", StringComparison.OrdinalIgnoreCase))
            {
                return Json(clientIp);
            }
            string className;
            if (!ClassAlias.TryGetValue(name, out className))
            {
                className = name + "BLL";
            }
            if (name.Equals("biddingprice", StringComparison.OrdinalIgnoreCase) && SureBidMeetingActions.Any(a => a.Equals(action, StringComparison.OrdinalIgnoreCase)))
            {
                className = "SureBidMeetingBLL";
            }
            Type type;
            if (!BllTypes.TryGetValue(className, out type))
            {
                return new Reply(404, "text/plain", "no BLL class " + className);
            }
            string methodName;
            if (!ActionAlias.TryGetValue(name + "/" + action, out methodName))
            {
                methodName = action;
            }
            JToken token = Parse(body);
            if (name.Equals("meetitemresult", StringComparison.OrdinalIgnoreCase) && action.Equals("pagelist", StringComparison.OrdinalIgnoreCase) && token is JArray)
            {
                methodName = "InsertList";
            }
            MethodInfo method = Pick(type, methodName, token, query);
            if (method == null)
            {
                return new Reply(404, "text/plain", "no method " + className + "." + methodName);
            }
            object[] args = Bind(method.GetParameters(), token, query);
            object target = Activator.CreateInstance(type);
            object result = method.Invoke(target, args);
            return Json(result);
        }

        /// <summary>
        /// 返回值按 Newtonsoft 默认设置序列化
        /// </summary>
        public static Reply Json(object value)
        {
            return new Reply(200, "application/json", JsonConvert.SerializeObject(value));
        }

        /// <summary>
        /// 读请求体：HttpClientHelper 发送 JsonConvert.SerializeObject(参数)；空体为 null
        /// </summary>
        private static JToken Parse(string body)
        {
            if (string.IsNullOrWhiteSpace(body))
            {
                return null;
            }
            using (JsonTextReader reader = new JsonTextReader(new StringReader(body)) { DateParseHandling = DateParseHandling.None })
            {
                return JToken.ReadFrom(reader);
            }
        }

        /// <summary>
        /// 按方法名挑重载：不要 ref/out；再按参数个数与请求体的 JSON 类型打分
        /// </summary>
        private static MethodInfo Pick(Type type, string methodName, JToken token, NameValueCollection query)
        {
            MethodInfo best = null;
            int bestScore = -1;
            foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!m.Name.Equals(methodName, StringComparison.OrdinalIgnoreCase) || m.DeclaringType == typeof(object))
                {
                    continue;
                }
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Any(p => p.ParameterType.IsByRef))
                {
                    continue;
                }
                int score = Score(ps, token, query);
                if (score > bestScore)
                {
                    best = m;
                    bestScore = score;
                }
            }
            return best;
        }

        private static bool IsEmpty(JToken token)
        {
            return token == null || token.Type == JTokenType.Null || (token.Type == JTokenType.String && (string)token == string.Empty);
        }

        private static int Score(ParameterInfo[] ps, JToken token, NameValueCollection query)
        {
            if (ps.Length == 0)
            {
                return IsEmpty(token) ? 3 : 1;
            }
            if (ps.Length == 1)
            {
                if (IsEmpty(token))
                {
                    return 2;
                }
                return Fits(ps[0].ParameterType, token) ? 4 : 0;
            }
            JObject obj = token as JObject;
            if (obj == null)
            {
                return 0;
            }
            int found = ps.Count(p => obj.Property(p.Name, StringComparison.OrdinalIgnoreCase) != null || query[p.Name] != null);
            return found == ps.Length ? 5 : (found > 0 ? 1 : 0);
        }

        /// <summary>
        /// 请求体的 JSON 类型是否合参数类型
        /// </summary>
        private static bool Fits(Type t, JToken token)
        {
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            bool list = u.IsArray || (u != typeof(string) && typeof(System.Collections.IEnumerable).IsAssignableFrom(u) && u != typeof(System.Data.DataTable));
            switch (token.Type)
            {
                case JTokenType.Array:
                    return list;
                case JTokenType.Object:
                    return !list && !u.IsPrimitive && u != typeof(string) && u != typeof(Guid) && u != typeof(DateTime) && u != typeof(decimal);
                case JTokenType.String:
                    return u == typeof(string) || u == typeof(Guid) || u == typeof(DateTime) || u.IsEnum;
                case JTokenType.Integer:
                case JTokenType.Float:
                    return u.IsPrimitive || u == typeof(decimal) || u.IsEnum;
                case JTokenType.Boolean:
                    return u == typeof(bool);
                default:
                    return true;
            }
        }

        /// <summary>
        /// 绑定参数：1 个参数取整个请求体；多个参数取 JSON 对象的同名属性（不分大小写），缺的取查询串（如 act）
        /// </summary>
        private static object[] Bind(ParameterInfo[] ps, JToken token, NameValueCollection query)
        {
            object[] args = new object[ps.Length];
            if (ps.Length == 1)
            {
                args[0] = Convert(ps[0], token);
            }
            else if (ps.Length > 1)
            {
                JObject obj = token as JObject;
                for (int i = 0; i < ps.Length; i++)
                {
                    JProperty prop = obj == null ? null : obj.Property(ps[i].Name, StringComparison.OrdinalIgnoreCase);
                    if (prop != null)
                    {
                        args[i] = Convert(ps[i], prop.Value);
                    }
                    else if (query[ps[i].Name] != null)
                    {
                        args[i] = Convert(ps[i], new JValue(query[ps[i].Name]));
                    }
                    else
                    {
                        args[i] = ps[i].HasDefaultValue ? ps[i].DefaultValue : Default(ps[i].ParameterType);
                    }
                }
            }
            return args;
        }

        private static object Convert(ParameterInfo p, JToken token)
        {
            Type t = p.ParameterType;
            if (token == null || token.Type == JTokenType.Null)
            {
                return Default(t);
            }
            if (t == typeof(string))
            {
                return token.Type == JTokenType.String ? (string)token : token.ToString(Formatting.None);
            }
            if (token.Type == JTokenType.String && (string)token == string.Empty)
            {
                return Default(t);
            }
            return token.ToObject(t, JsonSerializer.CreateDefault());
        }

        private static object Default(Type t)
        {
            return t.IsValueType ? Activator.CreateInstance(t) : null;
        }
    }
}
