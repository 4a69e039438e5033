using System;
namespace BridaLin.Model
{
    /// <summary>
    /// 模块数据字典实体类
    /// </summary>
    public class FormDictionariesModel
    {
        #region Model

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// 类名
        /// </summary>
        public string ClassName { get; set; } 
        /// <summary>
        /// 隶属路径
        /// </summary>
        public string NameSpace { get; set; } 
        /// <summary>
        /// 创建人名称
        /// </summary>
        public string CreaterName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime ? CreateTime { get; set; }              
        /// <summary>
        /// 中文名称
        /// </summary>
        public string CNName { get; set; } 
        /// <summary>
        /// 模块归属（专家端，供应商端，招标人端，两端共用）
        /// </summary>
        public string ModularName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        #endregion Model

    }
}
