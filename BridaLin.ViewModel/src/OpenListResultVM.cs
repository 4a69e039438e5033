using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 开标一览表结果视图，字段与 OpenListResultModel 一致
    /// </summary>
    [Serializable]
    public class OpenListResultVM : BaseVM
    {
        public string ID { get; set; }

        public string FieldID { get; set; }

        public string BidderID { get; set; }

        public string BidSectionID { get; set; }

        public string Value { get; set; }

        public int? IsSubmit { get; set; }

        public string Remark { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 实际字段ID
        /// </summary>
        public string RealFieldID { get; set; }
    }
}
