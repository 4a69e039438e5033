using System.Collections.Generic;
using Newtonsoft.Json;

namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// JSON 转换
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// 把 JSON 数组文本转换为列表
        /// </summary>
        public static List<T> ConvertTolist<T>(string json)
        {
            return JsonConvert.DeserializeObject<List<T>>(json);
        }
    }
}
