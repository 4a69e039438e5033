/*
 * Describes one bidder field definition: its identity, display name, sort order, data type and
 * stage codes, the bid section and step it belongs to, and its editing and display flags. Several
 * facts appear twice in different forms: once as nullable int codes (IsShow, IsCompareField,
 * FieldType, ClearStageType) and once as bools or display names (bShow, bCompareField,
 * FieldTypeName, ClearStageTypeName). The class never converts between the two forms, so whoever
 * fills one must fill the matching one. Unlike the bid section model, it does not derive from
 * BaseVM.
 */
using System;
using BridaLin.ViewModel;

namespace BridaLin.Model
{
     /// <summary>
    /// 投标人字段表
    /// </summary>
    [Serializable]
    public class ECFieldInfoModel
    {
        /// <summary>
        /// Leaves every member at its default: null for strings and nullable ints, 0 for
        /// SortNumber, RoleType, IsPrePart and IsPrimaryField, and false for the bools.
        /// </summary>
        public ECFieldInfoModel()
        { }
        #region Model
        private string _id;
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        private string _filedid;
        /// <summary>
        /// 字段ID
        /// </summary>
        public string FieldID
        {
            set { _filedid = value; }
            get { return _filedid; }
        }
        private string _fieldname;
        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName
        {
            set { _fieldname = value; }
            get { return _fieldname; }
        }

        private int _sortnumber;
        /// <summary>
        /// 排序号
        /// </summary>
        public int SortNumber
        {
            set { _sortnumber = value; }
            get { return _sortnumber; }
        }
        private int? _clearstagetype;
        /// <summary>
        /// 阶段类型 1、评标过程（类型必须是文本）2、答疑清标
        /// </summary>
        public int? ClearStageType
        {
            set { _clearstagetype = value; }
            get { return _clearstagetype; }
        }
        private int? _fieldtype;
        /// <summary>
        /// 字段类型（1、文本，2、数字，3、日期，4、图片）
        /// </summary>
        public int? FieldType
        {
            set { _fieldtype = value; }
            get { return _fieldtype; }
        }

        /// <summary>
        /// Null here means the value was never set, which is distinct from an explicit 0.
        /// </summary>
        private int? _isshow;
        /// <summary>
        /// 是否显示
        /// </summary>
        public int? IsShow
        {
            set { _isshow= value; }
            get { return _isshow; }
        }

        private int? _iscomparefield;
        /// <summary>
        /// 是否比对字段
        /// </summary>
        public int? IsCompareField
        {
            set { _iscomparefield= value; }
            get { return _iscomparefield; }
        }

        private string _bidsectionid;
        /// <summary>
        /// 标段包ID
        /// </summary>
        public string BidSectionID
        {
            set { _bidsectionid = value; }
            get { return _bidsectionid; }
        }
        private DateTime? _createtime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        private string _creator;
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator
        {
            set { _creator = value; }
            get { return _creator; }
        }

        public int RoleType { get; set; }

        /// <summary>
        /// Separate from IsShow; setting IsShow to 1 does not make this true, and setting this does
        /// not change IsShow.
        /// </summary>
        public bool bShow { get; set; }//是否显示
        public bool bCompareField { get; set; }

        public bool IsMust { get; set; }

        public bool IsSelect { get; set; }

        public bool IsEdit { get; set; }
        public bool IsRelation { get; set; }

        /// <summary>
        /// Free text, with no parsing or validation in this class.
        /// </summary>
        public string Algorithm { get; set; }
      
        /// <summary>
        /// 当前环节ID
        /// </summary>
        public string StepID { get; set; }

        /// <summary>
        /// 是否预审 0 评审 1预审
        /// </summary>
        public int IsPrePart{get;set;}

        /// <summary>
        /// 字段类型名称
        /// </summary>
        public string FieldTypeName { get; set; }

        /// <summary>
        /// 阶段类型
        /// </summary>
        public string ClearStageTypeName { get; set; }

        /// <summary>
        /// Only a flag; this class keeps no previous name to compare against, so it must be set
        /// from outside when FieldName changes.
        /// </summary>
        public bool IsFieldNameModify { get; set; }
        /// <summary>
        /// 是否主键字段0不是1是
        /// </summary>
        public int IsPrimaryField { get; set; }
        #endregion Model
    }
}
