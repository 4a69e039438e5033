using System;
using System.Xml.Serialization;
using BridaLin.Model;


namespace BridaLin.Model
{
    /// <summary>
    /// CreateTime is nullable, so records without a date can still be read.
    /// </summary>
    public class TemplateTypeModel
    {
        /// <summary>
        /// 主键Id
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 模板类型名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 行业Id
        /// </summary>
        public string Industry { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime? CreateTime { get; set; }
    }
}
