/*
 * Holds one line of a bidder's material list for a bid section: code, name, brand, specification,
 * unit, other attributes, demand side, purpose, quantity, prices and memo. Each property reads and
 * writes its own private field, with no calculation. BidderName is an auto-property kept apart
 * from BidderID, so the caller keeps name and ID consistent.
 */
namespace BridaLin.Model
{
    public class MaterialListModel
    {
        #region Model
        /// <summary>
        /// ID is a non-nullable long, so a line that was never assigned an ID reads 0.
        /// </summary>
        private long _id;
        /// <summary>
        /// 序号(参考三板帮的序号Id)
        /// </summary>
        public long ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _materialcode;
        /// <summary>
        /// 物料编码（参考三板帮的物料编码）
        /// </summary>
        public string MaterialCode
        {
            get { return _materialcode; }
            set { _materialcode = value; }
        }

        private string _materialname;
        /// <summary>
        /// 物料名称（参考三板帮的名称）
        /// </summary>
        public string MaterialName
        {
            get { return _materialname; }
            set { _materialname = value; }
        }

        private string _materialbrand;
        /// <summary>
        /// 物料品牌（可填供方三板帮供应商下的品名编码）
        /// </summary>
        public string MaterialBrand
        {
            get { return _materialbrand; }
            set { _materialbrand = value; }
        }

        private string _specification;
        /// <summary>
        /// 规格型号
        /// </summary>
        public string Specification
        {
            get { return _specification; }
            set { _specification = value; }
        }

        private string _unit;
        /// <summary>
        /// 计量单位(参考三板帮的计量单位)
        /// </summary>
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        private string _otherattribute;
        /// <summary>
        /// 其他属性
        /// </summary>
        public string OtherAttribute
        {
            get { return _otherattribute; }
            set { _otherattribute = value; }
        }

        private string _demandside;
        /// <summary>
        /// 需求方(需求公司名称)
        /// </summary>
        public string DemandSide
        {
            get { return _demandside; }
            set { _demandside = value; }
        }

        private string _purpose;
        /// <summary>
        /// 用指标(设备部分需要维护)
        /// </summary>
        public string Purpose
        {
            get { return _purpose; }
            set { _purpose = value; }
        }

        /// <summary>
        /// Quantity and UnitPrice are nullable decimals, so null (not provided) is distinct from
        /// zero.
        /// </summary>
        private decimal? _quantity;
        /// <summary>
        /// 数量
        /// </summary>
        public decimal? Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        private decimal? _unitprice;
        /// <summary>
        /// 单价
        /// </summary>
        public decimal? UnitPrice
        {
            get { return _unitprice; }
            set { _unitprice = value; }
        }

        /// <summary>
        /// TotalPrice is stored, not calculated. With Quantity 3 and UnitPrice 2.5 it stays null,
        /// or keeps any earlier value, until 7.5 is assigned. Later changes to either input leave
        /// it as it was.
        /// </summary>
        private decimal? _totalprice;
        /// <summary>
        /// 合计金额（数量*单价）
        /// </summary>
        public decimal? TotalPrice
        {
            get { return _totalprice; }
            set { _totalprice = value; }
        }

        private string _memo;
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            get { return _memo; }
            set { _memo = value; }
        }

        private string _bidderid;
        /// <summary>
        /// 供应商ID
        /// </summary>
        public string BidderID
        {
            set { _bidderid = value; }
            get { return _bidderid; }
        }

        /// <summary>
        /// The property over this field is spelled BidsectionID, unlike BidSectionID in the other
        /// models, so name-based mapping must use this casing.
        /// </summary>
        private string _bidsectionid;
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidsectionID
        {
            set { _bidsectionid = value; }
            get { return _bidsectionid; }
        }

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string BidderName { get; set; }
        #endregion Model
    }
}
