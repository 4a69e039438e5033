// 替身：代替 DevExpress.XtraBars（工具栏管理器、工具栏、按钮项与编辑项）：每个可见工具栏生成一个 ToolStrip，放在对应的停靠区。
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    [Flags]
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph, CaptionInMenu }

    [Flags]
    public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8 }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarImageUri
    {
        public string Uri { get; set; }
    }

    /// <summary>
    /// 工具栏项的基类
    /// </summary>
    public abstract class BarItem : Component
    {
        protected BarItem()
        {
            ImageUri = new BarImageUri();
        }

        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public bool AllowRightClickInMenu { get; set; }
        public BarImageUri ImageUri { get; private set; }

        /// <summary>
        /// 生成放到 ToolStrip 上的项
        /// </summary>
        internal abstract ToolStripItem CreateToolStripItem(BarItemPaintStyle paintStyle);
    }

    /// <summary>
    /// 按钮项
    /// </summary>
    public class BarButtonItem : BarItem
    {
        public event ItemClickEventHandler ItemClick;

        internal override ToolStripItem CreateToolStripItem(BarItemPaintStyle paintStyle)
        {
            ToolStripButton button = new ToolStripButton(Caption);
            button.Name = Name;
            button.DisplayStyle = ToolStripItemDisplayStyle.Text;
            button.Click += (s, e) =>
            {
                if (ItemClick != null)
                {
                    ItemClick(this, new ItemClickEventArgs(this));
                }
            };
            return button;
        }
    }

    /// <summary>
    /// 编辑项：下拉框设置显示为 ToolStripComboBox，其余为文本框
    /// </summary>
    public class BarEditItem : BarItem
    {
        private object editValue;
        private ToolStripComboBox comboBox;
        private ToolStripTextBox textBox;
        private bool showing;

        public BarEditItem()
        {
            Width = 100;
        }

        public event EventHandler EditValueChanged;

        public RepositoryItem Edit { get; set; }
        public int Width { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }
                editValue = value;
                ShowValue();
                if (EditValueChanged != null)
                {
                    EditValueChanged(this, EventArgs.Empty);
                }
            }
        }

        internal override ToolStripItem CreateToolStripItem(BarItemPaintStyle paintStyle)
        {
            RepositoryItemComboBox combo = Edit as RepositoryItemComboBox;
            if (combo != null)
            {
                comboBox = new ToolStripComboBox(Name);
                comboBox.DropDownStyle = combo.TextEditStyle == XtraEditors.Controls.TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                comboBox.AutoSize = false;
                comboBox.Width = Width;
                combo.Items.Changed += (s, e) => FillItems(combo);
                comboBox.SelectedIndexChanged += (s, e) =>
                {
                    if (!showing)
                    {
                        EditValue = comboBox.SelectedItem;
                    }
                };
                FillItems(combo);
                return comboBox;
            }
            textBox = new ToolStripTextBox(Name);
            textBox.AutoSize = false;
            textBox.Width = Width;
            textBox.TextChanged += (s, e) =>
            {
                if (!showing)
                {
                    EditValue = textBox.Text;
                }
            };
            ShowValue();
            return textBox;
        }

        private void FillItems(RepositoryItemComboBox combo)
        {
            showing = true;
            try
            {
                comboBox.Items.Clear();
                comboBox.Items.AddRange(combo.Items.ToArray());
            }
            finally
            {
                showing = false;
            }
            ShowValue();
        }

        private void ShowValue()
        {
            showing = true;
            try
            {
                if (comboBox != null)
                {
                    comboBox.SelectedIndex = editValue == null ? -1 : comboBox.Items.IndexOf(editValue);
                }
                if (textBox != null)
                {
                    textBox.Text = editValue == null ? string.Empty : editValue.ToString();
                }
            }
            finally
            {
                showing = false;
            }
        }
    }

    /// <summary>
    /// 工具栏上的一个链接（项与其显示方式）
    /// </summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
            : this(BarLinkUserDefines.None, item, BarItemPaintStyle.Standard)
        {
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle)
        {
            UserDefine = userDefine;
            Item = item;
            PaintStyle = paintStyle;
        }

        public BarLinkUserDefines UserDefine { get; private set; }
        public BarItem Item { get; private set; }
        public BarItemPaintStyle PaintStyle { get; private set; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (LinkPersistInfo link in links)
            {
                Add(link);
            }
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
    }

    /// <summary>
    /// 工具栏
    /// </summary>
    public class Bar
    {
        public Bar()
        {
            Visible = true;
            OptionsBar = new BarOptions();
            LinksPersistInfo = new LinksInfo();
        }

        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public bool Visible { get; set; }
        public BarOptions OptionsBar { get; private set; }
        public LinksInfo LinksPersistInfo { get; private set; }
    }

    /// <summary>
    /// 停靠区
    /// </summary>
    public class BarDockControl : Panel
    {
    }

    public class BarCollection : Collection<Bar>
    {
        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
            {
                Add(bar);
            }
        }
    }

    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
            {
                Add(item);
            }
        }
    }

    /// <summary>
    /// 工具栏管理器：初始化结束时把各工具栏放进停靠区
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager()
        {
            Bars = new BarCollection();
            DockControls = new Collection<BarDockControl>();
            Items = new BarItems();
            RepositoryItems = new RepositoryItemCollection();
        }

        public BarManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public BarCollection Bars { get; private set; }
        public Collection<BarDockControl> DockControls { get; private set; }
        public BarItems Items { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool ShowScreenTipsInToolbars { get; set; }
        public bool ShowShortcutInScreenTips { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            foreach (BarDockControl dock in DockControls)
            {
                dock.Controls.Clear();
                BarDockStyle style = dock.Dock == DockStyle.Top ? BarDockStyle.Top
                    : dock.Dock == DockStyle.Bottom ? BarDockStyle.Bottom
                    : dock.Dock == DockStyle.Left ? BarDockStyle.Left : BarDockStyle.Right;
                int size = 0;
                foreach (Bar bar in Bars.Where(b => b.Visible && b.DockStyle == style).OrderByDescending(b => b.DockRow).ThenByDescending(b => b.DockCol))
                {
                    ToolStrip strip = new ToolStrip();
                    strip.Name = bar.BarName;
                    strip.Text = bar.Text;
                    strip.GripStyle = ToolStripGripStyle.Hidden;
                    strip.Dock = style == BarDockStyle.Bottom ? DockStyle.Bottom : style == BarDockStyle.Top ? DockStyle.Top
                        : style == BarDockStyle.Left ? DockStyle.Left : DockStyle.Right;
                    foreach (LinkPersistInfo link in bar.LinksPersistInfo)
                    {
                        strip.Items.Add(link.Item.CreateToolStripItem(link.PaintStyle));
                    }
                    dock.Controls.Add(strip);
                    size += style == BarDockStyle.Top || style == BarDockStyle.Bottom ? strip.PreferredSize.Height : strip.PreferredSize.Width;
                }
                if (style == BarDockStyle.Top || style == BarDockStyle.Bottom)
                {
                    dock.Height = size;
                }
                else
                {
                    dock.Width = size;
                }
            }
        }
    }
}
