/*
 * Chapter menu of the older chapter editor (ucNewPdfEditEx): the ucLeftEx menu with an optional
 * title icon.
 */
using System.Drawing;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 章节菜单
    /// </summary>
    public class myucLeft : ucLeftEx
    {
        /// <summary>
        /// 标题图标
        /// </summary>
        public Image TitleIcpn
        {
            get { return this.picTitle.Image; }
            set { this.picTitle.Image = value; }
        }
    }
}
