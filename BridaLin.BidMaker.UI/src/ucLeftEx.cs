/*
 * Left-hand menu: a heading and one clickable entry per DictionaryEntry (Key is the text, Value is
 * handed back on a click). Init lays the entries out top-down and sizes the control to them, so a
 * second menu can be placed below the first by its Height; a click highlights the entry and calls
 * ClickAction with the menu type and the entry's Value.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Model;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 左侧菜单
    /// </summary>
    public class ucLeftEx : UserControl
    {
        private const int ItemHeight = 34;

        /// <summary>
        /// 菜单点击：菜单类型、菜单项的值
        /// </summary>
        public Action<OperationMenuType, object> ClickAction;

        protected Label lblHead;
        protected PictureBox picTitle;
        private Panel pnlItems;
        private Label selectedItem;

        public ucLeftEx()
        {
            this.lblHead = new Label();
            this.picTitle = new PictureBox();
            this.pnlItems = new Panel();
            this.picTitle.Size = new Size(20, 20);
            this.picTitle.Location = new Point(10, 10);
            this.picTitle.SizeMode = PictureBoxSizeMode.Zoom;
            this.picTitle.Visible = false;
            this.lblHead.AutoSize = true;
            this.lblHead.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblHead.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblHead.Location = new Point(10, 10);
            this.pnlItems.Location = new Point(0, 40);
            this.pnlItems.BackColor = Color.Transparent;
            this.Controls.Add(this.picTitle);
            this.Controls.Add(this.lblHead);
            this.Controls.Add(this.pnlItems);
            this.BackColor = Color.FromArgb(235, 245, 253);
        }

        /// <summary>
        /// 设置菜单标题
        /// </summary>
        /// <param name="text">标题</param>
        /// <param name="showIcon">是否显示标题图标</param>
        public void HeadText(string text, bool showIcon = true)
        {
            this.lblHead.Text = text;
            this.picTitle.Visible = showIcon && this.picTitle.Image != null;
            this.lblHead.Left = this.picTitle.Visible ? this.picTitle.Right + 6 : 10;
            FitSize();
        }

        /// <summary>
        /// 加载菜单项
        /// </summary>
        /// <param name="menuType">菜单类型，点击时原样传回</param>
        /// <param name="arr">DictionaryEntry 列表：Key 为显示文字，Value 为点击时传回的值</param>
        /// <param name="selectFirst">是否高亮第一项</param>
        public void Init(OperationMenuType menuType, ArrayList arr, bool selectFirst)
        {
            this.pnlItems.Controls.Clear();
            this.selectedItem = null;
            int y = 0;
            if (arr != null)
            {
                foreach (object obj in arr)
                {
                    DictionaryEntry entry = (DictionaryEntry)obj;
                    Label lab = new Label();
                    lab.AutoSize = true;
                    lab.Cursor = Cursors.Hand;
                    lab.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                    lab.ForeColor = Color.Black;
                    lab.Padding = new Padding(20, 8, 10, 8);
                    lab.Location = new Point(0, y);
                    lab.Text = Convert.ToString(entry.Key);
                    lab.Tag = entry.Value;
                    lab.Click += (sender, e) =>
                    {
                        Label item = sender as Label;
                        SelectItem(item);
                        if (ClickAction != null)
                        {
                            ClickAction(menuType, item.Tag);
                        }
                    };
                    this.pnlItems.Controls.Add(lab);
                    if (selectFirst && this.selectedItem == null)
                    {
                        SelectItem(lab);
                    }
                    y += ItemHeight;
                }
            }
            FitSize();
        }

        private void SelectItem(Label item)
        {
            if (this.selectedItem != null)
            {
                this.selectedItem.ForeColor = Color.Black;
                this.selectedItem.BackColor = Color.Transparent;
            }
            this.selectedItem = item;
            item.ForeColor = Color.FromArgb(255, 108, 38);
            item.BackColor = Color.White;
        }

        /// <summary>
        /// 按标题与菜单项调整控件大小
        /// </summary>
        private void FitSize()
        {
            int width = this.lblHead.Right + 10;
            int height = 0;
            foreach (System.Windows.Forms.Control item in this.pnlItems.Controls)
            {
                width = Math.Max(width, item.Right + 10);
                height = Math.Max(height, item.Bottom);
            }
            this.pnlItems.Size = new Size(width, height);
            this.Size = new Size(Math.Max(width, this.MinimumSize.Width), Math.Max(this.pnlItems.Bottom + 10, this.MinimumSize.Height));
        }
    }
}
