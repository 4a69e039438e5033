// 替身：代替 DevExpress.XtraEditors 的编辑器控件（TextEdit、ButtonEdit、ComboBoxEdit、MemoEdit、CheckEdit、SearchControl、
// SimpleButton、MarqueeProgressBarControl、XtraScrollableControl），以 WinForms 控件承载值与事件。
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// 编辑器控件的基类：持有设置（Properties）与值（EditValue）
    /// </summary>
    public class BaseEdit : UserControl
    {
        private RepositoryItem properties;
        private object editValue;
        private bool settingValue;
        private bool startingValue;

        public BaseEdit()
        {
            properties = CreateProperties();
        }

        public event EventHandler EditValueChanged;

        public RepositoryItem Properties
        {
            get { return properties; }
        }

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }
                editValue = value;
                if (!settingValue)
                {
                    settingValue = true;
                    try
                    {
                        ShowValue(value);
                    }
                    finally
                    {
                        settingValue = false;
                    }
                }
                if (!startingValue)
                {
                    OnEditValueChanged();
                }
            }
        }

        /// <summary>
        /// 放入初值：只显示，不引发 EditValueChanged（表格打开单元格编辑器时用）
        /// </summary>
        internal void SetStartValue(object value)
        {
            startingValue = true;
            try
            {
                EditValue = value;
            }
            finally
            {
                startingValue = false;
            }
        }

        public BaseEditViewInfo GetViewInfo()
        {
            BaseEditViewInfo info = properties.CreateViewInfo();
            info.EditValue = EditValue;
            info.SetDisplayText(properties.GetDisplayText(EditValue));
            info.Bounds = ClientRectangle;
            return info;
        }

        protected virtual RepositoryItem CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        internal void SetProperties(RepositoryItem item)
        {
            properties = item;
            OnPropertiesChanged();
        }

        /// <summary>
        /// 设置换了之后刷新内部控件
        /// </summary>
        protected virtual void OnPropertiesChanged()
        {
        }

        /// <summary>
        /// 把值显示到内部控件
        /// </summary>
        protected virtual void ShowValue(object value)
        {
        }

        /// <summary>
        /// 内部控件改了值时调用
        /// </summary>
        protected void SetValueFromInner(object value)
        {
            if (settingValue)
            {
                return;
            }
            settingValue = true;
            try
            {
                EditValue = value;
            }
            finally
            {
                settingValue = false;
            }
        }

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null)
            {
                EditValueChanged(this, EventArgs.Empty);
            }
            properties.RaiseEditValueChanged(this);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            AppearanceObject appearance = properties.Appearance;
            if (appearance.Options.UseFont && appearance.Font != null)
            {
                Font = appearance.Font;
            }
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty)
            {
                ForeColor = appearance.ForeColor;
            }
        }
    }

    /// <summary>
    /// 单行文本编辑器
    /// </summary>
    public class TextEdit : BaseEdit
    {
        protected readonly TextBox textBox = new TextBox();

        public TextEdit()
        {
            textBox.Dock = DockStyle.Fill;
            textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox.TextChanged += (s, e) => SetValueFromInner(textBox.Text);
            Controls.Add(textBox);
            Height = textBox.PreferredHeight;
        }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        protected override void ShowValue(object value)
        {
            textBox.Text = value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }

        protected override void OnPropertiesChanged()
        {
            textBox.ReadOnly = Properties.ReadOnly;
        }
    }

    /// <summary>
    /// 多行文本编辑器
    /// </summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            textBox.Multiline = true;
            textBox.WordWrap = true;
            textBox.ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemMemoEdit();
        }
    }

    /// <summary>
    /// 带按钮的文本编辑器：按钮排在右侧，点击在设置上引发 ButtonClick
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();

        public ButtonEdit()
        {
            buttonPanel.Dock = DockStyle.Right;
            buttonPanel.AutoSize = true;
            buttonPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonPanel.WrapContents = false;
            buttonPanel.Margin = Padding.Empty;
            buttonPanel.Padding = Padding.Empty;
            Controls.Add(buttonPanel);
            Controls.SetChildIndex(buttonPanel, 1);
            BuildButtons();
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemButtonEdit();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            BuildButtons();
        }

        private EditorButtonCollection hookedButtons;

        protected override void OnLayout(LayoutEventArgs e)
        {
            // 按钮标题可能在显示后被改，布局时同步
            foreach (Control c in buttonPanel.Controls)
            {
                EditorButton eb = c.Tag as EditorButton;
                if (eb != null && c.Text != eb.DisplayText)
                {
                    c.Text = eb.DisplayText;
                }
            }
            base.OnLayout(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PerformLayout();
        }

        private void BuildButtons()
        {
            if (Properties == null)
            {
                return;
            }
            if (hookedButtons != Properties.Buttons)
            {
                if (hookedButtons != null)
                {
                    hookedButtons.Changed -= Buttons_Changed;
                }
                hookedButtons = Properties.Buttons;
                hookedButtons.Changed += Buttons_Changed;
            }
            buttonPanel.Controls.Clear();
            bool hideText = Properties.TextEditStyle == TextEditStyles.HideTextEditor;
            textBox.Visible = !hideText;
            textBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
            buttonPanel.Dock = hideText ? DockStyle.Fill : DockStyle.Right;
            foreach (EditorButton eb in Properties.Buttons)
            {
                if (!eb.Visible)
                {
                    continue;
                }
                Button b = new Button();
                b.Text = eb.DisplayText;
                b.Tag = eb;
                b.Margin = Padding.Empty;
                b.AutoSize = true;
                b.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                b.MinimumSize = new Size(22, 0);
                b.Click += (s, e) => OnButtonPressed((EditorButton)((Control)s).Tag);
                buttonPanel.Controls.Add(b);
            }
        }

        private void Buttons_Changed(object sender, EventArgs e)
        {
            BuildButtons();
        }

        /// <summary>
        /// 按下一个按钮
        /// </summary>
        protected virtual void OnButtonPressed(EditorButton button)
        {
            Properties.RaiseButtonClick(this, button);
        }
    }

    /// <summary>
    /// 搜索框：清除按钮清空文字
    /// </summary>
    public class SearchControl : ButtonEdit
    {
        public new RepositoryItemSearchControl Properties
        {
            get { return (RepositoryItemSearchControl)base.Properties; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemSearchControl();
        }

        protected override void OnButtonPressed(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Clear)
            {
                EditValue = null;
            }
            base.OnButtonPressed(button);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!string.IsNullOrEmpty(Properties.NullValuePrompt) && IsHandleCreated && textBox.IsHandleCreated)
            {
                // EM_SETCUEBANNER：无文字时显示提示，非 Windows 平台上没有效果
                try
                {
                    SendMessage(textBox.Handle, 0x1501, (IntPtr)1, Properties.NullValuePrompt);
                }
                catch (Exception)
                {
                }
            }
        }

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);
    }

    /// <summary>
    /// 下拉框编辑器，承载一个 ComboBox
    /// </summary>
    public class ComboBoxEdit : BaseEdit
    {
        private readonly ComboBox comboBox = new ComboBox();
        private bool filling;

        public ComboBoxEdit()
        {
            comboBox.Dock = DockStyle.Fill;
            comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            comboBox.TextChanged += (s, e) =>
            {
                if (!filling && comboBox.DropDownStyle == ComboBoxStyle.DropDown && comboBox.SelectedIndex < 0)
                {
                    SetValueFromInner(comboBox.Text);
                }
            };
            comboBox.DoubleClick += (s, e) =>
            {
                if (Properties.ShowDropDown == ShowDropDown.DoubleClick)
                {
                    comboBox.DroppedDown = true;
                }
            };
            Controls.Add(comboBox);
            Height = comboBox.PreferredHeight;
            HookItems(null);
        }

        public event EventHandler SelectedValueChanged;

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        public int SelectedIndex
        {
            get { return comboBox.SelectedIndex; }
            set { comboBox.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return comboBox.SelectedItem; }
        }

        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                comboBox.Font = value;
                Height = comboBox.PreferredHeight;
            }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemComboBox();
        }

        protected override void OnPropertiesChanged()
        {
            HookItems(null);
        }

        private RepositoryItemComboBox hooked;

        private void HookItems(object unused)
        {
            if (hooked != null)
            {
                hooked.Items.Changed -= Items_Changed;
            }
            hooked = Properties;
            if (hooked == null)
            {
                return;
            }
            hooked.Items.Changed += Items_Changed;
            Items_Changed(null, EventArgs.Empty);
        }

        private void Items_Changed(object sender, EventArgs e)
        {
            filling = true;
            try
            {
                object current = EditValue;
                comboBox.BeginUpdate();
                comboBox.Items.Clear();
                foreach (object item in Properties.Items)
                {
                    comboBox.Items.Add(item);
                }
                comboBox.EndUpdate();
                comboBox.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                comboBox.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
                comboBox.Enabled = !Properties.ReadOnly;
                int index = current == null ? -1 : comboBox.Items.IndexOf(current);
                comboBox.SelectedIndex = index;
            }
            finally
            {
                filling = false;
            }
        }

        protected override void ShowValue(object value)
        {
            int index = value == null ? -1 : comboBox.Items.IndexOf(value);
            if (index >= 0 || comboBox.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                comboBox.SelectedIndex = index;
            }
            else
            {
                comboBox.Text = value.ToString();
            }
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (filling)
            {
                return;
            }
            SetValueFromInner(comboBox.SelectedItem);
            if (SelectedValueChanged != null)
            {
                SelectedValueChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// 复选框编辑器
    /// </summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox checkBox = new CheckBox();

        public CheckEdit()
        {
            checkBox.Dock = DockStyle.Fill;
            checkBox.CheckedChanged += (s, e) => SetValueFromInner(checkBox.Checked);
            Controls.Add(checkBox);
            Height = 20;
        }

        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        public bool Checked
        {
            get { return checkBox.Checked; }
            set { checkBox.Checked = value; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemCheckEdit();
        }

        protected override void ShowValue(object value)
        {
            checkBox.Checked = value is bool && (bool)value;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            checkBox.Text = Properties.Caption;
            checkBox.Enabled = !Properties.ReadOnly;
        }
    }

    /// <summary>
    /// 滚动条式进度指示（无限循环）
    /// </summary>
    public class MarqueeProgressBarControl : BaseEdit
    {
        private readonly ProgressBar progressBar = new ProgressBar();

        public MarqueeProgressBarControl()
        {
            progressBar.Dock = DockStyle.Fill;
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.MarqueeAnimationSpeed = 30;
            Controls.Add(progressBar);
        }

        public new RepositoryItemMarqueeProgressBar Properties
        {
            get { return (RepositoryItemMarqueeProgressBar)base.Properties; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemMarqueeProgressBar();
        }
    }

    /// <summary>
    /// 按钮，按 Appearance 着色
    /// </summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject();
        }

        public new AppearanceObject Appearance { get; private set; }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty)
            {
                BackColor = Appearance.BackColor;
                UseVisualStyleBackColor = false;
            }
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty)
            {
                ForeColor = Appearance.ForeColor;
            }
            if (Appearance.Options.UseFont && Appearance.Font != null)
            {
                Font = Appearance.Font;
            }
        }
    }

    /// <summary>
    /// 自动滚动的容器
    /// </summary>
    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>命名空间占位</summary>
    public static class NamespaceAnchor
    {
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>命名空间占位</summary>
    public static class NamespaceAnchor
    {
    }
}
