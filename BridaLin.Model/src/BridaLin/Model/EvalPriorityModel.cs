/*
 * Holds one ranking position for an evaluation step and method: its place number, whether that
 * place is eliminated, shortlisted or recommended, and audit fields. Each property passes straight
 * through to a private field. Both the place number and the type are nullable.
 */
using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 名次排序实体
    /// </summary>
    public class EvalPriorityModel
    {
        #region Model
        private string _id;
        private string _stepid;
        private string _evalmethodid;
        /// <summary>
        /// SortNumber gives the place in order (first, second and so on). Nothing here stops two
        /// rows of one step from sharing the same number.
        /// </summary>
        private int? _sortnumber;
        /// <summary>
        /// SortType 0 marks elimination, 1 a shortlisted alternate and 2 a recommended ranking.
        /// Null matches none of these codes.
        /// </summary>
        private int? _sorttype;
        /// <summary>
        /// Remark describes the sort type but is set independently of SortType, so changing one
        /// does not update the other.
        /// </summary>
        private string _remark;
        private string _creator;
        private DateTime? _createtime;
        private string _updator;
        private DateTime? _updatetime;
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 环节id
        /// </summary>
        public string StepID
        {
            set { _stepid = value; }
            get { return _stepid; }
        }
        /// <summary>
        /// 评标办法ID
        /// </summary>
        public string EvalMethodID
        {
            set { _evalmethodid = value; }
            get { return _evalmethodid; }
        }
        /// <summary>
        /// 排序ID（第一名，第二名...）
        /// </summary>
        public int? SortNumber
        {
            set { _sortnumber = value; }
            get { return _sortnumber; }
        }
        /// <summary>
        /// 排序名次类型：0-淘汰；1-入围（备选）；2-推荐排名
        /// </summary>
        public int? SortType
        {
            set { _sorttype = value; }
            get { return _sorttype; }
        }
        /// <summary>
        /// 排序名称类型备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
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
        #endregion Model

    }
}
