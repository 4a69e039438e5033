/*
 * Stores one deviation rule for a conformity item: its type, maximum count, the items it must meet
 * as one string, and audit stamps.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// Needed because EvalMethodVM.Clone reaches this type through EvalStepVM.ConformItemList and
    /// then EvalConformItemVM.DeviationConfig.
    /// </summary>
    [Serializable]
    public class DeviationConfigVM : BaseVM
    {
        public string ID { get; set; }

        public string ConformItemID { get; set; }

        public int? MaxNum { get; set; }

        public int? DeviationType { get; set; }

        public int? DeviationConfigType { get; set; }

        public string MeetItemArray { get; set; }

        public string Description { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }

        public string Remark { get; set; }
    }
}
