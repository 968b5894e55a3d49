/*
 * Maintains the list of divisions for the current customer: a read-only grid shows the records,
 * and a small group of editors above it lets the user create, edit, clone or delete one. The
 * shared DataCon.DivFlag holds the form's mode (0 idle, 1 new, 2 selected, 3 edit, 4 clone, 5
 * deleted). Almost every method reads or sets it, then calls EnableMainButtons to switch the main
 * window's toolbar items and the editors to match. A typical path is SelectData filling the fields
 * from the focused row, an action method changing the mode, SaveData or DeleteData calling into
 * ClsDivision, and ResetForm moving the mode back and reloading the grid. Closing while in mode 1,
 * 3 or 4 asks whether to save first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraReports;
using DevExpress.XtraEditors;

namespace easyTrack
{
    public partial class frmDiv : DevExpress.XtraEditors.XtraForm, IAction, IExport
    {

        /// <summary>
        /// Id of the row loaded by SelectData, kept as text and parsed with int.Parse when saved or
        /// deleted. Null means nothing is selected, and Edit, Clone and Delete refuse to run.
        /// </summary>
        string divid = null;
        ClsDivision obj = new ClsDivision();
        /// <summary>
        /// Outcome of the last save: false while an insert or edit is pending, true once SaveData
        /// succeeds, and null after ResetForm clears the form. After a Yes answer, FormClosing lets
        /// the window close only when this is true.
        /// </summary>
        private bool? bSave;
        /// <summary>
        /// Static, so it is shared by all instances. It becomes 1 once LoadForm has shown a form
        /// and is reset to 0 on close, so the next LoadForm shows a form again instead of
        /// reactivating one.
        /// </summary>
        private static int i = 0; 

        public frmDiv(string tag)
        {
            InitializeComponent();
            // Replaces the designer's Tag. EnableMainButtons passes this value to
            // clsMenu.GetMenuByRole as the menu key for the role permissions.
            Tag = tag; 
        }

        #region Form Events
        private void XtraForm1_Load(object sender, EventArgs e)
        {
            LoadGrid();
            // Starts in idle mode, so the toolbar offers New, Open, Edit, Clone and Delete and the
            // editors are disabled.
            DataCon.DivFlag = 0;
            EnableMainButtons();
            Text = DataCon.DivName + " Master";
        }

        private void frmDiv_Activated(object sender, EventArgs e)
        {
            EnableMainButtons();
        }

        private void frmDiv_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the modes that may hold unsaved input prompt. Idle, selected and deleted close
            // without asking.
            if ((DataCon.DivFlag == 1) || (DataCon.DivFlag == 3)|| (DataCon.DivFlag==4))
            {
                DialogResult iRes = XtraMessageBox.Show("Do you want to save changes?", DataCon.DivName,MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (iRes == DialogResult.Yes)
                {
                    SaveData();
                    // This covers both false and null, so a save rejected by validation, a
                    // duplicate or a database error keeps the form open with the user's input.
                    if (bSave != true)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        DataCon.DisableMainButtons();
                        i = 0;
                    }
                }
                else if (iRes == DialogResult.No)
                {
                    DataCon.DisableMainButtons();
                    i = 0;
                }
                else
                    e.Cancel = true;
            }
            else
            {
                DataCon.DisableMainButtons();
                i = 0;
            }
        }
        #endregion

        #region General Methods
        public void LoadForm()
        {
            // The first call attaches the form to the MDI main window and shows it. Later calls
            // only point DataCon.ActiveForm at the already open instance, found by its Name.
            if (i == 0)
            {
                i = 1;
                MdiParent = DataCon.MainForm;
                Show();
            }
            else
                DataCon.ActiveForm = (XtraForm)Application.OpenForms[Name];
            EnableMainButtons();
        }

        public void LoadGrid()
        {
            // Rebinding the DataSource refreshes the grid after every save, delete or reset.
            gridControl1.DataSource = obj.GetDivision(DataCon.CustomerId);
        }

        public void NewData()
        {
            DataCon.DivFlag  = 1;   // For New Data
            EnableMainButtons();
            ClearAllFields();
            // Marks a save as pending, so closing the form asks first and a failed save blocks the
            // close.
            bSave = false;
            textName.Focus();
        }

        public void SelectData()
        {
            // A null id means no row is focused, for example when the grid is empty. Otherwise the
            // focused row's values are copied into the editors and divid, and the mode becomes
            // selected. A null Remarks value becomes an empty string.
            if (gridView1.GetFocusedRowCellValue("division_id") == null)
            {
                XtraMessageBox.Show("Select a " + DataCon.DivName + " to open", DataCon.DivName);
            }
            else
            {
                divid = gridView1.GetFocusedRowCellValue("division_id").ToString();
                textName.Text = gridView1.GetFocusedRowCellValue("division_name").ToString();
                textRem.Text = gridView1.GetFocusedRowCellValue("Remarks") == null ? "" : gridView1.GetFocusedRowCellValue("Remarks").ToString();
                DataCon.DivFlag = 2;    // For Select Data
            }
        }

        public void EditData()
        {
            // Editing keeps the values SelectData put in the editors and only unlocks them.
            // SaveData then sends the changed values to UpdateDivision.
            if (divid == null)
                XtraMessageBox.Show("Select a " + DataCon.DivName, DataCon.DivName);
            else
            {
                DataCon.DivFlag = 3;   // For Edit
                EnableMainButtons();
                bSave = false;
                textName.Focus();
            }
        }

        public void CloneData()
        {
            if (divid == null)
                XtraMessageBox.Show("Select a " + DataCon.DivName, DataCon.DivName);
            else
            {
                // Clone keeps the selected values in the editors. SaveData treats mode 4 like mode
                // 1, so the result is a new row with a fresh id, and the duplicate-name check
                // applies.
                DataCon.DivFlag = 4;   // For Clone
                EnableMainButtons();
                bSave = false;             
            }
        }

        public void DeleteData()
        {
            if (divid == null)
                XtraMessageBox.Show("Select a " + DataCon.DivName, DataCon.DivName);
            else
            {
                // Deletion is refused while GetAssetWithDivision returns any row for this id,
                // before the user is asked to confirm.
                using (DataTable dt = obj.GetAssetWithDivision(Convert.ToInt32(divid)))
                {
                    if (dt.Rows.Count > 0)
                    {
                        XtraMessageBox.Show(DataCon.DivName + " can't be deleted due to reference", DataCon.DivName);
                        return;
                    }
                }

                DialogResult iRes = XtraMessageBox.Show("Are you sure want to delete " + DataCon.DivName + " : " + textName.Text + "?",
                    DataCon.DivName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (iRes == DialogResult.No)
                    return;

                // An empty string from ClsDivision means success, and any other text is shown to
                // the user as the error. SaveData follows the same convention.
                string sRes = obj.DeleteDivision(int.Parse(divid), DataCon.CustomerId);
                string strRes = string.Format(DataCon.DivName + " : {0} Deleted Successfully", textName.Text);

                if (sRes.Equals(""))
                {
                    obj.LogEvent(System.DateTime.Now, DataCon.UserId, strRes, DataCon.CustomerId);
                    // Mode 5 makes ResetForm clear the editors, forget divid and return to idle.
                    DataCon.DivFlag = 5;
                    LoadGrid();
                    ResetForm();
                }
                else
                    XtraMessageBox.Show(sRes,DataCon.DivName);
            }
        }

        public void SaveData()
        {
            string sRes = string.Empty;
            string strRes = string.Empty;
            // The name is trimmed before the test, so a name made only of spaces is rejected and
            // focus returns to the name box. Nothing else changes, so bSave stays false.
            if (string.Compare(this.textName.Text.Trim(), "", false) == 0)     // Check Empty Part
            {
                XtraMessageBox.Show("Name is mandatory", DataCon.DivName);                
                textName.Focus();
            }
            else
            {
                // Check if any duplicate exist
                if (DataCon.DivFlag == 1 || DataCon.DivFlag == 4)
                {
                    // The duplicate check runs only for inserts (new and clone). An edit is not
                    // checked here, whether or not it changes the name.
                    if (obj.CheckDivisionDuplicate(textName.Text.Trim()))
                    {
                        XtraMessageBox.Show("Duplicate " + DataCon.DivName + " exists", DataCon.DivName);
                        return;
                    }
                }

                if (DataCon.DivFlag == 1 || DataCon.DivFlag == 4) // Insert Mode
                {
                    // Get Auto Id
                    using (SqlDataReader oReader = obj.GetAutoDivisionId(DataCon.CustomerId))
                    {
                        // The first column of the first row from GetAutoDivisionId becomes the new
                        // id and overwrites divid. In clone mode this replaces the id of the
                        // source row.
                        oReader.Read();
                        divid = oReader[0].ToString();
                    }

                    sRes = obj.InsertDivision(int.Parse(divid), textName.Text, DataCon.UserId, DateTime.Now, DataCon.CustomerId, textRem.Text);
                    strRes = string.Format("New " + DataCon.DivName + " :{0} Created Successfully", textName.Text);
                }
                else
                {
                    sRes = obj.UpdateDivision(int.Parse(divid), textName.Text, DataCon.UserId, DateTime.Now, DataCon.CustomerId, textRem.Text);
                    strRes = string.Format(DataCon.DivName + " :{0} Updated Successfully", textName.Text);
                }

                // On failure the mode stays as it was, so the editors remain open for another try.
                if (sRes.Equals(""))
                {
                    obj.LogEvent(System.DateTime.Now, DataCon.UserId, strRes,DataCon.CustomerId);
                    // Mode 3 makes ResetForm reload the grid and return to select mode. divid
                    // stays on the saved row, which after an insert is the new id.
                    DataCon.DivFlag = 3;
                    bSave = true;
                    ResetForm();
                }
                else
                    XtraMessageBox.Show(sRes, DataCon.DivName);
            }
        }

        public void ResetForm()
        {
            try
            {
                // Modes 1, 2 and 5 return to idle with empty editors and no selection. Mode 3
                // reloads the grid but keeps the fields and divid, so the row stays loaded in
                // select mode. Mode 4 reloads the fields from the focused row through SelectData.
                // Mode 0 matches no case and only refreshes the buttons.
                switch (DataCon.DivFlag)
                {
                    case 1: // New Mode
                    case 2: // Select Mode
                    case 5: // Delete Mode
                        DataCon.DivFlag = 0;
                        ClearAllFields();
                        divid = null;
                        bSave = null;
                        LoadGrid();
                        break;
                    case 3: // For Edit Mode
                        LoadGrid();
                        DataCon.DivFlag = 2;
                        break;
                    case 4: // For Clone Mode
                        DataCon.DivFlag = 2;
                        SelectData();
                        break;
                }
                EnableMainButtons();
            }
            catch (Exception ex)
            {
                // Any exception from the reload or the field work is shown in a message box
                // instead of reaching the caller.
                XtraMessageBox.Show(ex.Message, DataCon.DivName);
            }
        }
        #endregion

        #region IExport Members

        public void Export()
        {
            using ( ExportDialog dlg = new ExportDialog())
            {
                // Nothing is written unless the dialog returns OK. The grid view then writes
                // itself in the format and to the path the dialog chose.
                if(dlg.ShowDialog()==DialogResult.OK)
                {
                    gridView1.Export(dlg.ExportFormat, dlg.ExportPath);
                    XtraMessageBox.Show("Exported successfully");
                }
            }
        }

        #endregion

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (gridView1.GetFocusedRow() != null)
            {
                // Double-clicks are ignored while new, edit or clone input is pending, so
                // SelectData cannot overwrite it.
                if (DataCon.DivFlag==1 || DataCon.DivFlag==3 || DataCon.DivFlag==4)
                    return;

                SelectData();
            }
        }

        private void textRem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Space, Enter, Tab and Backspace always pass. Any other character is blocked unless
            // it is an ASCII digit (48-57), an upper-case letter (65-90) or a lower-case letter
            // (97-122). For example, '-' (45) falls below 48 and '_' (95) lies in the 91-96 gap,
            // so both are dropped, while 'a' (97) passes.
            if (e.KeyChar == 32 || e.KeyChar == 13 || e.KeyChar == 9 || e.KeyChar == 8)
                e.Handled = false;
            else
            {
                int key = e.KeyChar;
                if ((key > 57 && key < 65))
                    e.Handled = true;
                if ((key > 90 && key < 97))
                    e.Handled = true;
                if (key < 48)
                    e.Handled = true;
                if (key > 122)
                    e.Handled = true;
            }
        }

        #region Enable/Disable Methods
        public void EnableMainButtons()
        {

            // Export stays available in every mode.
            DataCon.MainForm.iExport.Enabled = true;

            // Modes 0 and 2, and any unknown value, offer the record actions and lock the editors.
            // Modes 1, 3 and 4 offer only Save and Cancel and unlock the editors.
            switch (DataCon.DivFlag)
            {
                case 0: // Default Mode
                case 2: // Select Mode
                default:
                    DataCon.MainForm.iNew.Enabled = true;
                    DataCon.MainForm.iOpen.Enabled = true;
                    DataCon.MainForm.iEdit.Enabled = true;
                    DataCon.MainForm.iClone.Enabled = true;
                    DataCon.MainForm.iDelete.Enabled = true;
                    DataCon.MainForm.iSave.Enabled = false;
                    DataCon.MainForm.iCan.Enabled = false;
                    DataCon.MainForm.iApprove.Enabled = false;
                    DataCon.MainForm.iReject.Enabled = false;
                    DataCon.MainForm.iForward.Enabled = false;
                    DataCon.MainForm.iSent.Enabled = false;
                    DataCon.MainForm.iPurge.Enabled = false;
                    DataCon.MainForm.iRestore.Enabled = false;
                    EnableAllFields(false);
                    break;
                case 1: // New Mode
                case 3: // Edit Mode
                case 4: // Clone Mode
                    DataCon.MainForm.iNew.Enabled = false;
                    DataCon.MainForm.iOpen.Enabled = false;
                    DataCon.MainForm.iEdit.Enabled = false;
                    DataCon.MainForm.iClone.Enabled = false;
                    DataCon.MainForm.iDelete.Enabled = false;
                    DataCon.MainForm.iSave.Enabled = true;
                    DataCon.MainForm.iCan.Enabled = true;
                    DataCon.MainForm.iApprove.Enabled = false;
                    DataCon.MainForm.iReject.Enabled = false;
                    DataCon.MainForm.iForward.Enabled = false;
                    DataCon.MainForm.iSent.Enabled = false;
                    DataCon.MainForm.iPurge.Enabled = false;
                    DataCon.MainForm.iRestore.Enabled = false;
                    EnableAllFields(true);
                    break;
            }

            // Role permissions can only turn items off. For example, with AllowMaint 0 and
            // AllowDelete 1 in mode 0, New, Clone and Edit end up disabled while Open and Delete
            // stay enabled. An empty result, a missing column or a non-numeric value throws, and
            // the catch then disables New, Clone, Edit and Delete.
            try
            {
                DataTable oTable = clsMenu.GetMenuByRole(DataCon.Role + "", Tag + "");
                DataRow oRow = oTable.Rows[0];
                int allowMaint = int.Parse(oRow["AllowMaint"].ToString());
                int allowDelete = int.Parse(oRow["AllowDelete"].ToString());
                if (allowMaint == 0)
                {
                    DataCon.MainForm.iNew.Enabled = false;
                    DataCon.MainForm.iClone.Enabled = false;
                    DataCon.MainForm.iEdit.Enabled = false; 
                }
                if (allowDelete == 0)
                {
                    DataCon.MainForm.iDelete.Enabled = false;           
                }
            }
            catch (Exception)
            {
                DataCon.MainForm.iNew.Enabled = false;
                DataCon.MainForm.iClone.Enabled = false;
                DataCon.MainForm.iEdit.Enabled = false;
                DataCon.MainForm.iDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Only GroupControls placed directly in the top panel are scanned. GetType is compared
        /// exactly, so only LabelControl children are skipped, and the plain Label captions are
        /// toggled along with the editors.
        /// </summary>
        public void EnableAllFields(bool flag)
        {
            DevExpress.XtraEditors.GroupControl gb;
            foreach (Control c in splitContainerControl1.Panel1.Controls)
            {
                if (c.GetType() == typeof(DevExpress.XtraEditors.GroupControl))
                {
                    gb = (DevExpress.XtraEditors.GroupControl)c;
                    foreach (Control tc in gb.Controls)
                    {
                        if (tc.GetType() == typeof(DevExpress.XtraEditors.LabelControl))
                        { }
                        else
                            tc.Enabled = flag;
                    }
                }
            }
        }

        /// <summary>
        /// Exact type checks match no subclasses, so each editor type is tested on its own.
        /// TextEdit and MemoEdit get empty text, LookUpEdit gets a null value and CheckEdit is
        /// unchecked. Any other child is left alone.
        /// </summary>
        public void ClearAllFields()
        {
            DevExpress.XtraEditors.GroupControl gb;
            DevExpress.XtraEditors.LookUpEdit lk;
            DevExpress.XtraEditors.CheckEdit ce;

            foreach (Control c in splitContainerControl1.Panel1.Controls)
            {
                if (c.GetType() == typeof(DevExpress.XtraEditors.GroupControl))
                {
                    gb = (DevExpress.XtraEditors.GroupControl)c;
                    foreach (Control tc in gb.Controls)
                    {
                        if ((tc.GetType() == typeof(DevExpress.XtraEditors.TextEdit)) ||
                            (tc.GetType() == typeof(DevExpress.XtraEditors.MemoEdit)))
                            tc.Text = "";
                        if (tc.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
                        {
                            lk = (tc) as DevExpress.XtraEditors.LookUpEdit;
                            lk.EditValue = null;
                        }
                        if (tc.GetType() == typeof(DevExpress.XtraEditors.CheckEdit))
                        {
                            ce = (tc) as DevExpress.XtraEditors.CheckEdit;
                            ce.Checked = false;
                        }
 
                    }
                }
            }
        }
        #endregion

    }
}
