/*
 * Holds the paging values that derived view models inherit, starting at page 1, page size 10 and
 * total 0 until set; setters store values unchanged, with no range check.
 */
using System;
namespace BridaLin.ViewModel
{
    [Serializable]
    public class BaseVM
    {
        private int _page = 1;

        private int _size = 10;

        private int _totalNum = 0;

        public int PageIndex
        {
            get { return this._page; }

            set { this._page = value; }
        }

        public int PageSize
        {
            get { return this._size; }

            set { this._size = value; }
        }

        public int TotalNum
        {
            get { return this._totalNum; }

            set { this._totalNum = value; }
        }
    }
}
