using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 评标决议视图，字段与 ResolutionModel 一致
    /// </summary>
    [Serializable]
    public class ResolutionVM : BaseVM
    {
        public string ID { get; set; }

        public string BidSectionID { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public string Promoter { get; set; }

        public string Stage { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }

        public string Remark { get; set; }
    }
}
