/*
 * Next-step button bar shown at the bottom of the workspace. Init draws one button per
 * ButtonListVM, right-aligned in list order (GoNextButton or RoundBorderButton by BtnType); a
 * click hands the button group and the clicked view model to ClickAction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI.UserControls
{
    /// <summary>
    /// 下一步操作按钮列表
    /// </summary>
    public class ucButtonList : UserControl
    {
        /// <summary>
        /// 按钮点击：按钮分组、被点击按钮的 ButtonListVM
        /// </summary>
        public Action<EmButtonOperGroup, object> ClickAction;

        private FlowLayoutPanel flpButtons;

        public ucButtonList()
        {
            this.flpButtons = new FlowLayoutPanel();
            this.flpButtons.Dock = DockStyle.Fill;
            this.flpButtons.FlowDirection = FlowDirection.RightToLeft;
            this.flpButtons.Padding = new Padding(0, 8, 20, 0);
            this.flpButtons.WrapContents = false;
            this.Controls.Add(this.flpButtons);
            this.BackColor = Color.White;
        }

        /// <summary>
        /// 按分组加载按钮
        /// </summary>
        /// <param name="group">按钮分组</param>
        /// <param name="lstButton">按钮列表（按显示顺序）</param>
        public void Init(EmButtonOperGroup group, List<ButtonListVM> lstButton)
        {
            // The old buttons and the fonts Init gave them are disposed (which also removes them), so each reload frees their windows.
            for (int i = this.flpButtons.Controls.Count - 1; i >= 0; i--)
            {
                this.flpButtons.Controls[i].Font.Dispose();
                this.flpButtons.Controls[i].Dispose();
            }
            if (lstButton == null)
            {
                return;
            }
            // RightToLeft flow: adding in reverse keeps the list order from left to right.
            for (int i = lstButton.Count - 1; i >= 0; i--)
            {
                ButtonListVM vm = lstButton[i];
                Button btn;
                if (vm.BtnType == EmButtonType.RoundBorderButton)
                {
                    btn = new RoundBorderButton();
                }
                else
                {
                    btn = new GoNextButton();
                }
                btn.Name = "btn" + vm.BtnID;
                btn.Text = vm.BtnName;
                btn.Tag = vm;
                btn.Enabled = vm.IsEnable;
                btn.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                btn.Size = new Size(Math.Max(120, TextRenderer.MeasureText(vm.BtnName ?? "", btn.Font).Width + 40), 34);
                btn.Margin = new Padding(10, 0, 0, 0);
                btn.Click += (sender, e) =>
                {
                    if (ClickAction != null)
                    {
                        ClickAction(group, (sender as Button).Tag);
                    }
                };
                this.flpButtons.Controls.Add(btn);
            }
        }
    }
}
