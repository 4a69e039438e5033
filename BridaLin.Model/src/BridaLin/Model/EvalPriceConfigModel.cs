/*
 * Stores the price-scoring setup for one step of an evaluation method in a bid section. It names
 * the price formula and holds that formula's configuration and source data, plus submit and audit
 * fields. Configuration and data are kept as opaque strings, so parsing them is left to the
 * caller. Each property writes straight to its private field.
 */
using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 价格评分配置
    /// </summary>
    public class EvalPriceConfigModel
    {
        #region Model
        private string _id;
        private string _stepid;
        private string _evalid;
        private string _bidsectionid;
        /// <summary>
        /// EvalPriceMethodID names the price formula. Nothing resets EvalPriceConfig or
        /// EvalPriceData when this value changes, so those strings keep whatever was last assigned.
        /// </summary>
        private string _evalpricemethodid;
        /// <summary>
        /// EvalPriceConfig holds indicator, base-price and price-score settings as one string. Its
        /// format is not fixed by this class.
        /// </summary>
        private string _evalpriceconfig;
        private string _evalpricedata;
        /// <summary>
        /// IsSubmit is a nullable int, so an unsubmitted configuration may read null rather than 0;
        /// a comparison with 0 does not match null.
        /// </summary>
        private int? _issubmit;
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
        /// 环节ID
        /// </summary>
        public string StepID
        {
            set { _stepid = value; }
            get { return _stepid; }
        }
        /// <summary>
        /// 评标办法
        /// </summary>
        public string EvalID
        {
            set { _evalid = value; }
            get { return _evalid; }
        }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID
        {
            set { _bidsectionid = value; }
            get { return _bidsectionid; }
        }
        /// <summary>
        /// 报价公式ID
        /// </summary>
        public string EvalPriceMethodID
        {
            set { _evalpricemethodid = value; }
            get { return _evalpricemethodid; }
        }
        /// <summary>
        /// 报价配置数据，例如：指标X1、基准价H，价格分配置等
        /// </summary>
        public string EvalPriceConfig
        {
            set { _evalpriceconfig = value; }
            get { return _evalpriceconfig; }
        }
        /// <summary>
        /// 报价需要的数据来源
        /// </summary>
        public string EvalPriceData
        {
            set { _evalpricedata = value; }
            get { return _evalpricedata; }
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
