/*
 * Records a manager's assignment to a project and bid section, with a remark and creation details.
 * Each property writes straight to its private field.
 */
using System;

namespace BridaLin.Model
{
    public class ManagerRecordModel
    {
        #region Model

        private string _id;

        private string _projectid;

        /// <summary>
        /// ManagerID holds the manager's ID as a string. Nothing checks it against the project and
        /// section IDs stored beside it.
        /// </summary>
        private string _managerid;

        private string _remark;

        /// <summary>
        /// The _creator field is exposed through a property named Creater, so binding by member
        /// name must use that spelling.
        /// </summary>
        private string _creator;

        private DateTime? _createtime;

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
        /// 项目ID
        /// </summary>
        public string ProjectID
        {
            set { _projectid = value; }
            get { return _projectid; }
        }

        /// <summary>
        /// 项目经理职责ID
        /// </summary>
        public string ManagerID
        {
            set { _managerid = value; }
            get { return _managerid; }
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
        /// 创建人
        /// </summary>
        public string Creater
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
