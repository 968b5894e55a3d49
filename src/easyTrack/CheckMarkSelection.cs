using System.Collections.Generic;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace easyTrack
{
    /// <summary>
    /// Check-box selection on a GridView: an unbound Boolean column at visible index 0 whose ticks
    /// are kept here, in the order the rows were ticked.
    /// </summary>
    public class CheckMarkSelection
    {
        GridView view;
        GridColumn column;
        List<DataRowView> selected = new List<DataRowView>();

        public CheckMarkSelection(GridView view)
        {
            this.view = view;
            column = new GridColumn() { Caption = "Mark", FieldName = "CheckMarkSelection", Name = "CheckMarkSelection", UnboundType = DevExpress.Data.UnboundColumnType.Boolean, Width = 40, Visible = true, VisibleIndex = 0 };
            column.OptionsColumn.ShowInCustomizationForm = false;
            view.Columns.Add(column);
            view.CustomUnboundColumnData += new CustomColumnDataEventHandler(view_CustomUnboundColumnData);
        }

        public int SelectedCount
        {
            get { return selected.Count; }
        }

        /// <summary>
        /// The index-th ticked row as a DataRowView.
        /// </summary>
        public object GetSelectedRow(int index)
        {
            return selected[index];
        }

        public void ClearSelection()
        {
            selected.Clear();
            view.Invalidate();
        }

        private void view_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Views re-created by a rebind get a new selection, so an old one ignores other columns.
            if (e.Column != column) return;
            DataRowView row = e.Row as DataRowView;
            int at = selected.FindIndex(r => r.Row == row.Row);
            if (e.IsGetData)
                e.Value = at >= 0;
            else if ((bool)e.Value && at < 0)
                selected.Add(row);
            else if (!(bool)e.Value && at >= 0)
                selected.RemoveAt(at);
        }
    }
}
