using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BridaLin.Model;

namespace BridaLin.Model
{
    /// <summary>
    /// Serializable also covers lstBindPages, so BindPagePointModel must itself be serializable.
    /// </summary>
    [Serializable]
    public class EvalItemBindModel
    {
        /// <summary>
        /// 主键Id
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 模板一级节点
        /// </summary>
        public string StepID { get; set; }
        /// <summary>
        /// 模板项Id
        /// </summary>
        public string ItemID { get; set; }

        /// <summary>
        /// ItemName is carried with ItemID, so lookups by name can avoid a second query.
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 投标人Id
        /// </summary>
        public string BidderID { get; set; }
        /// <summary>
        /// 绑定文件名称
        /// </summary>
        public string BindFileName { get; set; }
        /// <summary>
        /// 绑定文件类型
        /// </summary>
        public int BindFileType { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 绑定页码详情
        /// </summary>
        public List<BindPagePointModel> lstBindPages { get; set; }
    }
}
