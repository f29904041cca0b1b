// Stand-in for DevExpress.XtraGrid.Views (Base, Grid, Grid.ViewInfo) and DevExpress.XtraPrinting (the DevExpress
// suite is not served here), written from the program's callers. The grid view holds the columns and options and
// raises the events; when it is its grid's MainView it fills the grid's DataGridView with one row per data item
// (row handle = position in the view), and it exports those rows to a spreadsheet file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>Asks the program for the value of an unbound column's cell.</summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int rowHandle)
        {
            Column = column;
            RowHandle = rowHandle;
        }

        public GridColumn Column { get; private set; }
        public int RowHandle { get; private set; }
        public object Value { get; set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    /// <summary>Lets the program compare two rows (by their index in the data list) when a column is sorted.</summary>
    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, int index1, int index2)
        {
            Column = column;
            ListSourceRowIndex1 = index1;
            ListSourceRowIndex2 = index2;
        }

        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex1 { get; private set; }
        public int ListSourceRowIndex2 { get; private set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;

        public GridControl GridControl
        {
            get { return gridControl; }
            set { gridControl = value; }
        }

        public string Name { get; set; } = "";

        /// <summary>The list behind the grid (a BindingSource's list, not the BindingSource).</summary>
        public object DataSource
        {
            get
            {
                object source = gridControl?.DataSource;
                BindingSource binding = source as BindingSource;
                return binding != null ? binding.List : source;
            }
        }

        /// <summary>True while this view is what its grid shows.</summary>
        internal bool IsShown { get { return gridControl != null && gridControl.MainView == this; } }

        public virtual int RowCount { get { return 0; } }
        public virtual object GetRow(int rowHandle) { return null; }
        public virtual void PostEditor() { }
        public virtual void RefreshData() { }

        /// <summary>
        /// Both are empty in this stub, whereas in DevExpress they bracket initialization so the
        /// view applies its settings once at EndInit; here the grid control's own BeginInit and
        /// EndInit hold back the column building instead.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public abstract class ColumnView : BaseView
    {
        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; private set; }

        internal virtual void OnColumnChanged() { }
        internal virtual void OnSortChanged(GridColumn column) { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        /// <summary>
        /// Stored only: the canvas never lets users add or delete rows, whereas in DevExpress these
        /// decide whether users may add and delete rows in the view.
        /// </summary>
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// Only AllowSort is read here; AllowFilter and AllowGroup change nothing, whereas
        /// DevExpress uses them for the header filter buttons and for grouping by columns.
        /// </summary>
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    /// <summary>AlwaysVisible shows a find box over the rows; its text keeps the rows that contain it.</summary>
    public class GridOptionsFind
    {
        readonly GridView view;
        bool alwaysVisible;

        internal GridOptionsFind(GridView view) { this.view = view; }

        public bool AlwaysVisible
        {
            get { return alwaysVisible; }
            set { alwaysVisible = value; view.GridControl?.UpdateChrome(); }
        }
    }

    public class GridOptionsMenu
    {
        /// <summary>
        /// Stored only; no column menu is shown here, whereas DevExpress opens one on a right-click
        /// on a column header when this is true.
        /// </summary>
        public bool EnableColumnMenu { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    /// <summary>ShowGroupPanel shows the view's GroupPanelText over the rows.</summary>
    public class GridOptionsView
    {
        readonly GridView view;
        bool showGroupPanel = true;

        internal GridOptionsView(GridView view) { this.view = view; }

        public bool ShowGroupPanel
        {
            get { return showGroupPanel; }
            set { showGroupPanel = value; view.GridControl?.UpdateChrome(); }
        }

        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }

    /// <summary>
    /// Of all these, only EvenRow.BackColor and OddRow.BackColor are read, when the columns are
    /// built; DevExpress paints each of these parts of the view with its appearance.
    /// </summary>
    public class GridViewAppearances
    {
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Only DisplayText is carried; DevExpress's CustomDrawRowIndicator arguments also give
    /// Graphics, Bounds and Handled so a handler can paint the indicator itself.
    /// </summary>
    public class IndicatorObjectInfoArgs
    {
        public string DisplayText { get; set; } = "";
        public bool IsRowIndicator { get; set; } = true;
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle, IndicatorObjectInfoArgs info)
        {
            RowHandle = rowHandle;
            Info = info;
        }

        public int RowHandle { get; private set; }
        public IndicatorObjectInfoArgs Info { get; private set; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseButtons button, int clicks, int x, int y, int rowHandle, GridColumn column, object cellValue)
            : base(button, clicks, x, y, 0)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    /// <summary>The colours a handler sets on Appearance are used for that cell.</summary>
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class GridView : ColumnView
    {
        /// <summary>The handle of a place that is not a data row.</summary>
        const int InvalidRowHandle = int.MinValue;

        readonly List<GridColumn> shown = new List<GridColumn>();
        readonly List<int> weights = new List<int>();
        int[] order = new int[0];
        Type builtFor;
        bool built;
        string groupPanelText = "";
        GridColumn sortColumn;

        public GridView()
        {
            OptionsFind = new GridOptionsFind(this);
            OptionsView = new GridOptionsView(this);
        }

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFind OptionsFind { get; private set; }
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; private set; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public Rectangle CustomizationFormBounds { get; set; }

        /// <summary>Width of the row indicator (the row headers).</summary>
        public int IndicatorWidth { get; set; } = -1;

        public string GroupPanelText
        {
            get { return groupPanelText; }
            set { groupPanelText = value ?? ""; if (IsShown) GridControl.UpdateChrome(); }
        }

        public event RowCellClickEventHandler RowCellClick;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;

        /// <summary>Mouse moves over the grid (coordinates of its rows area, as CalcHitInfo takes them).</summary>
        public event MouseEventHandler MouseMove;

        DataGridView Canvas { get { return IsShown ? GridControl.Canvas : null; } }

        public override int RowCount { get { return IsShown ? order.Length : 0; } }

        /// <summary>The data item shown in the row (null for any other handle).</summary>
        public override object GetRow(int rowHandle)
        {
            int[] rows = order;
            if (!IsShown || rowHandle < 0 || rowHandle >= rows.Length) return null;
            IList list = GridControl.Rows;
            try
            {
                return list != null && rows[rowHandle] < list.Count ? list[rows[rowHandle]] : null;
            }
            catch (ArgumentOutOfRangeException)
            {
                return null; // the list shrank on another thread
            }
        }

        /// <summary>Commits a pending cell edit to the data item.</summary>
        public override void PostEditor()
        {
            DataGridView grid = Canvas;
            if (grid != null && !grid.InvokeRequired && grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>Reads the rows again from the data source (from any thread).</summary>
        public override void RefreshData()
        {
            // A call from another thread is posted to the UI thread with BeginInvoke and returns
            // at once, or is dropped before the handle exists; DevExpress, like any Windows Forms
            // control, expects such calls on the UI thread.
            if (!IsShown || GridControl.Initializing || !OnUiThread(RefreshData)) return;
            if (!built || builtFor != ListBindingHelper.GetListItemType(GridControl.DataSource))
            {
                BuildColumns();
                return;
            }
            IList list = GridControl.Rows;
            int count = list == null ? 0 : list.Count;
            int[] rows = Enumerable.Range(0, count).ToArray();
            order = rows;
            string find = GridControl.FindText;
            if (find.Length > 0) rows = rows.Where(i => RowContains(i, find)).ToArray();
            if (sortColumn != null && sortColumn.SortOrder != ColumnSortOrder.None && shown.Contains(sortColumn)) rows = Sorted(rows, sortColumn);
            order = rows;
            DataGridView grid = Canvas;
            if (grid.IsCurrentCellInEditMode) grid.EndEdit();
            int wanted = grid.ColumnCount > 0 ? order.Length : 0;
            if (grid.RowCount != wanted) grid.RowCount = wanted;
            grid.Invalidate();
            FitColumns();
        }

        /// <summary>Sizes each column to fit its caption and values (then shares the width as usual).</summary>
        public void BestFitColumns()
        {
            DataGridView grid = Canvas;
            if (grid == null || grid.InvokeRequired || grid.ColumnCount != shown.Count) return;
            for (int i = 0; i < shown.Count; i++)
            {
                DataGridViewColumn c = grid.Columns[i];
                // Only the first 500 rows are measured and a width is capped at 2000; the results
                // become weights that FitColumns stretches to the grid's width, whereas DevExpress
                // by default measures every row.
                int width = TextRenderer.MeasureText(c.HeaderText, grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font).Width + 16;
                if (c is DataGridViewCheckBoxColumn || c is DataGridViewImageColumn) width = Math.Max(width, 40);
                else
                    for (int row = 0; row < Math.Min(order.Length, 500); row++)
                        width = Math.Max(width, TextRenderer.MeasureText(CellText(row, shown[i], c), grid.Font).Width + 12);
                weights[i] = Math.Min(width, 2000);
            }
            FitColumns();
        }

        /// <summary>What lies at a point of the rows area: a row handle (InvalidRowHandle if none) and a column.</summary>
        public GridHitInfo CalcHitInfo(int x, int y)
        {
            DataGridView grid = Canvas;
            if (grid == null) return new GridHitInfo(InvalidRowHandle, null);
            DataGridView.HitTestInfo hit = grid.HitTest(x, y);
            GridColumn column = hit.ColumnIndex >= 0 && hit.ColumnIndex < shown.Count ? shown[hit.ColumnIndex] : null;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell: return new GridHitInfo(hit.RowIndex, column);
                case DataGridViewHitTestType.RowHeader: return new GridHitInfo(hit.RowIndex, null);
                case DataGridViewHitTestType.ColumnHeader: return new GridHitInfo(InvalidRowHandle, column);
                default: return new GridHitInfo(InvalidRowHandle, null);
            }
        }

        bool OnUiThread(Action action)
        {
            GridControl grid = GridControl;
            if (!grid.InvokeRequired) return true;
            if (grid.IsHandleCreated) grid.BeginInvoke(action);
            return false;
        }

        internal void OnDataSourceChanged()
        {
            if (!IsShown || GridControl.Initializing || !OnUiThread(OnDataSourceChanged)) return;
            BuildColumns();
        }

        internal override void OnColumnChanged()
        {
            if (built) OnDataSourceChanged();
        }

        internal override void OnSortChanged(GridColumn column)
        {
            if (column.SortOrder != ColumnSortOrder.None) sortColumn = column;
            else if (sortColumn == column) sortColumn = null;
            if (built) RefreshData();
        }

        /// <summary>Puts the shown columns (by VisibleIndex) into the DataGridView, then the rows.</summary>
        void BuildColumns()
        {
            DataGridView grid = Canvas;
            object source = GridControl.DataSource;
            PropertyDescriptorCollection props = source == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(source);
            builtFor = ListBindingHelper.GetListItemType(source);
            built = true;
            grid.RowCount = 0;
            grid.Columns.Clear();
            grid.ReadOnly = !OptionsBehavior.Editable;
            shown.Clear();
            weights.Clear();
            foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                column.Property = column.UnboundType == UnboundColumnType.Bound && column.FieldName.Length > 0 ? props.Find(column.FieldName, false) : null;
                DataGridViewColumn c = CanvasColumn(column);
                grid.Columns.Add(c);
                if (c is DataGridViewLinkColumn) ((DataGridViewLinkColumn)c).TrackVisitedState = false;
                shown.Add(column);
                weights.Add(Math.Max(1, column.Width));
            }
            // An IndicatorWidth of zero or less gives a fixed 20 pixels here; DevExpress treats -1
            // as a width it calculates itself.
            grid.RowHeadersWidth = IndicatorWidth > 0 ? Math.Max(4, IndicatorWidth) : 20;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceEvenRow && !Appearance.EvenRow.BackColor.IsEmpty ? Appearance.EvenRow.BackColor : Color.Empty;
            grid.RowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceOddRow && !Appearance.OddRow.BackColor.IsEmpty ? Appearance.OddRow.BackColor : Color.Empty;
            GridControl.UpdateChrome();
            RefreshData();
            FitColumns();
        }

        /// <summary>
        /// Shares the grid's width among the columns by their weights (designed or best-fit widths), within each
        /// column's MinWidth and MaxWidth.
        /// </summary>
        internal void FitColumns()
        {
            DataGridView grid = Canvas;
            if (grid == null || grid.ColumnCount != shown.Count || shown.Count == 0) return;
            int room = ((GridControl.GridCanvas)grid).RowsWidth - (grid.RowHeadersVisible ? grid.RowHeadersWidth : 0);
            int[] widths = new int[shown.Count];
            List<int> free = Enumerable.Range(0, shown.Count).ToList();
            bool clamped = true;
            while (clamped && free.Count > 0)
            {
                clamped = false;
                double total = free.Sum(i => (double)weights[i]);
                foreach (int i in free.ToList())
                {
                    int share = (int)(weights[i] * room / total);
                    int min = Math.Max(20, shown[i].MinWidth), max = shown[i].MaxWidth > 0 ? shown[i].MaxWidth : int.MaxValue;
                    if (share < min || share > max)
                    {
                        widths[i] = share < min ? min : max;
                        room -= widths[i];
                        free.Remove(i);
                        clamped = true;
                    }
                }
            }
            foreach (int i in free) widths[i] = Math.Max(20, (int)(weights[i] * room / free.Sum(j => (double)weights[j])));
            for (int i = 0; i < widths.Length; i++) grid.Columns[i].Width = widths[i];
        }

        /// <summary>A check box for a check editor or a bool field, a picture, a link, else text.</summary>
        DataGridViewColumn CanvasColumn(GridColumn column)
        {
            PropertyDescriptor property = column.Property;
            Type type = property == null ? null : Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            RepositoryItem edit = column.ColumnEdit;
            DataGridViewColumn c;
            if (edit is RepositoryItemCheckEdit || (edit == null && type == typeof(bool)))
                c = new DataGridViewCheckBoxColumn();
            else if (edit is RepositoryItemPictureEdit || (edit == null && type != null && typeof(Image).IsAssignableFrom(type)))
            {
                c = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Normal };
                c.DefaultCellStyle.NullValue = null;
            }
            else if (edit is RepositoryItemHyperLinkEdit)
                c = new DataGridViewLinkColumn();
            else
                c = new DataGridViewTextBoxColumn();
            c.HeaderText = column.Caption;
            c.Name = column.Name;
            c.SortMode = DataGridViewColumnSortMode.Programmatic;
            c.ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly || property == null || property.IsReadOnly;
            if (c is DataGridViewCheckBoxColumn)
            {
                c.Tag = !c.ReadOnly; // the view flips check cells itself, on a click anywhere in the cell
                c.ReadOnly = true;
            }
            c.Width = Math.Max(20, column.Width);
            if (!string.IsNullOrEmpty(column.DisplayFormat.FormatString)) c.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
            c.DefaultCellStyle.Alignment = Alignment(column.AppearanceCell.TextOptions.HAlignment);
            c.HeaderCell.Style.Alignment = Alignment(column.AppearanceHeader.TextOptions.HAlignment);
            if (column.SortOrder != ColumnSortOrder.None) c.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            return c;
        }

        static DataGridViewContentAlignment Alignment(HorzAlignment a)
        {
            return a == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                : a == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        /// <summary>The value of a cell: the data item's FieldName property, or the unbound value the program gives.</summary>
        object CellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            if (row == null) return null;
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                // RowHandle here is the row's place in the view, not its index in the data list as
                // DevExpress's ListSourceRowIndex is: with three items sorted descending, handle 0
                // is list item 2. The event is raised only to read values; an edit never raises
                // it.
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, rowHandle);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            PropertyDescriptor property = PropertyOf(column, row);
            return property == null ? null : property.GetValue(row);
        }

        static PropertyDescriptor PropertyOf(GridColumn column, object row)
        {
            PropertyDescriptor p = column.Property;
            if (p != null && p.ComponentType.IsInstanceOfType(row)) return p;
            return column.FieldName.Length == 0 ? null : TypeDescriptor.GetProperties(row).Find(column.FieldName, false);
        }

        /// <summary>The text a cell shows (and exports).</summary>
        string CellText(int rowHandle, GridColumn column, DataGridViewColumn canvasColumn)
        {
            object value = CellValue(rowHandle, column);
            if (value == null || value is DBNull) return column.ColumnEdit == null || canvasColumn is DataGridViewImageColumn ? "" : column.ColumnEdit.NullText;
            if (value is Image) return "";
            IFormattable formattable = value as IFormattable;
            string format = canvasColumn.DefaultCellStyle.Format;
            return formattable != null && !string.IsNullOrEmpty(format) ? formattable.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        bool RowContains(int rowHandle, string text)
        {
            DataGridView grid = Canvas;
            for (int i = 0; i < shown.Count; i++)
                if (CellText(rowHandle, shown[i], grid.Columns[i]).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0) return true;
            return false;
        }

        /// <summary>The rows ordered by the column (stable); the program's CustomColumnSort may decide a comparison.</summary>
        int[] Sorted(int[] rows, GridColumn column)
        {
            Dictionary<int, object> keys = rows.ToDictionary(i => i, i => CellValue(i, column));
            bool descending = column.SortOrder == ColumnSortOrder.Descending;
            Comparison<int> compare = (a, b) =>
            {
                // Raised for every comparison of whichever column is sorted, whereas DevExpress
                // raises CustomColumnSort only for columns whose SortMode is Custom.
                CustomColumnSortEventArgs e = new CustomColumnSortEventArgs(column, a, b);
                CustomColumnSort?.Invoke(this, e);
                int result = e.Handled ? e.Result : CompareValues(keys[a], keys[b]);
                return descending ? -result : result;
            };
            return rows.OrderBy(i => i, Comparer<int>.Create(compare)).ToArray();
        }

        static int CompareValues(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        void ToggleSort(GridColumn column)
        {
            if (!OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            if (sortColumn != null && sortColumn != column) sortColumn.SetSortOrder(ColumnSortOrder.None);
            column.SetSortOrder(column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending);
            sortColumn = column;
            DataGridView grid = Canvas;
            for (int i = 0; i < shown.Count; i++)
                grid.Columns[i].HeaderCell.SortGlyphDirection = shown[i] != column ? SortOrder.None
                    : column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            RefreshData();
        }

        internal void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= order.Length || e.ColumnIndex >= shown.Count) return;
            try
            {
                e.Value = CellValue(e.RowIndex, shown[e.ColumnIndex]);
            }
            catch (Exception ex) when (!(ex is OutOfMemoryException))
            {
                e.Value = null; // a failing getter or handler shows an empty cell instead of breaking the painting
            }
        }

        /// <summary>An edited cell: CellValueChanging, the value written to the item, then CellValueChanged (unbound cells keep nothing).</summary>
        internal void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= order.Length || e.ColumnIndex >= shown.Count) return;
            GridColumn column = shown[e.ColumnIndex];
            object row = GetRow(e.RowIndex);
            if (row == null) return;
            if (column.UnboundType != UnboundColumnType.Bound) return;
            // Raised once, just before the write, with the value as pushed; DevExpress raises
            // CellValueChanging while the user changes the value in the editor.
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, e.Value));
            PropertyDescriptor property = PropertyOf(column, row);
            if (property == null || property.IsReadOnly) return;
            object value;
            if (!TryConvert(e.Value, property.PropertyType, out value)) return;
            property.SetValue(row, value);
            // The value given is the pushed one from before TryConvert, which can differ in type
            // from what was written, whereas DevExpress's e.Value is the cell's new value.
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, e.Value));
        }

        static bool TryConvert(object value, Type type, out object result)
        {
            result = null;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value as string == "" && target != typeof(string)))
            {
                result = target == type && type.IsValueType ? Activator.CreateInstance(type) : null;
                return true;
            }
            if (target.IsInstanceOfType(value))
            {
                result = value;
                return true;
            }
            try
            {
                TypeConverter converter = TypeDescriptor.GetConverter(target);
                result = value is string && converter.CanConvertFrom(typeof(string)) ? converter.ConvertFromString((string)value) : Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is NotSupportedException || ex is OverflowException || ex is ArgumentException)
            {
                return false;
            }
        }

        /// <summary>The program's RowCellStyle colours; an empty cell shows its editor's NullText.</summary>
        internal void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= order.Length || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count) return;
            GridColumn column = shown[e.ColumnIndex];
            if (RowCellStyle != null)
            {
                // Each call gets a new, empty AppearanceObject, so a handler reads no current
                // colours from it, unlike DevExpress, which passes the cell's appearance; only the
                // ForeColor, BackColor and Font the handler sets are applied.
                RowCellStyleEventArgs args = new RowCellStyleEventArgs(e.RowIndex, column, e.Value, new AppearanceObject());
                RowCellStyle(this, args);
                if (!args.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = args.Appearance.ForeColor;
                if (!args.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = args.Appearance.BackColor;
                if (args.Appearance.Font != null) e.CellStyle.Font = args.Appearance.Font;
            }
            if ((e.Value == null || e.Value is DBNull) && column.ColumnEdit != null && column.ColumnEdit.NullText.Length > 0 && !(Canvas.Columns[e.ColumnIndex] is DataGridViewImageColumn))
            {
                e.Value = column.ColumnEdit.NullText;
                e.FormattingApplied = true;
            }
        }

        /// <summary>The row indicator shows the DisplayText the program's CustomDrawRowIndicator gives.</summary>
        internal void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex != -1 || e.RowIndex < 0 || e.RowIndex >= order.Length || CustomDrawRowIndicator == null) return;
            RowIndicatorCustomDrawEventArgs args = new RowIndicatorCustomDrawEventArgs(e.RowIndex, new IndicatorObjectInfoArgs());
            CustomDrawRowIndicator(this, args);
            if (string.IsNullOrEmpty(args.Info.DisplayText)) return;
            Rectangle r = e.CellBounds;
            e.Graphics.FillRectangle(SystemBrushes.Control, r);
            e.Graphics.DrawLine(SystemPens.ControlDark, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            e.Graphics.DrawLine(SystemPens.ControlDark, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, Canvas.Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            e.Handled = true;
        }

        internal void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count) return;
            if (e.RowIndex == -1)
            {
                if (e.Button == MouseButtons.Left) ToggleSort(shown[e.ColumnIndex]);
                return;
            }
            if (e.RowIndex >= order.Length) return;
            GridColumn column = shown[e.ColumnIndex];
            if (e.Button == MouseButtons.Left) ToggleCheck(e.RowIndex, e.ColumnIndex);
            Point at = Canvas.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
            // Raised on each mouse click on a data cell, editable or not; DevExpress does not
            // raise RowCellClick when the click opens the cell's editor.
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(e.Button, e.Clicks, at.X + e.X, at.Y + e.Y, e.RowIndex, column, CellValue(e.RowIndex, column)));
        }

        /// <summary>A click anywhere in an editable check cell (or Space on it) flips the value.</summary>
        internal void ToggleCheck(int rowIndex, int columnIndex)
        {
            DataGridViewColumn c = Canvas.Columns[columnIndex];
            if (!(c is DataGridViewCheckBoxColumn) || !true.Equals(c.Tag) || Canvas.ReadOnly) return;
            object value = CellValue(rowIndex, shown[columnIndex]);
            OnCellValuePushed(new DataGridViewCellValueEventArgs(columnIndex, rowIndex) { Value = !(value is bool && (bool)value) });
            Canvas.InvalidateCell(columnIndex, rowIndex);
        }

        internal void OnMouseMove(MouseEventArgs e)
        {
            MouseMove?.Invoke(this, e);
        }

        /// <summary>Writes the shown rows and columns, with the captions, as a spreadsheet (Excel 2003 XML).</summary>
        public void ExportToXls(string filePath, XlsExportOptions options)
        {
            options = options ?? new XlsExportOptions();
            DataGridView grid = Canvas;
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            // DevExpress's ExportToXls writes a binary XLS workbook; this stub writes XML text
            // instead, so a reader expecting binary XLS content gets XML.
            using (XmlWriter w = XmlWriter.Create(filePath, settings))
            {
                const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("Workbook", ss);
                w.WriteAttributeString("xmlns", "ss", null, ss);
                w.WriteStartElement("Worksheet", ss);
                w.WriteAttributeString("Name", ss, "Sheet1");
                w.WriteStartElement("Table", ss);
                w.WriteStartElement("Row", ss);
                foreach (GridColumn column in shown) WriteCell(w, column.Caption, false, null);
                w.WriteEndElement();
                for (int row = 0; grid != null && row < order.Length; row++)
                {
                    w.WriteStartElement("Row", ss);
                    for (int i = 0; i < shown.Count; i++)
                    {
                        string text = CellText(row, shown[i], grid.Columns[i]);
                        object value = CellValue(row, shown[i]);
                        // Only these six numeric types become Number cells and every other value
                        // goes out as its display text, whereas DevExpress's value mode keeps the
                        // data types of other values too.
                        bool number = options.TextExportMode == TextExportMode.Value && value != null && (value is int || value is long || value is double || value is decimal || value is float || value is short);
                        string link = options.ExportHyperlinks && grid.Columns[i] is DataGridViewLinkColumn && Uri.IsWellFormedUriString(text, UriKind.Absolute) ? text : null;
                        WriteCell(w, number ? Convert.ToString(value, CultureInfo.InvariantCulture) : text, number, link);
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteStartElement("WorksheetOptions", "urn:schemas-microsoft-com:office:excel");
                if (!options.ShowGridLines) w.WriteElementString("DoNotDisplayGridlines", "urn:schemas-microsoft-com:office:excel", "");
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
        }

        static void WriteCell(XmlWriter w, string text, bool number, string link)
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            w.WriteStartElement("Cell", ss);
            if (link != null) w.WriteAttributeString("HRef", ss, link);
            w.WriteStartElement("Data", ss);
            w.WriteAttributeString("Type", ss, number ? "Number" : "String");
            w.WriteString(Regex.Replace(text ?? "", "[\\x00-\\x08\\x0B\\x0C\\x0E-\\x1F]", ""));
            w.WriteEndElement();
            w.WriteEndElement();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// Only a row handle and a column are kept; DevExpress's GridHitInfo also tells which part of
    /// the view was hit (InRow, InColumn, HitTest).
    /// </summary>
    public class GridHitInfo
    {
        public GridHitInfo(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
    }
}

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }

    public class XlsExportOptions
    {
        public bool ShowGridLines { get; set; } = true;
        public TextExportMode TextExportMode { get; set; }
        public bool ExportHyperlinks { get; set; } = true;
    }
}
