using System;

namespace TenderInfoClear.ViewModel
{
    /// <summary>
    /// 属性说明：Description 为显示名称（导出表格的列名、核对提示的字段名），
    /// NeedCheck 为 "NeedCheck" 时核对招标清单与投标清单的该字段是否一致
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class CustomAttribute : Attribute
    {
        public CustomAttribute(string description, string needCheck)
        {
            Description = description;
            NeedCheck = needCheck;
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// 是否核对
        /// </summary>
        public string NeedCheck { get; private set; }
    }
}
