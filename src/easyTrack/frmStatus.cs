/*
 * Runs an MDI child screen for maintaining the current customer's status records, with a
 * name-and-remarks editor above a read-only grid of existing statuses. The main form's shared
 * toolbar drives it through the public action methods. Each step records its mode in the global
 * DataCon.StatFlag (0 idle, 1 new, 2 open, 3 edit or just saved, 4 clone, 5 deleted), and
 * EnableMainButtons turns that flag into toolbar and field states. Choosing a grid row fills the
 * fields and statusid, which editing, deleting and saving depend on. SaveData and DeleteData
 * finish through ResetForm, which moves the flag on and reloads the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;

namespace easyTrack
{
    public partial class frmStatus : DevExpress.XtraEditors.XtraForm, IAction
    {
        /// <summary>
        /// Id of the record shown in the editor, kept as text. It stays null while no record is
        /// open, which is how EditData and DeleteData detect that nothing is selected.
        /// </summary>
        string statusid = null;
        ClsStatus obj = new ClsStatus();
        /// <summary>
        /// Three states: null means no edit is in progress, false means an entry was started but
        /// not yet saved, and true means the last SaveData call succeeded. FormClosing reads it
        /// after calling SaveData.
        /// </summary>
        bool? bSave;
        
        /// <summary>
        /// The tag passed in replaces the designer's tag. EnableMainButtons later uses it to look
        /// up this screen's role permissions.
        /// </summary>
        public frmStatus(string tag)
        {
            InitializeComponent();
            this.Tag = tag;
        }
        
        private void XtraForm1_Load(object sender, EventArgs e)
        {
            LoadGrid();
            // The screen opens idle, with no record selected and the fields disabled.
            DataCon.StatFlag = 0; //nothing
            EnableMainButtons();
        }
        
        private void frmStatus_Activated(object sender, EventArgs e)
        {
            // The toolbar is shared by all child forms, so this form's button states are applied
            // again each time it becomes active.
            EnableMainButtons();
        }

        private void frmStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Modes 1, 3 and 4 mean the fields may hold unsaved input, so the user is asked before
            // the form closes.
            if ((DataCon.StatFlag == 1) || (DataCon.StatFlag == 3) || (DataCon.StatFlag == 4))
            {
                DialogResult dlgRes = XtraMessageBox.Show("Do you want to save changes?", "Status Master",
                                         MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                         MessageBoxDefaultButton.Button1);

                if (dlgRes == System.Windows.Forms.DialogResult.Yes)
                {
                    SaveData();
                    // SaveData shows its own message and leaves bSave unset on a missing name, a
                    // duplicate or a database error. Closing is then cancelled so the input is
                    // kept.
                    if (!bSave.HasValue || !bSave.Value)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        DataCon.DisableMainButtons();
                        // Clearing the shared counter lets the next LoadForm call show a form
                        // again instead of looking up this closed one.
                        i = 0;
                    }
                }
                else if (dlgRes == System.Windows.Forms.DialogResult.No)
                {
                    DataCon.DisableMainButtons();
                    i = 0;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                DataCon.DisableMainButtons();
                i = 0;
            }
        }

        //subroutines

        public void LoadGrid()
        {
            // Only the current customer's statuses are bound. The grid columns match the fields
            // status_id, Status_name and Remarks.
            gridControl1.DataSource = obj.GetStatus(DataCon.CustomerId);
        }

        /// <summary>
        /// Static, so it is shared by every instance. 0 means no status form has been shown yet,
        /// and 1 means one is already open.
        /// </summary>
        private static int i = 0;
        
        public void LoadForm()
        {
            // On the first call the form is attached to the main MDI window and shown. Later calls
            // find the open form by its Name and make it the active form.
            if (i == 0)
            {
                i = 1;
                this.MdiParent = DataCon.MainForm;
                this.Show();
            }
            else
                DataCon.ActiveForm = (XtraForm)Application.OpenForms[Name];
            EnableMainButtons();
        }
        
        public void NewData()
        {
            DataCon.StatFlag = 1;//new
            EnableMainButtons();
            ClearAllFields();
            bSave = false;
            textName.Focus();
        }
        
        public void SelectData()
        {
            // GetFocusedRowCellValue gives null when no row is focused, for example when the grid
            // is empty.
            if (gridView1.GetFocusedRowCellValue("status_id") == null)
            {
                XtraMessageBox.Show("Select a Status to open", "Status Master");
                return;
            }
            else
            {
                statusid = gridView1.GetFocusedRowCellValue("status_id").ToString();
                textName.Text = gridView1.GetFocusedRowCellValue("Status_name").ToString();
                // Remarks may be empty in the data, so null becomes an empty string. The name is
                // read without such a check.
                textRem.Text = gridView1.GetFocusedRowCellValue("Remarks") == null ? "" : gridView1.GetFocusedRowCellValue("Remarks").ToString();
                // Mode 2 marks a record as open for viewing. This method does not refresh the
                // toolbar itself.
                DataCon.StatFlag = 2;
            }
            
        }
        
        public void EditData()
        {
            // statusid is set only after a row is opened or saved, and ResetForm clears it again.
            if (statusid == null)
            {
                XtraMessageBox.Show("Select a Status", "Status Master");
                return;
            }
            else
            {
                DataCon.StatFlag = 3;
                EnableMainButtons();
                bSave = false;
                textName.Focus();
            }
        }
        
        public void CloneData()
        {

        }
        
        public void DeleteData()
        {
            if (statusid == null)
            {
                XtraMessageBox.Show("Select a Status", "Status Master");
                return;
            }
            else
            {
                int refe = 0;
                // The first cell of the first row is read as the number of assets that use this
                // status. Any count above zero blocks the delete before the user is even asked.
                using (DataTable getdataset = obj.GetAssetWithStatus(Convert.ToInt32(statusid), DataCon.CustomerId))
                {
                    refe = int.Parse(getdataset.Rows[0][0].ToString());
                    if (refe > 0)
                    {
                        XtraMessageBox.Show("Status can't be deleted due to reference", "Status Master");
                        return;

                    }
                }

                DialogResult dresult = XtraMessageBox.Show("Are you sure want to delete Status : " +
                    textName.Text + "?", "Status Master", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

                if (dresult == System.Windows.Forms.DialogResult.No)
                    return;

                String result = obj.DeleteStatus(int.Parse(statusid), DataCon.CustomerId);
                String Event = String.Format("Status : {0} Deleted Successfully", textName.Text);

                // The data class signals success with an empty string. Any other text is an error
                // message and is shown as it is.
                if (result.Equals(""))
                {
                    obj.LogEvent(System.DateTime.Now, DataCon.UserId, Event, DataCon.CustomerId);
                    DataCon.StatFlag = 5; //delete
                    LoadGrid();
                    // Flag 5 sends ResetForm into its clearing branch, so the deleted record's
                    // fields and statusid are discarded.
                    ResetForm();
                }
                else
                    XtraMessageBox.Show(result, "Status Master");
            }
        }
        
        public void SaveData()
        {
            String output = string.Empty;
            String Event = string.Empty;


            // A name made only of spaces counts as empty. The name box's mask already limits input
            // to letters, digits, '&' and spaces.
            if (string.Compare(textName.Text.Trim(), "", false) == 0)
            {
                XtraMessageBox.Show("Name is mandatory", "Status Master");
                textName.Focus();
            }
            else
            {
                // Modes 1 (new) and 4 (clone) both insert a new row. Every other mode updates the
                // record in statusid.
                if ((DataCon.StatFlag == 1) || (DataCon.StatFlag == 4))//new
                {
                    // A new id is read from the first column of the reader's first row before the
                    // duplicate check runs.
                    using (SqlDataReader dr = obj.GetAutoStatusId())
                    {
                        dr.Read();
                        statusid = dr[0].ToString();
                    }

                    // The trimmed name is used only for the checks; the untrimmed text is what
                    // gets stored.
                    if (obj.CheckStatusDuplicate(textName.Text.Trim()))
                    {
                        XtraMessageBox.Show("Duplicate status exists", "Status Master");
                        return;
                    }

                    output = obj.InsertStatus(int.Parse(statusid), textName.Text,
                        DataCon.UserId, DateTime.Now, DataCon.CustomerId,textRem.Text);

                    Event = String.Format("Status :{0} Created Successfully", textName.Text);
                }
                else //edit
                {
                    // Updating runs no duplicate check and no reference check, so a name can be
                    // changed to one already in use.
                    output = obj.UpdateStatus(int.Parse(statusid), textName.Text, DataCon.UserId,
                        DateTime.Now, DataCon.CustomerId,textRem.Text);
                    Event = String.Format("Status :{0} Updated Successfully", textName.Text);
                }

                if (output.Equals(""))
                {
                    obj.LogEvent(System.DateTime.Now, DataCon.UserId, Event, DataCon.CustomerId);
                    // Setting 3 here sends ResetForm into its Save branch, which reloads the grid
                    // and moves the flag to 2, so the saved record stays open with statusid kept.
                    DataCon.StatFlag = 3;//save
                    bSave = true;
                    ResetForm();
                }
                else
                    XtraMessageBox.Show(output, "Status Master");
            }
        }
        
        public void ResetForm()
        {
            try
            {
                // Flag values with no case here, such as 0, leave the form as it is, and only the
                // toolbar is refreshed.
                switch (DataCon.StatFlag)
                {
                    // These states discard the entry: fields are cleared, statusid and bSave go
                    // back to null and the grid reloads.
                    case 1: //new
                    case 2: //Open
                    case 5: //delete
                        DataCon.StatFlag = 0;
                        ClearAllFields();
                        statusid = null;
                        bSave = null;
                        LoadGrid();
                        break;

                    case 3://Save
                        LoadGrid();
                        DataCon.StatFlag = 2;
                        break;

                    // Clone goes back to open mode and reloads the fields from the focused grid
                    // row through SelectData.
                    case 4://clone
                        DataCon.StatFlag = 2;
                        SelectData();
                        break;

                }
                EnableMainButtons();
            }
            catch (Exception exp)
            {
                // Errors from reloading or reselecting are shown in a message box rather than
                // passed to the caller.
                XtraMessageBox.Show(exp.Message, "Status Master");
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (gridView1.GetFocusedRow() != null)
            {
                // Double-clicks are ignored while an entry is in progress, so they cannot
                // overwrite unsaved input with a grid row.
                if ((DataCon.StatFlag == 1) || (DataCon.StatFlag == 3) || (DataCon.StatFlag == 4))
                    return;

                SelectData();
            }
        }

        private void textRem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Space, Enter (13), Tab (9) and Backspace (8) are always let through.
            if (e.KeyChar == ' ' || e.KeyChar == 13 || e.KeyChar == 9 || e.KeyChar == 8)
                e.Handled = false;
            else
            {
                int ki = e.KeyChar;
                // Other keys are blocked unless they are ASCII digits (48–57), uppercase letters
                // (65–90) or lowercase letters (97–122). For example, '-' (45) is below 48 and is
                // blocked, while 'a' (97) passes.
                if (ki > 57 && ki < 65)
                    e.Handled = true;
                else if (ki > 90 && ki < 97)
                    e.Handled = true;

                else if (ki < 48)
                    e.Handled = true;
                else if (ki > 122)
                    e.Handled = true;
            }
        }

        public void EnableMainButtons()
        {
            // Buttons are first set for the mode. The role check below can only switch buttons
            // off, never on.
            switch (DataCon.StatFlag)
            {
                case 0://nothing
                    {
                        DataCon.MainForm.iNew.Enabled = true;
                        DataCon.MainForm.iOpen.Enabled = true;
                        DataCon.MainForm.iEdit.Enabled = true;
                        DataCon.MainForm.iClone.Enabled = false;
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
                    }
                case 1://new
                case 3://Edit
                case 4: //Clone
                    {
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
                case 2://Open
                // Open mode and any unknown flag value get the same buttons as the idle state.
                default:
                    {
                        DataCon.MainForm.iNew.Enabled = true;
                        DataCon.MainForm.iOpen.Enabled = true;
                        DataCon.MainForm.iEdit.Enabled = true;
                        DataCon.MainForm.iClone.Enabled = false;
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
                    }
            }
            try
            {
                // Adding an empty string turns the role and the tag into strings, and a null
                // becomes "". The first row returned holds this screen's permission flags.
                DataTable tbl = clsMenu.GetMenuByRole(DataCon.Role + "", this.Tag + "");
                DataRow row = tbl.Rows[0];
                int AllowEdit = int.Parse(row["AllowMaint"].ToString());
                int AllowDel = int.Parse(row["AllowDelete"].ToString());
                // An AllowMaint value of 0 makes the screen read-only for this role: no new, clone
                // or edit.
                if (AllowEdit == 0)
                {
                    DataCon.MainForm.iNew.Enabled = false;
                    DataCon.MainForm.iClone.Enabled = false;
                    DataCon.MainForm.iEdit.Enabled = false;
                }
                if (AllowDel == 0)
                {
                    DataCon.MainForm.iDelete.Enabled = false;
                }
            }
            catch (Exception)
            {
                // If the permission lookup fails, for example because no row is found or a value
                // is not a number, all four maintenance buttons are disabled.
                DataCon.MainForm.iNew.Enabled = false;
                DataCon.MainForm.iClone.Enabled = false;
                DataCon.MainForm.iEdit.Enabled = false;
                DataCon.MainForm.iDelete.Enabled = false;
            }
        }
        
        public void EnableAllFields(bool flag)
        {

            foreach (Control ctlPanel in splitContainerControl1.Panel1.Controls)
            {
                // Only group controls placed directly in the top panel are visited. The exact type
                // must match, so derived types are skipped.
                if (ctlPanel.GetType() == typeof(DevExpress.XtraEditors.GroupControl))
                {
                    DevExpress.XtraEditors.GroupControl groupBox = (DevExpress.XtraEditors.GroupControl)ctlPanel;

                    foreach (Control selData in groupBox.Controls)
                    {
                        // Only the red required-field marker is a LabelControl here. The plain
                        // WinForms labels are enabled or disabled along with the editors.
                        if (selData.GetType() == typeof(DevExpress.XtraEditors.LabelControl))
                            continue;
                        selData.Enabled = flag;
                    }
                }
            }
        }
        
        public void ClearAllFields()
        {
            foreach (Control ctlPanel in splitContainerControl1.Panel1.Controls)
            {
                if (ctlPanel.GetType() == typeof(DevExpress.XtraEditors.GroupControl))
                {
                    DevExpress.XtraEditors.GroupControl groupBox = (DevExpress.XtraEditors.GroupControl)ctlPanel;

                    foreach (Control selData in groupBox.Controls)
                    {
                        // Types are matched exactly, so MemoEdit needs its own test even though it
                        // derives from TextEdit. This clears both the name and the remarks boxes.
                        if (selData.GetType() == typeof(DevExpress.XtraEditors.TextEdit) ||
                              selData.GetType() == typeof(DevExpress.XtraEditors.MemoEdit))
                            selData.Text = "";


                        // The lookup and check-box branches reset those editor kinds, but the
                        // group here currently holds only text editors.
                        if (selData.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
                        {
                            DevExpress.XtraEditors.LookUpEdit combo = selData as DevExpress.XtraEditors.LookUpEdit;
                            combo.EditValue = null;
                        }

                        if (selData.GetType() == typeof(DevExpress.XtraEditors.CheckEdit))
                        {
                            DevExpress.XtraEditors.CheckEdit ChkEd = selData as DevExpress.XtraEditors.CheckEdit;
                            ChkEd.Checked = false;

                        }


                    }
                }
            }
        }



       
    }
}
