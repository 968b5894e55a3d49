/*
 * Lets a user tick assets in a grid and record them as checked out or checked in. The grid is
 * built in code at load. LoadGrid refills it from ClsAsset each time the radio choice changes.
 * Pressing Process saves one ClsAsset record per ticked row, each with a new padded ID from
 * GetMaxID, and then reloads the grid if no save returned a message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;

namespace easyTrack
{
    public partial class frmAsetsChkInOut : DevExpress.XtraEditors.XtraForm, IAction
    {
        readonly ClsAsset clsasset = new ClsAsset();
        DataCon dc = new DataCon();
        static volatile List<KeyValuePair<string, int>> ColList = new List<KeyValuePair<string, int>>();

        /// <summary>
        /// Shared by every instance of the form: it is 1 while a copy is shown and reset to 0 on
        /// closing. LoadForm reads it so that a second copy is not opened.
        /// </summary>
        private static int i;

        #region "Events"
        public frmAsetsChkInOut(string tag)
        {
            InitializeComponent();
            Tag = tag;
        }
        /// <summary>
        /// BuildGrid has to run first, because LoadGrid uses gridControl1 and selection, and only
        /// BuildGrid creates them.
        /// </summary>
        private void frmAsetsChkInOut_Load(object sender, EventArgs e)
        {
            BuildGrid();
            LoadGrid();
            radioCheckInOut.SelectedIndex = 0;
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
            
        }
        private void frmAsetsChkInOut_Activated(object sender, EventArgs e)
        {
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
        }
        private void frmAsetsChkInOut_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataCon.DisableMainButtons();
            // Clearing the shared counter lets the next LoadForm call show a new copy.
            i = 0;
        }
        #endregion

        #region "Interface methods and properities"




        public void LoadForm()
        {
             
                if (i == 0)
                {
                    i = 1;
                    MdiParent = DataCon.MainForm;
                    Show();
                }
                else
                    DataCon.ActiveForm = (XtraForm)Application.OpenForms[Name];
            
        }
        public void NewData()
        {
            ResetForm();
        }
        public void LoadGrid()
        {
            // Clearing the ticks before rebinding means no selection carries over between the
            // check-out and check-in lists.
            selection.ClearSelection();
            DataTable dt = new DataTable();
            // EditValue starts as the string "0" set in the designer and later holds the item
            // value 0 or 1, so it is compared through ToString(). Check In (1) passes 1, and
            // anything else passes 0.
            if (radioCheckInOut.EditValue.ToString() == "1")
            {
                dt = clsasset.GetCheckinOutData(DataCon.CustomerId, DataCon.CompanyId, 1, 3);
            }
            else
            {
                dt = clsasset.GetCheckinOutData(DataCon.CustomerId, DataCon.CompanyId, 0, 3);
            }
            gridControl1.DataSource = dt;
        }
        public void ResetForm()
        {
            LoadGrid();
        }
        public void SaveData()
        {
        }
        public void DeleteData()
        {
        }
        public void SelectData()
        {
        }
        public void CloneData()
        {
        }
        public void EditData()
        {
        }

        private void btn_new_Click(object sender, EventArgs e)
        {
            btn_save.Text = "Save";
            textRemarks.Text = "";
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            int c_in_out = 0;
            string max = string.Empty;
            string messages = string.Empty;
            // Formatting and parsing back drops the time of day, so the transaction date is today
            // at midnight.
            DateTime txndt = Convert.ToDateTime(DateTime.Now.ToString("dd/MMM/yyyy"));
            // The stored flag is the inverse of the radio value: Check Out (radio 0) saves 1, and
            // Check In (radio 1) saves 0.
            if (radioCheckInOut.EditValue.ToString() == "0")
            {
                c_in_out = 1;
            }
            if (selection.SelectedCount > 0)
            {
                for (int i = 0; i < selection.SelectedCount;i++)
                {
                    // A new ID is fetched for every row, after the previous row has been saved,
                    // not once for the whole batch.
                    max = GetMaxID();
                    // Both values are read by column name from the row's DataRowView, so both
                    // columns must be in the grid's data, and custodian_id must convert to an int.
                    object asscode = (selection.GetSelectedRow(i) as DataRowView)["asset_code"];
                    object cid = (selection.GetSelectedRow(i) as DataRowView)["custodian_id"];
                   
                    // The messages of all rows' saves are kept, so a failure on any row is shown.
                    messages += clsasset.SaveCheckInOutStatus(max, asscode.ToString(), txndt, c_in_out, textRemarks.Text, DataCon.CustomerId, DataCon.UserId, 2, Convert.ToInt32(cid));
                }
               
                // An empty message means every row saved. In that case the grid reloads, which
                // also clears the ticks.
                if (messages != "")
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(messages, "Check InOut");
                }
                else
                {
                    LoadGrid();
                    textRemarks.Text = string.Empty;
                    DevExpress.XtraEditors.XtraMessageBox.Show("Check Out/In Processed", "Check InOut");
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Select one row", "Check InOut");
            }
                
        }

        /// <summary>
        /// Returns the value from GetMaxCheckinOutid padded to 10 characters with leading zeros, so
        /// 42 becomes "0000000042"; a longer value is kept whole. A null result or any exception
        /// gives an empty string.
        /// </summary>
        public string GetMaxID()
        {
            string max = string.Empty;

            try
            {

                object objMaxID = null;
                objMaxID = clsasset.GetMaxCheckinOutid(DataCon.CustomerId, 1);
                if (objMaxID != null)
                {
                    max = objMaxID.ToString();
                    max = max.PadLeft(10, '0');
                    return max;
                }
            }
            catch (Exception)
            {
                max = "";
            }
            return max;
        }


        #endregion

        private void radioCheckInOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        /// <summary>
        /// The grid is built from a template of column names and placed in the lower panel. The
        /// CheckMarkSelection attached to its main view supplies the ticks that LoadGrid clears and
        /// btn_save_Click reads.
        /// </summary>
        private void BuildGrid()
        {
            DataTable template = ClsGrid.GenerateTemplate(new List<string>
            {
                "asset_code", "asset_name", "category_name", "SubCategory_Name", "Branch_Name",
                "division_name", "department_name", "building_name", "room_name", "custodian_name",
                "Branch_Code", "division_id", "dept_id", "building_id", "room_id", "custodian_id"
            });
            gridControl1 = ClsGrid.BuildGrid(template, true, true);
            gridControl1.TabIndex = 0;
            GridView gv = (GridView)gridControl1.MainView;
            selection = new CheckMarkSelection(gv);
            splitContainerControl1.Panel2.Controls.Add(gridControl1);
            gv.DoubleClick += new EventHandler(gv_DoubleClick);
        }

        private void gv_DoubleClick(object sender, EventArgs e)
        {
            GridView gv = (GridView)sender;
            // Acts only when a row has focus, so a double-click on empty grid space does nothing.
            if (gv.GetFocusedRow() != null)
                SelectData();
        }
    }
}
