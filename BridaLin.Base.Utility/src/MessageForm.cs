using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 提示框：图标、消息、可选链接和按钮（按钮由 ConfirmButtonType 决定）。
    /// 点"确定"或"是"时 result 为 true；点"取消"、"否"或关闭窗体时为 false。
    /// </summary>
    public class MessageForm : frmOut
    {
        private const int ContentLeft = 70;
        private const int ContentWidth = 300;
        private readonly Label lblMessage = new Label();
        private readonly LinkLabel lnkLink = new LinkLabel();
        private readonly Panel pnlButtons = new Panel();
        private readonly Icon icon;
        private readonly bool isSuccess;
        private bool hasLink;

        /// <summary>
        /// 用户的选择：true 为确定/是
        /// </summary>
        public bool result;

        /// <summary>
        /// 构造提示框
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="msg">消息</param>
        /// <param name="buttonType">按钮类型</param>
        /// <param name="isTip">true 为提示（信息图标），false 为询问/警告（两个按钮时问号图标，否则警告图标）</param>
        /// <param name="isSuccess">true 时显示成功图标</param>
        public MessageForm(string title, string msg, ConfirmButtonType buttonType, bool isTip, bool isSuccess = false)
        {
            this.isSuccess = isSuccess;
            bool twoButtons = buttonType == ConfirmButtonType.YesNo || buttonType == ConfirmButtonType.OKCancel;
            icon = isTip ? SystemIcons.Information : (twoButtons ? SystemIcons.Question : SystemIcons.Warning);
            SetTitle(title);
            Font = new Font("微软雅黑", 9F);

            lblMessage.Text = msg;
            // Mono 的 AutoSize 标签不按 MaximumSize 折行：按内容宽度折行量出高度
            lblMessage.Size = new Size(ContentWidth, TextRenderer.MeasureText(msg, Font, new Size(ContentWidth, 0), TextFormatFlags.WordBreak).Height);
            lblMessage.Location = new Point(ContentLeft, 34 + 24);
            Controls.Add(lblMessage);

            lnkLink.AutoSize = true;
            // Mono 的链接只画在量出的文字区域内，末字右缘落在区域外被裁掉；该区域多移了一次左边距，留 2 像素左边距让它罩住整段文字
            lnkLink.Padding = new Padding(2, 0, 0, 0);
            lnkLink.Visible = false;
            // Mono 的 Process.Start 把网址当作找不到的文件；Unix 上由 xdg-open 交给系统默认程序
            lnkLink.LinkClicked += (s, e) =>
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    Process.Start("xdg-open", lnkLink.Text);
                }
                else
                {
                    Process.Start(lnkLink.Text);
                }
            };
            Controls.Add(lnkLink);

            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 50;
            Controls.Add(pnlButtons);
            switch (buttonType)
            {
                case ConfirmButtonType.YES:
                    AddButton("是", true);
                    break;
                case ConfirmButtonType.Cancel:
                    AddButton("取消", false);
                    break;
                case ConfirmButtonType.No:
                    AddButton("否", false);
                    break;
                case ConfirmButtonType.YesNo:
                    AddButton("是", true);
                    AddButton("否", false);
                    break;
                case ConfirmButtonType.OKCancel:
                    AddButton("确定", true);
                    AddButton("取消", false);
                    break;
                default:
                    AddButton("确定", true);
                    break;
            }
            LayoutContent();
        }

        /// <summary>
        /// 在消息下方显示可点击的链接（用系统默认程序打开）
        /// </summary>
        public void ShowLink(string link)
        {
            lnkLink.Text = link;
            lnkLink.Visible = true;
            hasLink = true;
            LayoutContent();
        }

        private void AddButton(string text, bool value)
        {
            BorderButtonBase button = value ? (BorderButtonBase)new SubmitButton() : new RoundBorderButton();
            button.Text = text;
            button.Size = new Size(80, 28);
            button.Click += (s, e) =>
            {
                result = value;
                Close();
            };
            pnlButtons.Controls.Add(button);
            if (AcceptButton == null)
            {
                AcceptButton = button;
            }
        }

        private void LayoutContent()
        {
            int bottom = Math.Max(lblMessage.Bottom, 34 + 24 + 40);
            if (hasLink)
            {
                lnkLink.Location = new Point(ContentLeft, lblMessage.Bottom + 8);
                bottom = Math.Max(bottom, lnkLink.Bottom);
            }
            ClientSize = new Size(ContentLeft + ContentWidth + 30, bottom + 16 + pnlButtons.Height);
            int count = pnlButtons.Controls.Count;
            int left = (ClientSize.Width - count * 80 - (count - 1) * 20) / 2;
            foreach (Control button in pnlButtons.Controls)
            {
                button.Location = new Point(left, 10);
                left += 100;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(22, 34 + 20, 32, 32);
            if (isSuccess)
            {
                DrawSuccessMark(e.Graphics, r);
            }
            else
            {
                e.Graphics.DrawIcon(icon, r);
            }
        }

        /// <summary>
        /// 画成功图标：绿色圆底白色对勾
        /// </summary>
        internal static void DrawSuccessMark(Graphics g, Rectangle r)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush brush = new SolidBrush(Color.FromArgb(82, 196, 26)))
            {
                g.FillEllipse(brush, r);
            }
            using (Pen pen = new Pen(Color.White, 3F))
            {
                g.DrawLines(pen, new[]
                {
                    new Point(r.Left + r.Width * 1 / 4, r.Top + r.Height / 2),
                    new Point(r.Left + r.Width * 7 / 16, r.Top + r.Height * 11 / 16),
                    new Point(r.Left + r.Width * 3 / 4, r.Top + r.Height * 5 / 16)
                });
            }
        }
    }
}
