// 替身：代替 DevExpress.XtraNavBar（导航栏：分组标题叠放，活动分组的容器占据其余空间）与 DevExpress.XtraLayout（布局控件：
// 各项的控件自上而下均分高度），基于 WinForms。
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }

    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, ControlContainer }

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group)
        {
            Group = group;
        }

        public NavBarGroup Group { get; private set; }
    }

    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    public class NavBarCalcGroupClientHeightEventArgs : EventArgs
    {
        public NavBarGroup Group { get; internal set; }
        public int Height { get; set; }
    }

    /// <summary>
    /// 放在分组里的控件容器
    /// </summary>
    public class NavBarGroupControlContainer : Panel
    {
    }

    /// <summary>
    /// 导航栏分组
    /// </summary>
    public class NavBarGroup : Component
    {
        private NavBarGroupControlContainer container;

        public string Caption { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Expanded { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        internal NavBarControl NavBar { get; set; }
        internal Button Header { get; set; }

        public NavBarGroupControlContainer ControlContainer
        {
            get { return container; }
            set
            {
                container = value;
                if (NavBar != null)
                {
                    NavBar.LayoutGroups();
                }
            }
        }
    }

    public class NavBarGroupCollection : Collection<NavBarGroup>
    {
        private readonly NavBarControl owner;

        internal NavBarGroupCollection(NavBarControl owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, NavBarGroup item)
        {
            base.InsertItem(index, item);
            owner.AddHeader(item);
        }
    }

    /// <summary>
    /// 导航栏：点击分组标题使其成为活动分组并引发 GroupExpanded
    /// </summary>
    public class NavBarControl : Control, ISupportInitialize
    {
        private NavBarGroup activeGroup;
        private NavBarViewInfo viewInfo;
        private ExplorerBarNavGroupPainter groupPainter = new ExplorerBarNavGroupPainter();

        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            viewInfo = new NavBarViewInfo(this);
        }

        public event NavBarGroupEventHandler GroupExpanded;

        public NavBarGroupCollection Groups { get; private set; }
        public NavBarViewKind PaintStyleKind { get; set; }

        public NavBarGroup ActiveGroup
        {
            get { return activeGroup ?? (Groups.Count > 0 ? Groups[0] : null); }
            set
            {
                activeGroup = value;
                LayoutGroups();
            }
        }

        internal void AddHeader(NavBarGroup group)
        {
            group.NavBar = this;
            Button header = new Button();
            header.Text = group.Caption;
            header.TextAlign = ContentAlignment.MiddleLeft;
            header.FlatStyle = FlatStyle.Flat;
            header.Height = 30;
            header.Click += (s, e) =>
            {
                ActiveGroup = group;
                group.Expanded = true;
                if (GroupExpanded != null)
                {
                    GroupExpanded(this, new NavBarGroupEventArgs(group));
                }
            };
            group.Header = header;
            Controls.Add(header);
            LayoutGroups();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            LayoutGroups();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            LayoutGroups();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutGroups();
        }

        /// <summary>
        /// 排分组标题与活动分组的容器；不经 SuspendLayout（调用方常挂起布局后不再恢复）
        /// </summary>
        internal void LayoutGroups()
        {
            if (viewInfo == null)
            {
                return;
            }
            NavBarGroup active = ActiveGroup;
            int top = 0;
            int bottom = ClientSize.Height;
            int activeIndex = active != null ? Groups.IndexOf(active) : Groups.Count - 1;
            for (int i = Groups.Count - 1; i > activeIndex; i--)
            {
                Button header = Groups[i].Header;
                bottom -= header.Height;
                header.SetBounds(0, bottom, ClientSize.Width, header.Height);
            }
            for (int i = 0; i <= activeIndex && i < Groups.Count; i++)
            {
                Button header = Groups[i].Header;
                header.Text = Groups[i].Caption;
                header.SetBounds(0, top, ClientSize.Width, header.Height);
                top += header.Height;
            }
            viewInfo.Client = ClientRectangle;
            NavBarGroupControlContainer shown = active != null ? active.ControlContainer : null;
            if (shown != null && shown.Parent != this)
            {
                Controls.Add(shown);
            }
            // 不属于活动分组的容器（含换下来的旧容器）都隐藏
            foreach (NavBarGroupControlContainer container in Controls.OfType<NavBarGroupControlContainer>().ToList())
            {
                container.Visible = container == shown;
            }
            if (shown != null)
            {
                shown.SetBounds(0, top, ClientSize.Width, Math.Max(0, bottom - top));
            }
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    /// <summary>
    /// 分组标题的绘制信息
    /// </summary>
    public class NavGroupInfoArgs
    {
        public NavGroupInfoArgs(NavBarGroup group, Rectangle bounds)
        {
            Group = group;
            Bounds = bounds;
        }

        public NavBarGroup Group { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    /// <summary>
    /// 导航栏的尺寸信息：客户区与各分组标题位置
    /// </summary>
    public class NavBarViewInfo
    {
        private readonly NavBarControl navBar;

        internal NavBarViewInfo(NavBarControl navBar)
        {
            this.navBar = navBar;
        }

        public Rectangle Client { get; internal set; }

        public List<NavGroupInfoArgs> Groups
        {
            get
            {
                List<NavGroupInfoArgs> result = new List<NavGroupInfoArgs>();
                foreach (NavBarGroup group in navBar.Groups)
                {
                    if (group.Header != null)
                    {
                        result.Add(new NavGroupInfoArgs(group, group.Header.Bounds));
                    }
                }
                return result;
            }
        }
    }

    /// <summary>
    /// 分组绘制：此替身的分组没有脚注
    /// </summary>
    public class ExplorerBarNavGroupPainter
    {
        public int CalcFooterHeight(NavGroupInfoArgs info, out Size footerContentSize)
        {
            footerContentSize = Size.Empty;
            return 0;
        }
    }
}

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// 布局项基类
    /// </summary>
    public class BaseLayoutItem : Component
    {
        public BaseLayoutItem()
        {
            TextVisible = true;
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public Point Location { get; set; }
        public bool TextVisible { get; set; }
        internal LayoutControlGroup Group { get; set; }
    }

    /// <summary>
    /// 放一个控件的布局项
    /// </summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;

        public Size TextSize { get; set; }

        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                if (Group != null && Group.Owner != null)
                {
                    Group.Owner.SyncControls();
                }
            }
        }
    }

    public class LayoutItemCollection : Collection<BaseLayoutItem>
    {
        private readonly LayoutControlGroup group;

        internal LayoutItemCollection(LayoutControlGroup group)
        {
            this.group = group;
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            item.Group = group;
            base.InsertItem(index, item);
            if (group.Owner != null)
            {
                group.Owner.SyncControls();
            }
        }
    }

    /// <summary>
    /// 布局项的组
    /// </summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup()
        {
            Items = new LayoutItemCollection(this);
        }

        public LayoutItemCollection Items { get; private set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; }
        internal LayoutControl Owner { get; set; }
    }

    /// <summary>
    /// 布局控件：Root 组中各项的控件自上而下排列，均分高度
    /// </summary>
    public class LayoutControl : Control
    {
        private LayoutControlGroup root;

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                root = value;
                if (root != null)
                {
                    root.Owner = this;
                }
                SyncControls();
            }
        }

        private List<Control> ItemControls()
        {
            List<Control> result = new List<Control>();
            if (root != null)
            {
                foreach (BaseLayoutItem item in root.Items)
                {
                    LayoutControlItem controlItem = item as LayoutControlItem;
                    if (controlItem != null && controlItem.Control != null)
                    {
                        result.Add(controlItem.Control);
                    }
                }
            }
            return result;
        }

        internal void SyncControls()
        {
            foreach (Control control in ItemControls())
            {
                if (control.Parent != this)
                {
                    Controls.Add(control);
                }
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            List<Control> controls = ItemControls();
            if (controls.Count == 0)
            {
                return;
            }
            int height = ClientSize.Height / controls.Count;
            for (int i = 0; i < controls.Count; i++)
            {
                controls[i].SetBounds(0, i * height, ClientSize.Width, i == controls.Count - 1 ? ClientSize.Height - i * height : height);
            }
        }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>命名空间占位</summary>
    public static class NamespaceAnchor
    {
    }
}

namespace DevExpress.XtraTab
{
    /// <summary>命名空间占位</summary>
    public static class NamespaceAnchor
    {
    }
}
