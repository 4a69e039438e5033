/*
 * Records one stored cell value for a bidder. It identifies the field, list and bid section the
 * cell belongs to, its row and column position, the text value, the review stage, role and step, a
 * calculation state and creation audit data. Every value, numeric or date content included, is
 * held in the single string Value, so such content arrives as text and needs parsing by whoever
 * reads it. Each property simply stores and returns what it is given.
 */
using System;
using BridaLin.ViewModel;

namespace BridaLin.Model
{
     /// <summary>
    /// 标关系表
    /// </summary>
    [Serializable]
    public class ECFieldResultModel 
    {
        /// <summary>
        /// Sets nothing, so RowIndex, ColIndex, IsPrePart, SortNumber, StateCode and
        /// UserAddRowIndex all start at 0, while RoleType and CreateTime start null.
        /// </summary>
        public ECFieldResultModel()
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
        /// <summary>
        /// 总标段ID
        /// </summary>
        private string _listid;
        /// <summary>
        /// 标段ID
        /// </summary>
        public string ListID
        {
            set { _listid = value; }
            get { return _listid; }
        }
        private string _fieldid;
        /// <summary>
        /// 字段ID
        /// </summary>
        public string FieldID
        {
            set { _fieldid = value; }
            get { return _fieldid; }
        }
        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// Plain int with no bounds check. A new cell reads row 0, column 0 until both are
        /// assigned, so an unset position and the first cell look the same.
        /// </summary>
        private int _rowindex;
        /// <summary>
        /// 当前行
        /// </summary>
        public int RowIndex
        {
            set { _rowindex = value; }
            get { return _rowindex; }
        }
        private int _colindex;
        /// <summary>
        /// 当前列
        /// </summary>
        public int ColIndex
        {
            set { _colindex = value; }
            get { return _colindex; }
        }
        /// <summary>
        /// Stored exactly as given, so null and the empty string remain distinct values.
        /// </summary>
        private string _value;
        /// <summary>
        /// 值
        /// </summary>
        public string Value
        {
            set { _value = value; }
            get { return _value; }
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
        /// <summary>
        /// 是否预审 0评标 1预审
        /// </summary>
        public int IsPrePart { get; set; }
        /// <summary>
        /// Nothing here keeps BidderName in step with BidderID; each is set separately.
        /// </summary>
        private string _bidderid;
        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderID
        {
            set { _bidderid = value; }
            get { return _bidderid; }
        }
        private string _biddername;
        /// <summary>
        /// 投标人名称
        /// </summary>
        public string BidderName
        {
            set { _biddername = value; }
            get { return _biddername; }
        }
        /// <summary>
        /// Nullable, so null stands for no role assigned, separate from codes 1 to 3.
        /// </summary>
        private int? _roletype;
        /// <summary>
        /// 角色类型
        /// 1：经办人
        /// 2：审核人
        /// 3：批准人
        /// </summary>
        public int? RoleType
        {
            set { _roletype = value; }
            get { return _roletype; }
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

        public int SortNumber { get; set; }

        /// <summary>
        /// 当前环节ID
        /// </summary>
        public string StepID { get; set; }

        /// <summary>
        /// 计算状态 1 正常 2异常
        /// </summary>
        public int StateCode { get; set; }
        /// <summary>
        /// 该Cell为模板上生成的，用0来标识，如果是新增的标识Cell所处于的具体行数
        /// </summary>
        public int UserAddRowIndex { get; set; }

        /// <summary>
        /// 关联对象ID
        /// </summary>
        public string RelationListID { get; set; }
        #endregion Model
    }
}
