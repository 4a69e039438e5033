/*
 * Records how an evaluation method recommends its result, with audit stamps.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// Not marked Serializable, and EvalMethodVM holds none of these.
    /// </summary>
    public class EvalResultConfigVM : BaseVM
    {
        public string ID { get; set; }

        public string EvalMethodID { get; set; }

        public int? RecommendType { get; set; }

        public string Remark { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }
    }
}
