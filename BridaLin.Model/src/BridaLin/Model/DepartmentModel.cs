using System;
namespace BridaLin.Model
{
    /// <summary>
    /// 部门实体类
    /// </summary>
    public class DepartmentModel
    {
        #region Model
        /// <summary>
        /// 部门ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 部门名称
        /// </summary>
        public string DepartmentName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 企业编号
        /// </summary>
        public string EnterpriseID { get; set; }
        /// <summary>
        /// 创建者
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
        #endregion Model

    }
}
