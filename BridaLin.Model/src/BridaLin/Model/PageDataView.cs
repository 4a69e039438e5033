/*
 * Holds one page of results of type T together with its paging figures: total record count, total
 * page count, current page index and page size. The page index starts at 1 and the page size at
 * 10. TotalPageCount is stored on its own and is never worked out from TotalNum and PageSize, so
 * whoever fills the view must keep the two consistent.
 */
using System;
using System.Collections.Generic;

namespace BridaLin.Model
{
    /// <summary>
    /// 用于页面视图的分页数据展示
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    public class PageDataView<T>
    {
        private int _TotalNum;
        
        public PageDataView()
	    {
            // Starting with an empty list lets callers add to or iterate Items right away; it can
            // only become null if a caller assigns null.
            _Items = new List<T>();
	    }

        private IList<T> _Items;
        /// <summary>
        /// 总记录数
        /// </summary>
        public int TotalNum
        {
            get { return _TotalNum; }
            set { _TotalNum = value; }
        }

        /// <summary>
        /// 数据列表
        /// </summary>
        public IList<T> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        /// <summary>
        /// 总分页数
        /// </summary>
        public int TotalPageCount { get; set; }

        private int _PageIndex = 1;
        /// <summary>
        /// 当前页数
        /// </summary>
        public int PageIndex
        {
            get { return _PageIndex; }
            set { _PageIndex = value; }
        }

        private int _PageSize = 10;
        /// <summary>
        /// 每页记录数
        /// </summary>
        public int PageSize
        {
            get { return _PageSize; }
            set { _PageSize = value; }
        }
    }
}
