/*
 * Builds DevExpress grid controls from a column template. GenerateTemplate turns a list of field
 * names into a DataTable with one row per name, holding a caption, the field name and a visibility
 * flag. BuildGrid reads that table row by row and adds one GridColumn per row to a non-editable
 * GridView inside a fill-docked GridControl. Visible is written as a boolean and read back with
 * Boolean.Parse, so the two methods meet on the text True or False. Template row order becomes
 * column order.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace easyTrack
{
    class ClsGrid
    {
        /// <summary>
        /// Maps known field names to captions and visibility. A field name not listed here still
        /// gets a visible row with the name as its caption. Comparisons are exact and
        /// case-sensitive, so "Asset_Code" would not match "asset_code" and keeps its own name.
        /// </summary>
        public static DataTable GenerateTemplate(List<string> fields)
        {
            DataTable template = new DataTable();
            // The columns are created without a type, so each is a string column; assigning true
            // to Visible stores the text "True", which BuildGrid later parses.
            template.Columns.AddRange(new DataColumn[] { new DataColumn("Caption"), new DataColumn("FieldName"), new DataColumn("Visible") });
            DataRow dr = null;
            // Rows follow the input order one for one; a repeated name gives a repeated row, and a
            // null entry is not handled and raises an exception.
            foreach (string val in fields)
            {
                // Defaults: the caption is the field name and the column is shown; the branches
                // below only override these.
                dr = template.NewRow();
                dr["Caption"] = val;
                dr["FieldName"] = val;
                dr["Visible"] = true;
                // Both names map to one caption, so a list containing asset_code and stockbarcode
                // gives two columns both titled Asset Code.
                if (val.Equals("asset_code") || val.Equals("stockbarcode"))
                {
                    dr["Caption"] = "Asset Code";
                    dr["FieldName"] = val;
                    dr["Visible"] = true;
                }

                else if (val.Equals("asset_name"))
                {
                    dr["Caption"] = "Description";
                    dr["FieldName"] = val;
                    dr["Visible"] = true;
                }
                else if (val.Equals("category_name"))
                {
                    // The caption is read from DataCon.MajorDesc when the template is built, so
                    // the grid shows whatever that value holds at that moment.
                    dr["Caption"] = DataCon.MajorDesc;
                    dr["FieldName"] = val;
                    dr["Visible"] = true;
                }

                else if (val.Equals("SubCategory_Name"))
                {
                    // Read from DataCon.MinorDesc at build time, like the category caption above.
                    dr["Caption"] = DataCon.MinorDesc;
                    dr["FieldName"] = val;
                    dr["Visible"] = true;
                }
               
                else if (val.Equals("Branch_Name"))
                {
                    dr["Caption"] = "Branch";
                    dr["FieldName"] = val;
                    dr["Visible"] = true;
                }

                else if (val.Equals("division_name"))
                {
                    dr["Caption"] = "Division";
                    dr["FieldName"] = val;
                    dr["Visible"] = true;
                }

                else if (val.Equals("department_name"))
                {
                    dr["Caption"] = "Department";
                    dr["FieldName"] = val;
                    dr["Visible"] = true;
                }

                else if (val.Equals("building_name"))
                {
                    dr["Caption"] = "Building";
                    dr["FieldName"] = val;
                    dr["Visible"] = true;
                }

                else if (val.Equals("room_name"))
                {
                    dr["Caption"] = "Room";
                    dr["FieldName"] = val;
                    dr["Visible"] = true;
                }

                else if (val.Equals("custodian_name"))
                {
                    dr["Caption"] = "Custodian";
                    dr["FieldName"] = val;
                    dr["Visible"] = true;
                }

                else if (val.Equals("Branch_Code"))
                {
                    // This and the id fields below stay in the template as hidden columns rather
                    // than being dropped; for example, room_id gives the row (Room Id, room_id,
                    // False).
                    dr["Caption"] = "Branch Code";
                    dr["FieldName"] = val;
                    dr["Visible"] = false;
                }

                else if (val.Equals("division_id"))
                {
                    dr["Caption"] = "Division Id";
                    dr["FieldName"] = val;
                    dr["Visible"] = false;
                }

                else if (val.Equals("dept_id") || val.Equals("department_id"))
                {
                    dr["Caption"] = "Dept.Id";
                    dr["FieldName"] = val;
                    dr["Visible"] = false;
                }

                else if (val.Equals("building_id"))
                {
                    dr["Caption"] = "Build Id";
                    dr["FieldName"] = val;
                    dr["Visible"] = false;
                }

                else if (val.Equals("room_id"))
                {
                    dr["Caption"] = "Room Id";
                    dr["FieldName"] = val;
                    dr["Visible"] = false;
                }

                else if (val.Equals("custodian_id"))
                {
                    dr["Caption"] = "Custodian Id";
                    dr["FieldName"] = val;
                    dr["Visible"] = false;
                }

                else if (val.Equals("txn_ref"))
                {
                    dr["Caption"] = "Ref No";
                    dr["FieldName"] = val;
                    dr["Visible"] = true;
                }

                else if (val.Equals("txn_date"))
                {
                    dr["Caption"] = "Trans. Date";
                    dr["FieldName"] = val;
                    dr["Visible"] = true;
                }

                else if (val.Equals("user_id"))
                {
                    dr["Caption"] = "User";
                    dr["FieldName"] = val;
                    dr["Visible"] = true;
                }

                else if (val.Equals("ID"))
                {
                    // ID keeps its own name as caption; the only change from the default row is
                    // that it is hidden.
                    dr["Caption"] = val;
                    dr["FieldName"] = val;
                    dr["Visible"] = false;
                }

                // Added whether or not a branch matched, so the output has one row per input name:
                // ["asset_code", "room_id", "Cost"] gives Asset Code shown, Room Id hidden and
                // Cost shown.
                template.Rows.Add(dr);
            }
            return template;
        }

        /// <summary>
        /// If any step throws, the method shows an error box and returns null. That happens, for
        /// instance, when a Visible value is neither True nor False or the template lacks the
        /// Caption, FieldName or Visible column. Callers get either a built grid or null.
        /// </summary>
        public static GridControl BuildGrid(DataTable template,bool multi,bool autoWidth)
        {
            try
            {
                // Dock.Fill lets the parent's layout size the control, so the fixed 950 by 147
                // size holds only until it sits in a container.
                GridControl gridControl1 = new GridControl() { Dock = DockStyle.Fill, Location = new System.Drawing.Point(0, 0), Name = "gridControl1", Size = new System.Drawing.Size(950, 147), TabIndex = 16 };

                GridView gridView1 = new GridView() { Name = "gridView1" };

                // Cell editing is off, and the auto-filter row is shown while the filter editor is
                // not. Column moving is disabled, so users see the columns in template order.
                gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
                gridView1.OptionsBehavior.Editable = false;
                gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
                gridView1.OptionsCustomization.AllowColumnMoving = false;
                gridView1.OptionsFilter.AllowFilterEditor = false;
                gridView1.OptionsView.ShowAutoFilterRow = true;
                gridView1.OptionsView.ShowGroupPanel = false;
                // When true, columns are squeezed to the view's width; when false, they keep their
                // own widths and the view can scroll sideways.
                gridView1.OptionsView.ColumnAutoWidth = autoWidth;
                gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;

                gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                gridView1});

                // The view is registered in ViewCollection, made the main view and linked back to
                // the control, so the columns added below show in this grid.
                gridControl1.MainView = gridView1;
                gridView1.GridControl = gridControl1;


                for (int i = 0; i < template.Rows.Count; i++)
                {
                    DataRow data = template.Rows[i];
                    string caption = data["Caption"].ToString();
                    string fieldName = data["FieldName"].ToString();
                    // Boolean.Parse accepts True or False in any letter case; GenerateTemplate
                    // stores exactly True and False.
                    bool visible = Boolean.Parse(data["Visible"].ToString());
                    // With multi set, every column moves one place right and position 0 is left
                    // free: rows 0 and 1 get VisibleIndex 1 and 2. Indexes come from the row
                    // position, so a hidden row leaves a gap; visible, hidden, visible gives 0,
                    // none, 2.
                    int visibleIndex = multi ? i + 1 : i;

                    // Hidden columns get no VisibleIndex but are still added with their field
                    // name; each Name is unique by row position, e.g. gridColumn0.
                    GridColumn column = visible ? new GridColumn() { Caption = caption, FieldName = fieldName, Name = "gridColumn" + i, Visible = visible, VisibleIndex = visibleIndex } : new GridColumn() { Caption = caption, FieldName = fieldName, Name = "gridColumn" + i, Visible = visible };
                    gridView1.Columns.Add(column);
                }
                return gridControl1;
            }
            catch (Exception ex)
            {
                // Only the exception's message is shown; the partly built control is discarded and
                // null goes back to the caller.
                XtraMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

    }
}
