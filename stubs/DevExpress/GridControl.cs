// 替身：代替 DevExpress.XtraGrid.GridControl 与 DevExpress.XtraGrid.Views.Base.BaseView；表格以 DataGridView 显示。
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// 显示数据的 DataGridView，公开滚动条状态
    /// </summary>
    internal class GridHost : DataGridView
    {
        public GridHost()
        {
            DoubleBuffered = true;
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            ReadOnly = true;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = Color.White;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            EnableHeadersVisualStyles = false;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        }

        public bool VScrollVisible { get { return VerticalScrollBar.Visible; } }
        public bool HScrollVisible { get { return HorizontalScrollBar.Visible; } }
    }

    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }

    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                Add(view);
            }
        }
    }

    /// <summary>
    /// 表格控件：DataSource 的行由 MainView 按列显示
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly Label groupPanel = new Label();
        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            Host = new GridHost();
            Host.Dock = DockStyle.Fill;
            groupPanel.Dock = DockStyle.Top;
            groupPanel.Height = 26;
            groupPanel.TextAlign = ContentAlignment.MiddleLeft;
            groupPanel.Visible = false;
            Controls.Add(Host);
            Controls.Add(groupPanel);
            ViewCollection = new ViewCollection();
            RepositoryItems = new RepositoryItemCollection();
            EmbeddedNavigator = new ControlNavigator();
        }

        internal GridHost Host { get; private set; }

        internal Label GroupPanel
        {
            get { return groupPanel; }
        }

        public ViewCollection ViewCollection { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public ControlNavigator EmbeddedNavigator { get; private set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (mainView != null)
                {
                    mainView.CloseEditor();
                }
                if (mainView == null && value != null)
                {
                    // 与原控件一样，没有视图时用一个默认的表格视图
                    MainView = new Views.Grid.GridView();
                }
                dataSource = value;
                // 同一列表的 CurrencyManager 仍记着旧位置（列表删行后会越界）：换新的 BindingContext，重设数据源后从第一行起
                Host.BindingContext = new BindingContext();
                Host.DataSource = value;
                if (mainView != null)
                {
                    mainView.OnDataSourceChanged();
                }
            }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView != null)
                {
                    mainView.Detach();
                }
                mainView = value;
                if (mainView != null)
                {
                    mainView.Attach(this);
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (mainView != null)
            {
                mainView.LayoutChanged();
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// 视图基类
    /// </summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private int initCount;

        public string Name { get; set; }

        /// <summary>
        /// 视图所属表格控件
        /// </summary>
        public GridControl GridControl { get; set; }

        internal bool Initializing
        {
            get { return initCount > 0; }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            if (initCount == 0)
            {
                LayoutChanged();
            }
        }

        public virtual void CloseEditor()
        {
        }

        public virtual void LayoutChanged()
        {
        }

        public virtual void RefreshData()
        {
        }

        public virtual BaseViewInfo GetViewInfo()
        {
            return new BaseViewInfo();
        }

        internal abstract void Attach(GridControl control);

        internal abstract void Detach();

        internal abstract void OnDataSourceChanged();
    }
}
