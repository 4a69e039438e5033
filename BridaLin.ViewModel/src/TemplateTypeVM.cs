using System;
using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
    /// <summary>
    /// Template type; each field is a separate string or time, with no link to TemplateLibraryVM
    /// shown here.
    /// </summary>
    public class TemplateTypeVM : BaseVM
    {
        public string ID { get; set; }

        /// <summary>
        /// 子类型ID
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///行业ID
        /// </summary>
        public string Industry { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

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
