namespace BridaLin.Model
{
    /// <summary>
    /// A node in the region tree. ParentCode points to another AreaCode.
    /// </summary>
    public class AreaModel
    {
        /// <summary>
        /// 地域编码
        /// </summary>
        public string AreaCode { get; set; }
    
        /// <summary>
        /// 地域名称
        /// </summary>
        public string AreaName { get; set; }
    
        /// <summary>
        /// 地域父级编码
        /// </summary>
        public string ParentCode { get; set; }
    }
}
