namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 部门管理对象
    /// </summary>
    public class DeptManagerDto
    {
        /// <summary>
        /// 公司Id
        /// </summary>
        public string CompanyId { get; set; }

        /// <summary>
        /// 部门Id
        /// </summary>
        public string DeptId { get; set; }
    }
}
