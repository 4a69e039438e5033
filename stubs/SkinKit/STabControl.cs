// 替身（stand-in）：代替 CSkin 界面库的 CSharp.SkinControls.STabControl（NuGet 未提供）。
// WinForms TabControl，自绘选项卡；ArrowColor 是选中选项卡下方指示条的颜色；ItemSize 宽度为 0 时选项卡按文字定宽。
using System.Drawing;
using System.Windows.Forms;

namespace CSharp.SkinControls
{
    /// <summary>
    /// 自绘选项卡控件
    /// </summary>
    public class STabControl : TabControl
    {
        private Color arrowColor = Color.FromArgb(46, 131, 255);

        public STabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
            SizeMode = TabSizeMode.Fixed;
        }

        /// <summary>
        /// 选项卡大小；宽度为 0 时选项卡按文字定宽
        /// </summary>
        public new Size ItemSize
        {
            get { return base.ItemSize; }
            set
            {
                base.ItemSize = value;
                SizeMode = value.Width == 0 ? TabSizeMode.Normal : TabSizeMode.Fixed;
            }
        }

        /// <summary>
        /// 选中选项卡指示条颜色
        /// </summary>
        public Color ArrowColor
        {
            get { return arrowColor; }
            set
            {
                arrowColor = value;
                Invalidate();
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= TabPages.Count)
            {
                return;
            }
            Rectangle rect = GetTabRect(e.Index);
            bool selected = e.Index == SelectedIndex;
            using (Brush back = new SolidBrush(selected ? Color.White : SystemColors.Control))
            {
                e.Graphics.FillRectangle(back, rect);
            }
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, rect, selected ? arrowColor : ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            if (selected)
            {
                using (Brush bar = new SolidBrush(arrowColor))
                {
                    e.Graphics.FillRectangle(bar, rect.Left, rect.Bottom - 3, rect.Width, 3);
                }
            }
        }
    }
}
