/*
 * Plain data holder: the page list can be passed to the constructor or assigned later, and every
 * other value is set through its properties.
 */
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.Ctls
{
    /// <summary>
    /// 评估项对应的固定内容列表（对应批注匹配算法）
    /// </summary>
    public class EvalItemBindPages
    {


        /// <summary>
        /// Leaves PageList null; IsBind starts at 0, which the status comment lists as unbound.
        /// </summary>
        public EvalItemBindPages()
        {
             

        }

        /// <summary>
        /// Stores the sequence reference as given; a null argument leaves PageList null.
        /// </summary>
        public EvalItemBindPages(IEnumerable<BindPagePointVM> PageList)
        {
            this.PageList = PageList;
        }

        /// <summary>
        /// 标识ID
        /// </summary>
        public string ID { set; get; }

        /// <summary>
        /// 步骤ID
        /// </summary>
        public string StepID { set; get; }

        /// <summary>
        /// 标识名称（一号投标文件[资质证明文件(一）]/资质证明文件(一））
        /// </summary>
        public string ItemName { set; get; }

        /// <summary>
        /// 批注节点的ID（只是用于绑定页面VM中的RemarkID）
        /// </summary>
        public string ItemID { set; get; }

        /// <summary>
        /// 绑定结果 0未绑定 1已绑定 -1未知 -2未匹配 2页面不可隐藏 3已绑定页面不可隐藏
        /// </summary>
        public int IsBind { set; get; }

        /// <summary>
        /// 是否显示绑定评估项或者绑定对象
        /// </summary>
        public bool IsShow { set; get; }

        /// <summary>
        /// 排序编号
        /// </summary>
        public int SortNumber { set; get; }
        /// <summary>
        /// 页数
        /// </summary>
        public int PageCount { set; get; }

        /// <summary>
        /// 页面列表
        /// </summary>
        public IEnumerable<BindPagePointVM> _pageList;
        public IEnumerable<BindPagePointVM> PageList
        {
            get { return _pageList; }
            set
            {
                // Reference comparison only: assigning the same sequence object is skipped, while
                // a different object with equal contents still replaces it.
                if (_pageList == value) return;
                _pageList = value;
            }
        }
    }
}
