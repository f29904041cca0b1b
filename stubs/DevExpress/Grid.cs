// Stand-in for DevExpress.XtraGrid (the DevExpress suite is not served here): the grid control, written from the
// program's callers on plain Windows Forms. It shows its MainView's columns and one row per item of its DataSource
// (a BindingSource or a list) in a DataGridView run in virtual mode; the view supplies the values and raises the
// grid's events.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        /// <summary>
        /// The group panel here is only a caption strip: no column can be dragged onto it to group
        /// the rows, as DevExpress allows.
        /// </summary>
        readonly Label groupPanel = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ControlDark, ForeColor = SystemColors.ControlLightLight, Visible = false };
        /// <summary>
        /// A bare text box: every change filters the rows again at once, with no Find or Clear
        /// buttons such as DevExpress's find panel shows.
        /// </summary>
        readonly TextBox findBox = new TextBox { Dock = DockStyle.Top, Visible = false };
        object dataSource;
        BaseView mainView;
        int initCount;

        public GridControl()
        {
            Canvas = new GridCanvas { Dock = DockStyle.Fill };
            Controls.Add(Canvas);
            Controls.Add(findBox);
            Controls.Add(groupPanel);
            findBox.TextChanged += delegate { View?.RefreshData(); };
            Canvas.CellValueNeeded += (s, e) => View?.OnCellValueNeeded(e);
            Canvas.CellValuePushed += (s, e) => View?.OnCellValuePushed(e);
            Canvas.CellFormatting += (s, e) => View?.OnCellFormatting(e);
            Canvas.CellPainting += (s, e) => View?.OnCellPainting(e);
            Canvas.CellMouseClick += (s, e) => View?.OnCellMouseClick(e);
            Canvas.KeyDown += (s, e) => { if (e.KeyCode == Keys.Space && Canvas.CurrentCell != null) View?.ToggleCheck(Canvas.CurrentCell.RowIndex, Canvas.CurrentCell.ColumnIndex); };
            Canvas.SizeChanged += (s, e) => View?.FitColumns();
            Canvas.MouseMove += (s, e) => View?.OnMouseMove(e);
            Canvas.DataError += (s, e) => e.ThrowException = false;
        }

        /// <summary>The DataGridView that shows the main view.</summary>
        internal DataGridView Canvas { get; private set; }

        internal GridView View { get { return mainView as GridView; } }

        internal bool Initializing { get { return initCount > 0; } }

        /// <summary>The text of the find box, when it is shown.</summary>
        internal string FindText { get { return findBox.Visible ? findBox.Text : ""; } }

        /// <summary>A BindingSource, a list, or null.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource == value) return;
                IBindingList old = dataSource as IBindingList;
                if (old != null) old.ListChanged -= OnListChanged;
                dataSource = value;
                IBindingList now = dataSource as IBindingList;
                if (now != null) now.ListChanged += OnListChanged;
                View?.OnDataSourceChanged();
            }
        }

        /// <summary>The rows: the BindingSource itself, or the list.</summary>
        internal IList Rows
        {
            get
            {
                IListSource source = dataSource as IListSource;
                return source != null ? source.GetList() : dataSource as IList;
            }
        }

        /// <summary>The view shown; setting it shows that view's columns.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                UpdateChrome();
                View?.OnDataSourceChanged();
            }
        }

        /// <summary>Reads the data source again (rows added to a list from other threads appear).</summary>
        public void RefreshDataSource()
        {
            mainView?.RefreshData();
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        /// <summary>
        /// Stored only; no navigator is ever drawn here, whereas DevExpress shows the embedded
        /// navigator below the rows when this is true.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }

        /// <summary>The group panel (its caption) and the find box, as the main view's options say.</summary>
        internal void UpdateChrome()
        {
            GridView view = View;
            groupPanel.Visible = view != null && view.OptionsView.ShowGroupPanel;
            groupPanel.Text = view == null ? "" : view.GroupPanelText;
            bool find = view != null && view.OptionsFind.AlwaysVisible;
            if (findBox.Visible != find)
            {
                findBox.Visible = find;
                if (!find) findBox.Text = "";
                else findBox.Focus();
            }
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            GridView view = View;
            if (view == null) return;
            if (e.ListChangedType == ListChangedType.PropertyDescriptorChanged) view.OnDataSourceChanged();
            else view.RefreshData();
        }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
            {
                UpdateChrome();
                View?.OnDataSourceChanged();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Canvas.Focus();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            View?.RefreshData();
        }

        /// <summary>The DataGridView (double-buffered, no row adding).</summary>
        internal sealed class GridCanvas : DataGridView
        {
            public GridCanvas()
            {
                DoubleBuffered = true;
                VirtualMode = true;
                AutoGenerateColumns = false;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                MultiSelect = false;
                RowHeadersWidth = 20;
                BackgroundColor = SystemColors.Window;
                BorderStyle = BorderStyle.FixedSingle;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                RowTemplate.Height = 22;
            }

            /// <summary>The width the columns can take (less the vertical scroll bar when it shows).</summary>
            internal int RowsWidth
            {
                get
                {
                    bool scrolls = VerticalScrollBar.Visible || RowCount * RowTemplate.Height + ColumnHeadersHeight > ClientSize.Height - 2;
                    return ClientSize.Width - 3 - (scrolls ? SystemInformation.VerticalScrollBarWidth : 0);
                }
            }
        }
    }

    public class GridLevelNodeCollection : CollectionBase
    {
        public void AddRange(GridLevelNode[] nodes) { foreach (GridLevelNode n in nodes) List.Add(n); }
    }

    /// <summary>A master-detail level: kept; detail levels are not shown.</summary>
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; } = "";
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class ViewRepositoryCollection : CollectionBase
    {
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) List.Add(v); }
    }

    public class NavigatorButton
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton Next { get; } = new NavigatorButton();
        public NavigatorButton NextPage { get; } = new NavigatorButton();
        public NavigatorButton Prev { get; } = new NavigatorButton();
        public NavigatorButton PrevPage { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public bool EnabledAutoRepeat { get; set; } = true;
    }

    /// <summary>The record navigator's settings: kept, no navigator is drawn.</summary>
    public class ControlNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
    }
}
