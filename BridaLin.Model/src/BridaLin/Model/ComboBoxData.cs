namespace BridaLin.Model
{
    /// <summary>
    /// 下拉框绑定数据（ID/Name）
    /// </summary>
    public class ComboBoxData
    {
        /// <summary>
        /// 值
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string Name { get; set; }
    }
}
