using System;
using System.Collections.Generic;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 开标一览表视图，字段与 OpenListModel 一致
    /// </summary>
    [Serializable]
    public class OpenListVM : BaseVM
    {
        public string ListID { get; set; }

        public string BidSectionID { get; set; }

        public int? StageNum { get; set; }

        public string Remark { get; set; }

        public int? IsSubmit { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 开标一览表字段
        /// </summary>
        public List<OpenListFieldVM> lsOpenListField { get; set; }
    }
}
