using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 键值对
    /// </summary>
    public class KeyValuePairs
    {
        /// <summary>
        /// 键Id
        /// </summary>
        public String Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public String Value { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public DateTime? Time { get; set; }
    }
}
