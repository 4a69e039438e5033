namespace BridaLin.Model
{
    /// <summary>
    /// 开标文件校验传输对象头部
    /// </summary>
    public class XTResultHead
    {
        /// <summary>
        /// 方法编码
        /// </summary>
        public string MethodCode { get; set; }

        /// <summary>
        /// 方法名称
        /// </summary>
        public string MethodName { get; set; }
    }
}
