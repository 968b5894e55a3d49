// Stand-in for the DevExpress grid (DevExpress.XtraGrid, .Columns, .Views.Base, .Views.Grid) that
// easyTrack calls. Written from the callers in src/: a GridControl hosts a DataGridView in virtual
// mode over a DataView of the bound DataTable (sorting, auto-filter row via RowFilter), the
// GridView holds the columns by FieldName, the focused row, layout XML and export.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Nothing in this stub reads LevelTree, RelationName or Nodes, so no detail levels are shown.
    /// In DevExpress, level nodes tie detail views to master-detail relations of the data source.
    /// </summary>
    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    public class GridControl : Control, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView();
        internal readonly Panel FilterPanel = new Panel { Dock = DockStyle.Top, Height = 22, Visible = false };
        object dataSource;
        BaseView mainView;

        public GridControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            Grid.Dock = DockStyle.Fill;
            Controls.Add(Grid);
            Controls.Add(FilterPanel);
            Size = new Size(400, 200);
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public BaseView DefaultView { get { return mainView; } }
        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; (value as GridView)?.Attach(this); (value as GridView)?.SetSource(dataSource); }
        }
        /// <summary>
        /// Only a DataTable or a DataView gives rows in this stub, and any other source leaves the
        /// grid empty, while DevExpress binds any IList or IListSource. A DataView is also replaced
        /// by a new view over its table, so the passed view's own RowFilter and Sort are not shown.
        /// </summary>
        public object DataSource { get { return dataSource; } set { dataSource = value; (mainView as GridView)?.SetSource(value); } }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub. In DevExpress they bracket initialization
        /// so that changes made in between are applied together at EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Grid.Focus(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class GridColumn : Component
    {
        string caption, fieldName = "";
        internal int width = 75;
        int visibleIndex = -1;
        internal GridView View;

        public string Name { get; set; }
        public string Caption { get { return string.IsNullOrEmpty(caption) ? fieldName : caption; } set { caption = value; View?.ColumnChanged(this); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; View?.LayoutChanged(); } }
        public int Width { get { return width; } set { width = value; View?.ColumnChanged(this); } }
        public UnboundColumnType UnboundType { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject(null);

        /// <summary>Position among the visible columns, -1 when hidden; setting it moves the column there.</summary>
        public int VisibleIndex
        {
            get { return View != null ? View.VisibleColumns.IndexOf(this) : visibleIndex; }
            set { visibleIndex = value; View?.Place(this, value); }
        }
        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; }
        }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> list = new List<GridColumn>();
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        public int Count { get { return list.Count; } }
        public GridColumn this[int index] { get { return list[index]; } }
        /// <summary>The column with this FieldName (exact first, then ignoring case), or null.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                return list.LastOrDefault(c => c.FieldName == fieldName)
                    ?? list.LastOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
            }
        }

        public void Add(GridColumn column)
        {
            int index = column.VisibleIndex;
            list.Add(column);
            column.View = view;
            view.Place(column, index);
        }

        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }
        public GridColumn AddVisible(string fieldName)
        {
            GridColumn c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(c);
            c.Visible = true;
            return c;
        }
        public void Clear()
        {
            foreach (GridColumn c in list) c.View = null;
            list.Clear();
            view.VisibleColumns.Clear();
            view.LayoutChanged();
        }
        public IEnumerator<GridColumn> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Always }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    /// <summary>Asks for (IsGetData) or hands over (IsSetData) the value of an unbound column's cell.</summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGet)
        {
            Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; Value = value; IsGetData = isGet;
        }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public bool IsGetData { get; }
        public bool IsSetData { get { return !IsGetData; } }
        public object Value { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { CellFocus, RowFocus }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public class OptionsBehavior
    {
        internal Action Changed;
        bool editable = true, readOnly;
        /// <summary>
        /// AllowAddRows and AllowDeleteRows are stored but never read here. Attach always turns off
        /// adding and deleting rows in the grid, whatever these are set to.
        /// </summary>
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool Editable { get { return editable; } set { editable = value; Changed(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed(); } }
    }

    public class OptionsView
    {
        internal Action Changed;
        bool autoWidth = true, rowAutoHeight, filterRow, headers = true, indicator = true;
        public bool ColumnAutoWidth { get { return autoWidth; } set { autoWidth = value; Changed(); } }
        public bool RowAutoHeight { get { return rowAutoHeight; } set { rowAutoHeight = value; Changed(); } }
        public bool ShowAutoFilterRow { get { return filterRow; } set { filterRow = value; Changed(); } }
        public bool ShowColumnHeaders { get { return headers; } set { headers = value; Changed(); } }
        public bool ShowIndicator { get { return indicator; } set { indicator = value; Changed(); } }
        public bool ShowDetailButtons { get; set; }
        /// <summary>
        /// ShowGroupPanel and ShowHorizontalLines are stored but never read, so this stub never
        /// shows a group panel. DevExpress shows one by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
    }

    public class OptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; }
    }

    public class OptionsCustomization
    {
        internal Action Changed;
        bool moving = true;
        public bool AllowColumnMoving { get { return moving; } set { moving = value; Changed(); } }
    }

    public class OptionsFilter { public bool AllowFilterEditor { get; set; } }

    public class GridView : BaseView
    {
        internal readonly List<GridColumn> VisibleColumns = new List<GridColumn>();
        readonly Dictionary<GridColumn, TextBox> filters = new Dictionary<GridColumn, TextBox>();
        GridControl control;
        DataTable table;
        DataView rows;
        int focused = -1, updates;
        bool dirty, syncing, filterFocus;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior.Changed = OptionsView.Changed = OptionsCustomization.Changed = LayoutChanged;
        }

        public GridColumnCollection Columns { get; }
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsSelection OptionsSelection { get; } = new OptionsSelection();
        public OptionsCustomization OptionsCustomization { get; } = new OptionsCustomization();
        public OptionsFilter OptionsFilter { get; } = new OptionsFilter();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }

        public event EventHandler DoubleClick;
        public event RowClickEventHandler RowClick;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        // ---- columns and layout ----

        internal void Place(GridColumn c, int index)
        {
            VisibleColumns.Remove(c);
            if (index >= 0) VisibleColumns.Insert(Math.Min(index, VisibleColumns.Count), c);
            LayoutChanged();
        }

        public void BeginUpdate() { updates++; }
        public void EndUpdate() { if (--updates <= 0) { updates = 0; if (dirty) LayoutChanged(); } }

        /// <summary>Rebuilds the grid's columns and filter boxes from Visible.</summary>
        internal void LayoutChanged()
        {
            dirty = true;
            if (control == null || updates > 0) return;
            dirty = false;
            DataGridView g = control.Grid;
            syncing = true;
            g.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            g.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            // The grid's columns follow VisibleColumns; existing ones are kept so their rows stay.
            for (int i = g.Columns.Count - 1; i >= 0; i--)
                if (!VisibleColumns.Contains((GridColumn)g.Columns[i].Tag) || g.Columns[i] is DataGridViewCheckBoxColumn != IsCheck((GridColumn)g.Columns[i].Tag)) g.Columns.RemoveAt(i);
            for (int i = 0; i < VisibleColumns.Count; i++)
            {
                GridColumn c = VisibleColumns[i];
                DataGridViewColumn dc = g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == c);
                if (dc != null && dc.Index != i) { g.Columns.Remove(dc); dc = null; }
                if (dc == null)
                {
                    dc = IsCheck(c) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    dc.Tag = c;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    g.Columns.Insert(i, dc);
                }
                dc.HeaderText = c.Caption;
                if (!OptionsView.ColumnAutoWidth) dc.Width = Math.Max(c.Width, 5);
                dc.FillWeight = Math.Max(c.Width, 5);
                dc.ReadOnly = g.ReadOnly || IsUnbound(c) || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                dc.DefaultCellStyle.WrapMode = c.ColumnEdit is RepositoryItemMemoEdit ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
            }
            g.PerformLayout();
            control.FilterPanel.Visible = OptionsView.ShowAutoFilterRow;
            control.FilterPanel.Controls.Clear();
            foreach (GridColumn c in filters.Keys.Where(k => !VisibleColumns.Contains(k)).ToList()) { filters[c].Dispose(); filters.Remove(c); }
            foreach (GridColumn c in VisibleColumns)
            {
                if (!filters.TryGetValue(c, out TextBox box))
                {
                    filters[c] = box = new TextBox();
                    box.TextChanged += (s, e) => ApplyFilter();
                    box.Enter += (s, e) => { focused = -1; filterFocus = true; control.Grid.ClearSelection(); };
                }
                box.Enabled = !IsUnbound(c);
                control.FilterPanel.Controls.Add(box);
            }
            syncing = false;
            ApplyFilter();
            RefreshRows();
            PlaceFilters();
        }

        bool IsCheck(GridColumn c) { return IsUnbound(c) && c.UnboundType == UnboundColumnType.Boolean; }

        internal void ColumnChanged(GridColumn c)
        {
            DataGridViewColumn dc = control?.Grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == c);
            if (dc == null || updates > 0) { if (VisibleColumns.Contains(c)) LayoutChanged(); return; }
            syncing = true;
            dc.HeaderText = c.Caption;
            if (!OptionsView.ColumnAutoWidth) dc.Width = Math.Max(c.Width, 5);
            dc.FillWeight = Math.Max(c.Width, 5);
            control.Grid.PerformLayout();
            syncing = false;
            PlaceFilters();
        }

        void PlaceFilters()
        {
            if (control == null || !control.FilterPanel.Visible || syncing) return;
            DataGridView g = control.Grid;
            for (int i = 0; i < g.Columns.Count; i++)
            {
                if (!filters.TryGetValue((GridColumn)g.Columns[i].Tag, out TextBox box)) continue;
                Rectangle r = g.GetColumnDisplayRectangle(i, false);
                box.Visible = r.Width > 0;
                box.SetBounds(g.Left + r.X, 0, r.Width, control.FilterPanel.Height);
            }
        }

        internal void Attach(GridControl c)
        {
            if (control == c) return;
            control = c;
            GridControl = c;
            DataGridView g = c.Grid;
            g.VirtualMode = true;
            g.AllowUserToAddRows = g.AllowUserToDeleteRows = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.MultiSelect = false;
            g.BackgroundColor = SystemColors.Window;
            g.CellValueNeeded += (s, e) => e.Value = Display(e.RowIndex, (GridColumn)g.Columns[e.ColumnIndex].Tag);
            g.CellValuePushed += (s, e) => Push(e.RowIndex, (GridColumn)g.Columns[e.ColumnIndex].Tag, e.Value);
            g.CurrentCellChanged += (s, e) => { if (!syncing && g.CurrentCell != null) { focused = g.CurrentCell.RowIndex; filterFocus = false; } };
            g.CellMouseDown += (s, e) => { if (e.RowIndex >= 0) SetFocused(e.RowIndex); };
            g.CellMouseClick += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                if (e.ColumnIndex >= 0 && e.Button == MouseButtons.Left) Toggle(e.RowIndex, (GridColumn)g.Columns[e.ColumnIndex].Tag);
                RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex));
            };
            g.CellMouseDoubleClick += (s, e) => { if (e.RowIndex >= 0) DoubleClick?.Invoke(this, EventArgs.Empty); };
            g.KeyDown += (s, e) => { if (e.KeyCode == Keys.Space && g.CurrentCell != null) { Toggle(g.CurrentCell.RowIndex, (GridColumn)g.CurrentCell.OwningColumn.Tag); e.Handled = true; } };
            // A header click sorts by that one column only, flipping between ascending and
            // descending. Unbound columns are not sorted. DevExpress also lets Shift+click add
            // further sort columns, which this stub does not.
            g.ColumnHeaderMouseClick += (s, e) => Sort(e.ColumnIndex);
            g.ColumnWidthChanged += (s, e) => { if (!syncing && !OptionsView.ColumnAutoWidth) ((GridColumn)e.Column.Tag).width = e.Column.Width; PlaceFilters(); };
            g.ColumnDisplayIndexChanged += (s, e) => { if (!syncing) ReorderFromGrid(); };
            g.Scroll += (s, e) => PlaceFilters();
            g.Layout += (s, e) => PlaceFilters();
            LayoutChanged();
        }

        void ReorderFromGrid()
        {
            List<GridColumn> order = control.Grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => (GridColumn)c.Tag).ToList();
            VisibleColumns.Clear();
            VisibleColumns.AddRange(order);
            PlaceFilters();
        }

        // ---- data ----

        internal void SetSource(object source)
        {
            DataTable t = source as DataTable ?? (source as DataView)?.Table;
            if (t != table)
            {
                if (rows != null) rows.ListChanged -= OnListChanged;
                table = t;
                rows = t == null ? null : new DataView(t);
                if (rows != null) rows.ListChanged += OnListChanged;
            }
            if (rows != null) ApplyFilter();
            focused = RowCount > 0 ? 0 : -1;
            filterFocus = false;
            LayoutChanged();
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && control != null && e.NewIndex < control.Grid.RowCount) control.Grid.InvalidateRow(e.NewIndex);
            else if (e.ListChangedType != ListChangedType.ItemChanged) RefreshRows();
        }

        void RefreshRows()
        {
            if (focused >= RowCount || (focused < 0 && !filterFocus)) focused = RowCount > 0 ? Math.Min(Math.Max(focused, 0), RowCount - 1) : -1;
            if (control == null) return;
            DataGridView g = control.Grid;
            syncing = true;
            g.RowCount = g.Columns.Count == 0 ? 0 : RowCount;
            if (focused >= 0 && g.Columns.Count > 0)
                try { g.CurrentCell = g[0, focused]; } catch (Exception) { }
            else g.ClearSelection();
            syncing = false;
            g.Invalidate();
        }

        void SetFocused(int index)
        {
            focused = index;
            filterFocus = false;
            if (control == null || control.Grid.Columns.Count == 0 || index < 0) return;
            syncing = true;
            try { control.Grid.CurrentCell = control.Grid[0, index]; } catch (Exception) { }
            syncing = false;
        }

        void ApplyFilter()
        {
            if (rows == null) return;
            DataRow keep = GetFocusedRow() is DataRowView v ? v.Row : null;
            List<string> parts = new List<string>();
            foreach (var f in filters)
            {
                string text = f.Value.Text;
                if (text == "" || !VisibleColumns.Contains(f.Key) || !table.Columns.Contains(f.Key.FieldName) || IsUnbound(f.Key)) continue;
                string like = string.Concat(text.Select(ch => ch == '*' || ch == '%' || ch == '[' || ch == ']' ? "[" + ch + "]" : ch == '\'' ? "''" : ch.ToString()));
                parts.Add("Convert([" + table.Columns[f.Key.FieldName].ColumnName.Replace("]", "\\]") + "], 'System.String') LIKE '%" + like + "%'");
            }
            string filter = string.Join(" AND ", parts);
            if (rows.RowFilter != filter) rows.RowFilter = filter;
            if (focused >= 0) Refocus(keep);
        }

        void Refocus(DataRow row)
        {
            int i = 0;
            while (row != null && i < RowCount && rows[i].Row != row) i++;
            SetFocused(row != null && i < RowCount ? i : RowCount > 0 ? 0 : -1);
        }

        void Sort(int gridColumn)
        {
            DataGridViewColumn dc = control.Grid.Columns[gridColumn];
            GridColumn c = (GridColumn)dc.Tag;
            if (rows == null || IsUnbound(c) || !table.Columns.Contains(c.FieldName)) return;
            DataRow keep = GetFocusedRow() is DataRowView v ? v.Row : null;
            bool asc = dc.HeaderCell.SortGlyphDirection != SortOrder.Ascending;
            foreach (DataGridViewColumn o in control.Grid.Columns) o.HeaderCell.SortGlyphDirection = SortOrder.None;
            rows.Sort = "[" + table.Columns[c.FieldName].ColumnName + "]" + (asc ? " ASC" : " DESC");
            dc.HeaderCell.SortGlyphDirection = asc ? SortOrder.Ascending : SortOrder.Descending;
            if (focused >= 0) Refocus(keep);
        }

        bool IsUnbound(GridColumn c)
        {
            return c.UnboundType != UnboundColumnType.Bound && (table == null || !table.Columns.Contains(c.FieldName));
        }

        object Value(int row, GridColumn c)
        {
            if (row < 0 || row >= RowCount || c == null) return null;
            DataRowView r = rows[row];
            if (IsUnbound(c))
            {
                var e = new CustomColumnDataEventArgs(c, table?.Rows.IndexOf(r.Row) ?? -1, r, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return table.Columns.Contains(c.FieldName) ? r[c.FieldName] : null;
        }

        object Display(int row, GridColumn c)
        {
            object v = Value(row, c);
            if (IsCheck(c)) return v is bool b && b;
            if (v is DateTime d) return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "d" : "g", CultureInfo.CurrentCulture);
            return v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        void Push(int row, GridColumn c, object value)
        {
            if (row < 0 || row >= RowCount || IsUnbound(c) || !table.Columns.Contains(c.FieldName)) return;
            try { rows[row][c.FieldName] = value == null || (value is string s && s == "") ? DBNull.Value : value; } catch (Exception) { }
        }

        /// <summary>A click on an unbound Boolean cell flips it through CustomUnboundColumnData.</summary>
        void Toggle(int row, GridColumn c)
        {
            if (!IsCheck(c) || !c.OptionsColumn.AllowEdit || row < 0 || row >= RowCount) return;
            DataRowView r = rows[row];
            CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(c, table.Rows.IndexOf(r.Row), r, !(Value(row, c) is bool b && b), false));
            control?.Grid.InvalidateRow(row);
        }

        // ---- rows and focus ----

        public int RowCount { get { return rows?.Count ?? 0; } }
        public object GetRow(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount ? rows[rowHandle] : null; }
        public object GetFocusedRow() { return GetRow(focused); }

        /// <summary>The focused row's value of the field (hidden columns too), DBNull for NULL, null without a focused row.</summary>
        public object GetFocusedRowCellValue(string fieldName)
        {
            if (GetRow(focused) == null) return null;
            GridColumn c = Columns[fieldName];
            if (c != null && IsUnbound(c)) return Value(focused, c);
            return table.Columns.Contains(fieldName) ? rows[focused][fieldName] : null;
        }

        public void Invalidate() { control?.Grid.Invalidate(); }

        public void BestFitColumns()
        {
            if (control == null || OptionsView.ColumnAutoWidth) return;
            DataGridView g = control.Grid;
            g.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            foreach (DataGridViewColumn dc in g.Columns) ((GridColumn)dc.Tag).Width = dc.Width;
        }

        // ---- layout persistence: our own XML of the columns by FieldName ----

        public void SaveLayoutToStream(Stream stream)
        {
            // Only the FieldName, VisibleIndex and Width of each column are written, in an XML
            // shape of this stub's own. A DevExpress layout also keeps sorting, filters and view
            // options, and a layout saved by DevExpress is not applied by RestoreLayoutFromStream
            // here.
            XElement root = new XElement("GridViewLayout", Columns.Select(c => new XElement("Column",
                new XAttribute("FieldName", c.FieldName), new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width))));
            byte[] bytes = new UTF8Encoding(false).GetBytes(root.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Applies a layout written by SaveLayoutToStream; anything else is ignored.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            XElement root;
            try { root = XElement.Load(stream); } catch (Exception) { return; }
            if (root.Name != "GridViewLayout") return;
            var entries = new List<Tuple<GridColumn, int>>();
            foreach (XElement e in root.Elements("Column"))
            {
                GridColumn c = Columns[(string)e.Attribute("FieldName") ?? ""];
                if (c == null || !int.TryParse((string)e.Attribute("VisibleIndex"), out int index) || !int.TryParse((string)e.Attribute("Width"), out int width)) continue;
                entries.Add(Tuple.Create(c, index));
                c.Width = width;
            }
            BeginUpdate();
            foreach (var t in entries) if (t.Item2 < 0) t.Item1.Visible = false;
            foreach (var t in entries.Where(t => t.Item2 >= 0).OrderBy(t => t.Item2)) t.Item1.VisibleIndex = t.Item2;
            EndUpdate();
        }

        // ---- export ----

        /// <summary>Writes the current (filtered, sorted) rows of the visible columns, headed by the captions.</summary>
        public void Export(ExportTarget format, string path)
        {
            // Export writes plain files of its own. Xls and Xlsx go through NPOI, Html becomes a
            // bare table, Csv is comma-separated, and every other target becomes tab-separated
            // text. DevExpress instead renders the grid in the chosen format.
            List<GridColumn> cols = VisibleColumns.ToList();
            List<object[]> data = Enumerable.Range(0, RowCount).Select(r => cols.Select(c => Value(r, c)).ToArray()).ToList();
            string[] heads = cols.Select(c => c.Caption).ToArray();
            switch (format)
            {
                case ExportTarget.Xlsx:
                case ExportTarget.Xls:
                    Spreadsheet.Write(path, format == ExportTarget.Xlsx, heads, data);
                    break;
                case ExportTarget.Html:
                    StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\">\n<tr>");
                    foreach (string h in heads) html.Append("<th>").Append(WebUtility.HtmlEncode(h)).Append("</th>");
                    html.Append("</tr>\n");
                    foreach (object[] row in data)
                    {
                        html.Append("<tr>");
                        foreach (object v in row) html.Append("<td>").Append(WebUtility.HtmlEncode(Text(v))).Append("</td>");
                        html.Append("</tr>\n");
                    }
                    File.WriteAllText(path, html.Append("</table></body></html>\n").ToString(), new UTF8Encoding(false));
                    break;
                default:
                    string sep = format == ExportTarget.Csv ? "," : "\t";
                    Func<string, string> cell = s => format == ExportTarget.Csv && (s.Contains(",") || s.Contains("\"") || s.Contains("\n")) ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
                    IEnumerable<string> lines = new[] { string.Join(sep, heads.Select(cell)) }.Concat(data.Select(r => string.Join(sep, r.Select(v => cell(Text(v))))));
                    File.WriteAllLines(path, lines, new UTF8Encoding(true));
                    break;
            }
        }

        static string Text(object v)
        {
            if (v is DateTime d) return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "d" : "g", CultureInfo.CurrentCulture);
            return v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>Writes .xlsx/.xls through NPOI.</summary>
    static class Spreadsheet
    {
        internal static void Write(string path, bool xlsx, string[] heads, List<object[]> data)
        {
            NPOI.SS.UserModel.IWorkbook book = xlsx ? (NPOI.SS.UserModel.IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook() : new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Sheet1");
            NPOI.SS.UserModel.ICellStyle dates = book.CreateCellStyle();
            dates.DataFormat = book.CreateDataFormat().GetFormat("dd-mmm-yyyy");
            NPOI.SS.UserModel.IRow head = sheet.CreateRow(0);
            for (int i = 0; i < heads.Length; i++) head.CreateCell(i).SetCellValue(heads[i]);
            for (int r = 0; r < data.Count; r++)
            {
                NPOI.SS.UserModel.IRow row = sheet.CreateRow(r + 1);
                for (int i = 0; i < heads.Length; i++)
                {
                    object v = data[r][i];
                    NPOI.SS.UserModel.ICell cell = row.CreateCell(i);
                    if (v == null || v is DBNull) continue;
                    if (v is DateTime d) { cell.SetCellValue(d); cell.CellStyle = dates; }
                    else if (v is bool b) cell.SetCellValue(b);
                    else if (v is string s) cell.SetCellValue(s);
                    else if (v is IConvertible && !(v is char)) cell.SetCellValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                    else cell.SetCellValue(Convert.ToString(v, CultureInfo.CurrentCulture));
                }
            }
            using (FileStream fs = File.Create(path)) book.Write(fs);
        }
    }
}
