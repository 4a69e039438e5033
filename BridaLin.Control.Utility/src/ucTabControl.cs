/*
 * Builds a row of tabs from a list of key/value entries and tracks which one is selected by color
 * alone. Init fills the panel with one label per entry, using the key as its text and the value as
 * its Tag. Clicking a label, or calling ChoseItem with a matching value, first repaints every
 * label in the unselected colors through InitializationState. It then gives the chosen label the
 * selected colors and passes its Tag to ClickAction.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BridaLin.Control.Utility
{
    public partial class ucTabControl : UserControl
    {
        /// <summary>
        /// Receives the Tag of the selected tab on every click or ChoseItem match; when null,
        /// selection only changes colors.
        /// </summary>
        public Action<object> ClickAction;
        public ucTabControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="al">用来显示内容的数据</param>
        /// <param name="IsSelect">指示是否选中第一项</param>
        public void Init(ArrayList al, bool IsSelect = true)
        {
            //清空面板数据
            while (pnlTab.Controls.Count > 0)
            {
                var old = pnlTab.Controls[0];
                var oldFont = old is Label ? old.Font : null;
                pnlTab.Controls.RemoveAt(0);
                old.Dispose();
                if (oldFont != null && oldFont != pnlTab.Font)
                {
                    oldFont.Dispose();
                }
            }
            pnlTab.Controls.Clear();
            // This is the horizontal step between tabs. Labels are 100 wide, so 20 pixels separate
            // them; the third tab (m=2) starts 20 + 2*120 = 260 pixels right of the panel's X.
            int width = 120;
            int m = 0;
            // Every item in al must be a DictionaryEntry, since the foreach casts each item and
            // any other type throws.
            foreach (DictionaryEntry d in al)
            {
                //创建标签
                Label lab = new Label();
                lab.AutoSize = false;
                lab.Text = d.Key.ToString();
                lab.Tag = d.Value;
                // Only the first entry is drawn as selected, and ClickAction is not called here,
                // so the host is not told of this initial choice.
                if (IsSelect && m == 0)
                {
                    lab.ForeColor = Color.FromArgb(106, 161, 228);
                    lab.BackColor = Color.White;
                }
                else
                {
                    lab.ForeColor = Color.White;
                    lab.BackColor = Color.FromArgb(106, 161, 228);
                }
                lab.Font = new Font("微软雅黑", 11);

                lab.Size = new System.Drawing.Size(100, 45);
                lab.TextAlign = ContentAlignment.MiddleCenter;
                //将标签添加到面板中
                pnlTab.Controls.Add(lab);
                //设置标签的位置
                lab.Location = new Point(pnlTab.Location.X + (20 + m * width), pnlTab.Location.Y + pnlTab.Size.Height - 45);
                //设置标签的Click事件
                lab.Click += (sender, e) =>
                {
                    //置标签颜色为初始状态
                    InitializationState();
                    //设置当前控件可用状态
                    if (lab.Enabled == true)
                    {
                        //将当前控件设为不可用状态
                        lab.Enabled = false;
                        //修改字体颜色和背景色
                        lab.ForeColor = Color.FromArgb(106, 161, 228);
                        lab.BackColor = Color.White;
                        //触发前台定义的事件
                        if (ClickAction != null)
                        {
                            //将Lable对象的Tag中存储的数据传递给ClickAction
                            ClickAction((sender as Label).Tag);
                        }
                        //激活当前控件
                        lab.Enabled = true;
                    }
                };
                //设置鼠标样式
                lab.Cursor = Cursors.Hand;
                if (IsSelect && m == 0)
                {
                    //修改字体颜色和背景色
                    lab.ForeColor = Color.FromArgb(106, 161, 228);
                    lab.BackColor = Color.White;
                }
                //计数
                m++;
            }
        }
        /// <summary>
        /// 使用外部数据设置当前控件状态
        /// </summary>
        /// <param name="value">要选中的标签值</param>
        public void ChoseItem(object value)
        {
            //将所有的标记设置为初始状态
            InitializationState();
            //遍历所有控件，获取被选中的控件
            foreach (var item in this.pnlTab.Controls)
            {
                if (item is Label)
                {
                    Label lab = (Label)item;
                    // object.Equals compares boxed values by value and accepts null, so a null
                    // value selects labels whose Tag is null. Duplicate values highlight every
                    // matching label and fire ClickAction once for each.
                    if (object.Equals(lab.Tag, value))
                    {
                        //将当前控件设和不可用
                        lab.Enabled = false;
                        //修改字体颜色和背景色
                        lab.ForeColor = Color.FromArgb(106, 161, 228);
                        lab.BackColor = Color.White;
                        //触发前台代码中定义的事件
                        if (ClickAction != null)
                        {
                            ClickAction(lab.Tag);
                        }
                        //将当前控件设置为可用
                        lab.Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// 初始化面板中标签的颜色
        /// </summary>
        public void InitializationState()
        {
            // Resets colors only; Enabled is left as it is.
            foreach (var item in this.pnlTab.Controls)
            {
                if (item is Label)
                {
                    //修改控件属性
                    (item as Label).ForeColor = Color.White;
                    (item as Label).BackColor = Color.FromArgb(106, 161, 228);
                }
            }
        }
    }
}
