// 替身：代替 DevExpress.XtraEditors.Controls / .ViewInfo / .Drawing（编辑器按钮、下拉项集合、视图信息），基于 WinForms。
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Glyph, Combo, Search, Clear }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum ShowDropDown { SingleClick, DoubleClick, Never }

    /// <summary>
    /// 按钮编辑器上的一个按钮
    /// </summary>
    public class EditorButton
    {
        private string caption = string.Empty;
        private ButtonPredefines kind;

        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            this.kind = kind;
            Visible = true;
        }

        public virtual string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        public virtual ButtonPredefines Kind
        {
            get { return kind; }
            set { kind = value; }
        }

        public bool Visible { get; set; }

        /// <summary>
        /// 按钮上显示的文字：Glyph 显示标题，其余显示类型符号
        /// </summary>
        internal string DisplayText
        {
            get
            {
                switch (Kind)
                {
                    case ButtonPredefines.Glyph: return Caption;
                    case ButtonPredefines.Combo: return "▼";
                    case ButtonPredefines.Search: return "搜索";
                    case ButtonPredefines.Clear: return "×";
                    default: return string.IsNullOrEmpty(Caption) ? "…" : Caption;
                }
            }
        }

        internal EditorButton Clone()
        {
            return (EditorButton)MemberwiseClone();
        }
    }

    /// <summary>
    /// 按钮集合；仓库项构造时放入的默认按钮在首次显式添加时被替换
    /// </summary>
    public class EditorButtonCollection : Collection<EditorButton>
    {
        private EditorButton defaultButton;

        internal void AddDefault(EditorButton button)
        {
            defaultButton = button;
            Add(button);
            defaultButton = button;
        }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
            {
                Add(button);
            }
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            if (defaultButton != null && Contains(defaultButton))
            {
                Remove(defaultButton);
                index = Math.Min(index, Count);
            }
            defaultButton = null;
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        /// <summary>
        /// 按钮增减时通知显示它们的编辑器
        /// </summary>
        internal event EventHandler Changed;

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// 下拉框的候选项
    /// </summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        private int updating;

        internal event EventHandler Changed;

        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate()
        {
            if (updating > 0)
            {
                updating--;
            }
            OnChanged();
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            if (updating == 0 && Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>
    /// 一个按钮的绘制信息
    /// </summary>
    public class EditorButtonObjectInfoArgs : ObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>
    /// 编辑器的显示信息：外观与显示文字
    /// </summary>
    public class BaseEditViewInfo : IDisposable
    {
        public BaseEditViewInfo(RepositoryItem item)
        {
            Item = item;
            PaintAppearance = item.Appearance.Clone();
        }

        public RepositoryItem Item { get; private set; }
        public AppearanceObject PaintAppearance { get; private set; }
        public object EditValue { get; set; }
        public string DisplayText { get; private set; }
        public Rectangle Bounds { get; set; }

        public void SetDisplayText(string text)
        {
            DisplayText = text;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 按钮编辑器的显示信息，右侧按钮逐个经 CreateButtonInfo 生成
    /// </summary>
    public class ButtonEditViewInfo : BaseEditViewInfo
    {
        private readonly List<EditorButtonObjectInfoArgs> rightButtons = new List<EditorButtonObjectInfoArgs>();
        private bool calculated;

        public ButtonEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }

        public List<EditorButtonObjectInfoArgs> RightButtons
        {
            get
            {
                if (!calculated)
                {
                    calculated = true;
                    RepositoryItemButtonEdit buttonItem = Item as RepositoryItemButtonEdit;
                    if (buttonItem != null)
                    {
                        for (int i = 0; i < buttonItem.Buttons.Count; i++)
                        {
                            if (buttonItem.Buttons[i].Visible)
                            {
                                rightButtons.Add(CreateButtonInfo(buttonItem.Buttons[i], i));
                            }
                        }
                    }
                }
                return rightButtons;
            }
        }

        protected virtual EditorButtonObjectInfoArgs CreateButtonInfo(EditorButton button, int index)
        {
            return new EditorButtonObjectInfoArgs(button);
        }

        /// <summary>
        /// 在 bounds 内靠右画出按钮，返回留给文字的区域
        /// </summary>
        internal Rectangle DrawButtons(Graphics g, Rectangle bounds, Font font)
        {
            int right = bounds.Right;
            foreach (EditorButtonObjectInfoArgs info in RightButtons)
            {
                string text = info.Button.DisplayText ?? string.Empty;
                int width = Math.Max(20, TextRenderer.MeasureText(text, font).Width + 8);
                if (((RepositoryItemButtonEdit)Item).TextEditStyle == TextEditStyles.HideTextEditor && RightButtons.Count == 1)
                {
                    width = Math.Max(width, bounds.Width - 2);
                }
                Rectangle r = new Rectangle(right - width, bounds.Top + 1, width - 1, bounds.Height - 3);
                info.Bounds = r;
                ButtonRenderer.DrawButton(g, r, text, font, false, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
                right -= width;
            }
            return new Rectangle(bounds.Left, bounds.Top, Math.Max(0, right - bounds.Left), bounds.Height);
        }
    }

    /// <summary>
    /// 多行文本编辑器的显示信息，可计算指定宽度下显示全部文字所需高度
    /// </summary>
    public class MemoEditViewInfo : BaseEditViewInfo
    {
        public MemoEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }

        public int CalcHeight(GraphicsCache cache, int width)
        {
            Font font = PaintAppearance.GetFont(Control.DefaultFont);
            TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix | TextFormatFlags.TextBoxControl;
            Size size = TextRenderer.MeasureText(cache.Graphics, DisplayText ?? string.Empty, font, new Size(Math.Max(1, width - 4), int.MaxValue), flags);
            return size.Height + 4;
        }
    }
}
