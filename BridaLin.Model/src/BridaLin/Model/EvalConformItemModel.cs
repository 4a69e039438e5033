/*
 * Describes one node of a conformity-review item tree tied to an evaluation step and method, and
 * records how the item is bound to pages of a bid file. Items point to their parent through
 * ItemParentID and carry Level and SortNumber for placement, so building the tree is left to the
 * caller. The Serializable mark lets runtime serializers copy every field, including those behind
 * auto-properties. lstBindPageNum serializes only if the sequence object assigned to it is itself
 * serializable. Setters store values unchanged.
 */
using System;
using System.Collections.Generic;

namespace BridaLin.Model
{
    /// <summary>
    /// 符合性评审项目实体
    /// </summary>
    [Serializable]
    public class EvalConformItemModel
    {
        #region Model
        private string _id;
        private string _stepid;
        private string _evalmethodid;
        private string _itemname;
        /// <summary>
        /// ItemParentID holds another item's ID as a string. Nothing here checks that the parent
        /// exists or that parent links never loop back.
        /// </summary>
        private string _itemparentid;
        private int? _sortnumber;
        private string _deviationid;
        /// <summary>
        /// DeviationType and MaxNum are stored apart from DeviationID, and nothing here keeps them
        /// in step with the configuration that ID names.
        /// </summary>
        private int? _deviationtype;
        private int? _maxnum;
        private string _description;
        private string _remark;
        private int? _iscatalog;
        /// <summary>
        /// IsBind is a non-nullable int, so a new item reads 0, which the property's code list
        /// defines as not bound. Values 1 to 4 select whole-page, paragraph, table or
        /// custom-catalogue binding.
        /// </summary>
        private int _isbind;
        /// <summary>
        /// Level is nullable, so an item whose depth was never recorded reads null, which is
        /// different from a stored level of 0.
        /// </summary>
        private int? _level;
        private int? _issubmit;
        private string _creator;
        private DateTime? _createtime;
        /// <summary>
        /// 偏离项ID
        /// </summary>
        public string ChapterID { get; set; }

        private string _updator;
        private DateTime? _updatetime;

        /// <summary>
        /// 供应商ID（废标不能编辑信息传参）
        /// </summary>
        public string BidderID { get; set; }

        /// <summary>
        /// 绑定文件名
        /// </summary>
        public string BindFileName { get; set; }
        /// <summary>
        /// 符合性评审绑定页码集(页码,开始高度，结束高度)
        /// </summary>
        public IEnumerable<BindPagePointModel> lstBindPageNum { get; set; }
        /// <summary>
        /// 专家类型
        /// </summary>
        public int ExpertType { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 专家评价环节ID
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
        /// 评审项名称
        /// </summary>
        public string ItemName
        {
            set { _itemname = value; }
            get { return _itemname; }
        }
        /// <summary>
        /// 父节点ID
        /// </summary>
        public string ItemParentID
        {
            set { _itemparentid = value; }
            get { return _itemparentid; }
        }
        /// <summary>
        /// 排序数
        /// </summary>
        public int? SortNumber
        {
            set { _sortnumber = value; }
            get { return _sortnumber; }
        }
        /// <summary>
        /// 偏离配置ID
        /// </summary>
        public string DeviationID
        {
            set { _deviationid = value; }
            get { return _deviationid; }
        }
        /// <summary>
        /// 偏离类型ID
        /// </summary>
        public int? DeviationType
        {
            set { _deviationtype = value; }
            get { return _deviationtype; }
        }
        /// <summary>
        /// 偏离最大数量
        /// </summary>
        public int? MaxNum
        {
            set { _maxnum = value; }
            get { return _maxnum; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            set { _description = value; }
            get { return _description; }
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
        /// 目录
        /// </summary>
        public int? IsCatalog
        {
            set { _iscatalog = value; }
            get { return _iscatalog; }
        }
        /// <summary>
        /// 是否整点绑定, 1：是  0：否 2：段落绑定 3：表格绑定4：自定义目录创建的项目
        /// </summary>
        public int IsBind
        {
            set { _isbind = value; }
            get { return _isbind; }
        }
        /// <summary>
        /// 级数
        /// </summary>
        public int? Level
        {
            set { _level = value; }
            get { return _level; }
        }
        /// <summary>
        /// 是否提交
        /// </summary>
        public int? IsSubmit
        {
            set { _issubmit = value; }
            get { return _issubmit; }
        }
        /// <summary>
        /// 创建人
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
        /// 修改人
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
