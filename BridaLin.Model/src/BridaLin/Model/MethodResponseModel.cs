/*
 * Records whether a bidder responds to the tender document on one review item in a given step and
 * section, with a rejection reason and a page number. Each property passes straight through to a
 * private field.
 */
namespace BridaLin.Model
{
    public class MethodResponseModel
    {
        #region Model
        private string _id;
        private string _itemid;
        private string _stepid;
        private string _bidderid;
        private string _bidsectionid;
        /// <summary>
        /// bResponse is text, not a bool, so checks must compare exact strings. The class fixes no
        /// allowed values.
        /// </summary>
        private string _bresponse;
        /// <summary>
        /// Reason is set independently of bResponse, and nothing clears it when the response
        /// changes.
        /// </summary>
        private string _reason;
        /// <summary>
        /// page is nullable, so null (no page stored) is distinct from page 0.
        /// </summary>
        private int? _page;
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 评审项目ID
        /// </summary>
        public string ItemID
        {
            set { _itemid = value; }
            get { return _itemid; }
        }
        /// <summary>
        /// 评审阶段ID
        /// </summary>
        public string StepID
        {
            set { _stepid = value; }
            get { return _stepid; }
        }
        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderID
        {
            set { _bidderid = value; }
            get { return _bidderid; }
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
        /// 是否响应招标文件
        /// </summary>
        public string bResponse
        {
            set { _bresponse = value; }
            get { return _bresponse; }
        }
        /// <summary>
        /// 否决原因
        /// </summary>
        public string Reason
        {
            set { _reason = value; }
            get { return _reason; }
        }
        /// <summary>
        /// 页数
        /// </summary>
        public int? page
        {
            set { _page = value; }
            get { return _page; }
        }
        #endregion Model

    }
}
