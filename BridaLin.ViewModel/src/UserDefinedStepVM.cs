using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// UserDefinedStepVM
    /// </summary>
    public class UserDefinedStepVM : BaseVM
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        public string EnterpriseID { get; set; }

        /// <summary>
        /// 评审模式 0 集中评审 1分布评审
        /// </summary>
        public Nullable<int> NoEvalModeType { get; set; }

        public string Creator { get; set; }

        public Nullable<System.DateTime> CreateTime { get; set; }

        public string Updator { get; set; }

        public Nullable<System.DateTime> UpdateTime { get; set; }
    }
}
