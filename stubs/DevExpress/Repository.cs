// 替身：代替 DevExpress.XtraEditors.Repository（仓库项：表格/树/工具栏单元格所用编辑器的设置），基于 WinForms。
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
    public enum ShowDefaultButtonsMode { Default, Always, AutoChangeSearchToClear, AutoShowClear }

    /// <summary>
    /// 编辑器设置的基类；CreateEditor 生成一个带本设置副本的编辑器控件
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem()
        {
            AutoHeight = true;
            Appearance = new AppearanceObject();
            AppearanceReadOnly = new AppearanceObject();
        }

        public event EventHandler EditValueChanged;
        public event EventHandler Click;

        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public bool ReadOnly { get; set; }
        public string NullText { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceReadOnly { get; private set; }

        /// <summary>
        /// 复制设置时所取的原项，事件在原项上引发
        /// </summary>
        internal RepositoryItem Source { get; private set; }

        public virtual BaseEdit CreateEditor()
        {
            BaseEdit editor = CreateEditorCore();
            editor.SetProperties(CloneForEditor());
            return editor;
        }

        /// <summary>
        /// 生成本项对应类型的编辑器控件
        /// </summary>
        protected internal virtual BaseEdit CreateEditorCore()
        {
            return new TextEdit();
        }

        public virtual BaseEditViewInfo CreateViewInfo()
        {
            return new BaseEditViewInfo(this);
        }

        /// <summary>
        /// 单元格中显示的文字
        /// </summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return NullText ?? string.Empty;
            }
            return value.ToString();
        }

        internal RepositoryItem CloneForEditor()
        {
            RepositoryItem copy = (RepositoryItem)MemberwiseClone();
            copy.Source = Source ?? this;
            copy.Appearance = Appearance.Clone();
            copy.AppearanceReadOnly = AppearanceReadOnly.Clone();
            copy.CloneParts();
            return copy;
        }

        /// <summary>
        /// 复制可变的子对象（按钮、候选项）
        /// </summary>
        protected virtual void CloneParts()
        {
        }

        internal void RaiseEditValueChanged(object sender)
        {
            RepositoryItem owner = Source ?? this;
            if (owner.EditValueChanged != null)
            {
                owner.EditValueChanged(sender, EventArgs.Empty);
            }
        }

        internal void RaiseClick(object sender)
        {
            RepositoryItem owner = Source ?? this;
            if (owner.Click != null)
            {
                owner.Click(sender, EventArgs.Empty);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    /// <summary>
    /// 带按钮的文本编辑器设置；构造时带一个默认按钮
    /// </summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            if (HasDefaultButton)
            {
                Buttons.AddDefault(new EditorButton(DefaultButtonKind));
            }
        }

        public event ButtonPressedEventHandler ButtonClick;

        public EditorButtonCollection Buttons { get; private set; }
        public TextEditStyles TextEditStyle { get; set; }
        public int BestFitWidth { get; set; }

        protected virtual ButtonPredefines DefaultButtonKind
        {
            get { return ButtonPredefines.Ellipsis; }
        }

        /// <summary>
        /// 构造时是否放一个默认按钮
        /// </summary>
        protected virtual bool HasDefaultButton
        {
            get { return true; }
        }

        public override BaseEditViewInfo CreateViewInfo()
        {
            return new ButtonEditViewInfo(this);
        }

        protected internal override BaseEdit CreateEditorCore()
        {
            return new ButtonEdit();
        }

        protected override void CloneParts()
        {
            EditorButtonCollection buttons = new EditorButtonCollection();
            foreach (EditorButton button in Buttons)
            {
                buttons.Add(button.Clone());
            }
            Buttons = buttons;
        }

        internal void RaiseButtonClick(object sender, EditorButton button)
        {
            RepositoryItemButtonEdit owner = (Source as RepositoryItemButtonEdit) ?? this;
            if (owner.ButtonClick != null)
            {
                owner.ButtonClick(sender, new ButtonPressedEventArgs(button));
            }
        }
    }

    /// <summary>
    /// 下拉框设置
    /// </summary>
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
            DropDownRows = 7;
        }

        public ComboBoxItemCollection Items { get; private set; }
        public bool AutoComplete { get; set; }
        public bool ImmediatePopup { get; set; }
        public int DropDownRows { get; set; }
        public ShowDropDown ShowDropDown { get; set; }

        protected override ButtonPredefines DefaultButtonKind
        {
            get { return ButtonPredefines.Combo; }
        }

        protected internal override BaseEdit CreateEditorCore()
        {
            return new ComboBoxEdit();
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
    }

    /// <summary>
    /// 超链接设置：单元格以链接样式显示，点击引发 Click
    /// </summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
        public RepositoryItemHyperLinkEdit()
        {
            LinkColor = Color.Blue;
        }

        public string Caption { get; set; }
        public Color LinkColor { get; set; }

        public override string GetDisplayText(object value)
        {
            if (!string.IsNullOrEmpty(Caption))
            {
                return Caption;
            }
            return base.GetDisplayText(value);
        }
    }

    /// <summary>
    /// 多行文本设置
    /// </summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public RepositoryItemMemoEdit()
        {
            WordWrap = true;
        }

        public bool WordWrap { get; set; }

        public override BaseEditViewInfo CreateViewInfo()
        {
            return new MemoEditViewInfo(this);
        }

        protected internal override BaseEdit CreateEditorCore()
        {
            return new MemoEdit();
        }
    }

    /// <summary>
    /// 复选框设置
    /// </summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; }

        protected internal override BaseEdit CreateEditorCore()
        {
            return new CheckEdit();
        }
    }

    /// <summary>
    /// 搜索框设置
    /// </summary>
    public class RepositoryItemSearchControl : RepositoryItemButtonEdit
    {
        public string NullValuePrompt { get; set; }
        public ShowDefaultButtonsMode ShowDefaultButtonsMode { get; set; }

        protected override bool HasDefaultButton
        {
            get { return false; }
        }

        protected internal override BaseEdit CreateEditorCore()
        {
            return new SearchControl();
        }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        protected internal override BaseEdit CreateEditorCore()
        {
            return new MarqueeProgressBarControl();
        }
    }

    public class ClearButton : EditorButton
    {
        public ClearButton()
            : base(ButtonPredefines.Clear)
        {
        }
    }

    public class SearchButton : EditorButton
    {
        public SearchButton()
            : base(ButtonPredefines.Search)
        {
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
            {
                Add(item);
            }
        }
    }
}
