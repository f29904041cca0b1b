// Stand-in for DevExpress.XtraGrid.Columns (the DevExpress suite is not served here): a grid view's columns, written
// from the program's callers. A column shows the property named by FieldName (nothing when it is empty), or the
// values the view's CustomUnboundColumnData gives when it is unbound.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class GridColumn : Component
    {
        string caption = "", fieldName = "";
        int visibleIndex = -1, width = 75;
        RepositoryItem columnEdit;
        UnboundColumnType unboundType;
        ColumnSortOrder sortOrder;

        public GridColumn() { }

        /// <summary>The view the column belongs to.</summary>
        public ColumnView View { get; internal set; }

        /// <summary>The data property found for FieldName when the columns were last shown.</summary>
        internal PropertyDescriptor Property { get; set; }

        void Changed() { View?.OnColumnChanged(); }

        public string Name { get; set; } = "";
        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public string FieldNameSortGroup { get; set; } = "";

        /// <summary>Position among the shown columns; -1 when hidden.</summary>
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value < 0 ? -1 : value; Changed(); } }

        /// <summary>Showing a hidden column puts it last.</summary>
        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                int last = -1;
                if (value && View != null)
                    foreach (GridColumn c in View.Columns) if (c.visibleIndex > last) last = c.visibleIndex;
                VisibleIndex = value ? last + 1 : -1;
            }
        }

        public int Width { get { return width; } set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public UnboundColumnType UnboundType { get { return unboundType; } set { unboundType = value; Changed(); } }

        /// <summary>Sorting a column by code sorts the view's rows by it (the last column so set wins).</summary>
        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; View?.OnSortChanged(this); }
        }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        /// <summary>Set directly (no change is reported), for sorting from a column header.</summary>
        internal void SetSortOrder(ColumnSortOrder order) { sortOrder = order; }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> columns = new List<GridColumn>();
        readonly ColumnView view;

        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn Add(GridColumn column)
        {
            column.View = view;
            columns.Add(column);
            view.OnColumnChanged();
            return column;
        }

        public void AddRange(GridColumn[] added)
        {
            foreach (GridColumn c in added) c.View = view;
            columns.AddRange(added);
            view.OnColumnChanged();
        }

        public void Clear()
        {
            foreach (GridColumn c in columns) c.View = null;
            columns.Clear();
            view.OnColumnChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator() { return columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return columns.GetEnumerator(); }
    }
}
