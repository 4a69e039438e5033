using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Model;

namespace BridaLin.ReportPrint
{
    /// <summary>
    /// 左侧菜单：标题、菜单项（DictionaryEntry：Key 为显示文字，Value 回传给 ClickAction）与“下载全部”
    /// </summary>
    public class ucLeft : UserControl
    {
        public delegate void downAllFile(object obj, EventArgs args);

        /// <summary>
        /// 点击“下载全部”
        /// </summary>
        public event downAllFile DownAllFile;

        /// <summary>
        /// 点击菜单项：菜单类型与该项的 Value
        /// </summary>
        public Action<OperationMenuType, object> ClickAction;

        private static readonly Color ItemColor = Color.FromArgb(235, 245, 253);
        private static readonly Color ChosenColor = Color.FromArgb(46, 131, 255);

        private readonly Label lblHead = new Label();
        private readonly FlowLayoutPanel pnlItems = new FlowLayoutPanel();
        private readonly LinkLabel lnkDownAll = new LinkLabel();
        private readonly List<Label> items = new List<Label>();
        private OperationMenuType menuType;

        public ucLeft()
        {
            lblHead.Dock = DockStyle.Top;
            lblHead.Height = 36;
            lblHead.TextAlign = ContentAlignment.MiddleCenter;
            lblHead.Font = new Font(Font.FontFamily, 11f, FontStyle.Bold);

            pnlItems.Dock = DockStyle.Fill;
            pnlItems.FlowDirection = FlowDirection.TopDown;
            pnlItems.WrapContents = false;
            pnlItems.AutoScroll = true;

            lnkDownAll.Dock = DockStyle.Bottom;
            lnkDownAll.Height = 30;
            lnkDownAll.TextAlign = ContentAlignment.MiddleCenter;
            lnkDownAll.Text = "下载全部投标文件";
            lnkDownAll.LinkClicked += (s, e) =>
            {
                if (DownAllFile != null)
                {
                    DownAllFile(this, EventArgs.Empty);
                }
            };

            Controls.Add(pnlItems);
            Controls.Add(lnkDownAll);
            Controls.Add(lblHead);
        }

        /// <summary>
        /// 设置标题
        /// </summary>
        public void HeadText(string text)
        {
            lblHead.Text = text;
        }

        /// <summary>
        /// 按菜单类型与菜单项（DictionaryEntry）生成菜单
        /// </summary>
        public void Init(OperationMenuType type, ArrayList list)
        {
            menuType = type;
            pnlItems.Controls.Clear();
            items.Clear();
            foreach (DictionaryEntry entry in list)
            {
                Label item = new Label();
                item.Text = Convert.ToString(entry.Key);
                item.Tag = entry.Value;
                item.AutoSize = false;
                item.Size = new Size(Math.Max(Width - 25, 100), 32);
                item.TextAlign = ContentAlignment.MiddleLeft;
                item.BackColor = ItemColor;
                item.Cursor = Cursors.Hand;
                item.Click += (s, e) =>
                {
                    Select((Label)s);
                    if (ClickAction != null)
                    {
                        ClickAction(menuType, ((Label)s).Tag);
                    }
                };
                items.Add(item);
                pnlItems.Controls.Add(item);
            }
        }

        /// <summary>
        /// 选中显示文字为 text 的菜单项（不触发 ClickAction）
        /// </summary>
        public void ChoseItem(string text)
        {
            Label item = items.Find(l => l.Text == text);
            if (item != null)
            {
                Select(item);
            }
        }

        private void Select(Label chosen)
        {
            foreach (Label item in items)
            {
                item.BackColor = item == chosen ? ChosenColor : ItemColor;
                item.ForeColor = item == chosen ? Color.White : ForeColor;
            }
        }
    }
}
