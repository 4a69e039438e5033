using System;
namespace BridaLin.Model
{
    /// <summary>
    /// 偏离配置实体类
    /// </summary>
    public class DeviationConfigModel
    {
        #region Model
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 符合性评审项ID
        /// </summary>
        public string ConformItemID { get; set; }
        /// <summary>
        /// 允许最大偏离项数量
        /// </summary>
        public int? MaxNum { get; set; }
        /// <summary>
        /// 偏离类型（1：正偏离；2：负偏离）
        /// </summary>
        public int? DeviationType { get; set; }
        /// <summary>
        /// 偏离配置模版[0:技术偏离配置;1:经济偏离配置]
        /// </summary>
        public int? DeviationConfigType { get; set; }
        /// <summary>
        /// 偏离项目集合Json数据
        /// </summary>
        public string MeetItemArray { get; set; }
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
        /// <summary>
        /// 修改人
        /// </summary>
        public string Updator { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        #endregion Model

    }
}
