/*
 * Holds an evaluation's identity and title together with who created it and when.
 */
using System;
using BridaLin.ViewModel;

namespace BridaLin.ViewModel
{
    public class EvaluateVM : BaseVM
    {
        public string ID { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
    }
}
