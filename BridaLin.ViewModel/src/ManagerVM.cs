using System;


namespace BridaLin.ViewModel
{
    /// <summary>
    /// 管理员视图
    /// </summary>
    public class ManagerVM : BaseVM
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd { get; set; }

        /// <summary>
        /// 部门ID
        /// </summary>
        public string DepartmentID { get; set; }

        /// <summary>
        /// 当前项目ID
        /// </summary>
        public string CurrentProjectID { get; set; }

        /// <summary>
        /// 登录ID
        /// </summary>
        public string LoginID { get; set; }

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

        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID { get; set; }

        /// <summary>
        ///部门名字
        /// </summary>
        public string DepartmentName { get; set; }

    }
}
