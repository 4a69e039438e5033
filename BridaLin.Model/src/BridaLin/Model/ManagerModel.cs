/*
 * Represents a manager account: name, password, department, current project and section, a login
 * link and the enterprise, plus audit fields and a remark. All fields are private strings or
 * nullable times behind pass-through properties. Nothing here validates or transforms any value.
 */
using System;

namespace BridaLin.Model
{
    public class ManagerModel
    {
        #region Model
        private string _id;
        private string _name;
        /// <summary>
        /// Pwd returns exactly what was stored. The form the password takes is decided by the code
        /// that sets it.
        /// </summary>
        private string _pwd;
        /// <summary>
        /// DepartmentID refers to a department by ID only; no department object is held.
        /// </summary>
        private string _departmentid;
        /// <summary>
        /// CurrentProjectID and BidSectionID are independent strings, so changing the current
        /// project neither clears nor updates the section.
        /// </summary>
        private string _currentprojectid;
        /// <summary>
        /// LoginID links to a login record by ID. The model does not check that such a login
        /// exists.
        /// </summary>
        private string _loginid;
        private string _enterpriseid;
        private string _creator;
        private DateTime? _createtime;
        private string _updator;
        private DateTime? _updatetime;
        private string _remark;
        private string _bidsectionid;
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd
        {
            set { _pwd = value; }
            get { return _pwd; }
        }
        /// <summary>
        /// 部门ID
        /// </summary>
        public string DepartmentID
        {
            set { _departmentid = value; }
            get { return _departmentid; }
        }
        /// <summary>
        /// 当前项目ID
        /// </summary>
        public string CurrentProjectID
        {
            set { _currentprojectid = value; }
            get { return _currentprojectid; }
        }
        /// <summary>
        /// 登录ID
        /// </summary>
        public string LoginID
        {
            set { _loginid = value; }
            get { return _loginid; }
        }
        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID
        {
            set { _enterpriseid = value; }
            get { return _enterpriseid; }
        }
        /// <summary>
        /// 创建人ID
        /// </summary>
        public string Creator
        {
            set { _creator = value; }
            get { return _creator; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 修改人ID
        /// </summary>
        public string Updator
        {
            set { _updator = value; }
            get { return _updator; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime
        {
            set { _updatetime = value; }
            get { return _updatetime; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID
        {
            set { _bidsectionid = value; }
            get { return _bidsectionid; }
        }
        #endregion Model

    }
}
