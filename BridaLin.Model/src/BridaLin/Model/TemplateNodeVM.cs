using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 模板节点（书签）：ID 为书签名，Field 为取值字段，Value 为写入书签的文本
    /// </summary>
    [Serializable]
    public class TemplateNodeVM
    {
        /// <summary>
        /// 节点ID（书签名）
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 分组
        /// </summary>
        public string Group { get; set; }

        /// <summary>
        /// 取值字段
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        /// 节点值
        /// </summary>
        public string Value { get; set; }
    }
}
