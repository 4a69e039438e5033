/*
 * Links one evaluation to a template and stores that evaluation's result text with creator stamps.
 */
using System;
using BridaLin.ViewModel;

namespace BridaLin.ViewModel
{
    public class EvaluateTemplateVM : BaseVM
    {
        public string ID { get; set; }
        public string TemplateId { get; set; }
        public string EvaluateId { get; set; }
        public string EvaluateResult { get; set; }
        public string Creator { get; set; }
        public DateTime? CreateTime { get; set; }
    }
}
