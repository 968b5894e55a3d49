/*
 * Manages barcode label records whose ids fall between 101 and 199: a grid lists them, a
 * double-click selects one into the name box, and the public methods create, edit, clone, delete,
 * save, reset and export. The mode is kept in the shared DataCon.BacodeLbl, which NewData,
 * SelectData, EditData, CloneData and DeleteData set to 1, 2, 3, 4 and 5, and which ResetForm
 * returns to 0 or 2. EnableMainButtons turns that mode into the enabled state of the buttons on
 * DataCon.MainForm and of the fields, then applies the role rights. Every SQL statement goes
 * through obj, and an empty result string means success.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.Windows.Forms;
namespace easyTrack
{
    public partial class frmBarcodelbl : DevExpress.XtraEditors.XtraForm, IAction, IExport
    {
        /// <summary>
        /// Static, so it is shared by every instance of this form: LoadForm sets it to 1 when a
        /// form is shown, and the closing handler sets it back to 0 so that the next LoadForm shows
        /// a form again.
        /// </summary>
        private static int i;
        /// <summary>
        /// Id of the chosen label, kept as text; null means nothing is chosen. SelectData sets it
        /// from the grid, and SaveData overwrites it with the newly allocated id on insert or
        /// clone.
        /// </summary>
        private string labelid;
        /// <summary>
        /// null after a full reset, false while a new, edit or clone is pending, and true only
        /// after SaveData succeeds; the closing handler reads it straight after SaveData to decide
        /// whether to cancel the close.
        /// </summary>
        private bool? bSave;

        public void LoadGrid()
        {
            // This is the same id band SaveData allocates from, so every label this form creates
            // shows up here.
            string sQry = "SELECT * FROM dev_tbl_Label WHERE LabelId BETWEEN 101 AND 199";
            gridControl1.DataSource = obj.GetBarcodeLabels(sQry);
        }

        /// <summary>
        /// The first call attaches the form to the main MDI window and shows it. Later calls find
        /// the open form by Name and make it DataCon.ActiveForm. Both paths refresh the buttons.
        /// </summary>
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
            EnableMainButtons();
        }

        public void NewData()
        {
            DataCon.BacodeLbl = 1;
            // The mode is set and the buttons are refreshed before the fields are cleared, so the
            // name box is already enabled when it takes the focus.
            EnableMainButtons();
            ClearAllFields();
            bSave = false;
            txtLblName.Focus();
        }

        public void SelectData()
        {
            // Reads the focused grid row. The double-click handler checks for a focused row before
            // calling this method.
            labelid = gridView1.GetFocusedRowCellValue("LabelId").ToString();
            txtLblName.Text = gridView1.GetFocusedRowCellValue("LabelName").ToString();
            // The format name is built from the id, for example id 105 gives LabelFormat105.tx.
            textRem.Text = "LabelFormat" + labelid + ".tx";
            DataCon.BacodeLbl = 2;
        }

        public void EditData()
        {
            // Edit, clone and delete all need a label chosen through SelectData, and labelid is
            // null until that happens or after ResetForm clears it.
            if (labelid == null)
            {
                XtraMessageBox.Show("Select a Label", "Barcode Label Settings");
                return;
            }
            // Mode 3 keeps labelid, so SaveData takes its UPDATE branch for this label.
            DataCon.BacodeLbl = 3;
            EnableMainButtons();
            bSave = false;
            txtLblName.Focus();
        }

        public void CloneData()
        {
            if (labelid == null)
            {
                XtraMessageBox.Show("Select a Label", "Barcode Label Settings");
                return;
            }
            // Mode 4 keeps the chosen label's name in the box, and SaveData treats it like a new
            // label, inserting that name under a fresh id.
            DataCon.BacodeLbl = 4;
            EnableMainButtons();
            bSave = false;
        }

        public void DeleteData()
        {
            if (labelid == null)
            {
                XtraMessageBox.Show("Select a Label", "Barcode Label Settings");
                return;
            }
            if (XtraMessageBox.Show("Are you sure want to delete Label  : " + txtLblName.Text + "?", "Barcode Label Settings",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            // labelid is parsed to an int before it is joined into the SQL, so only a numeric id
            // can reach the statement.
            string sQry = "DELETE FROM dev_tbl_Label WHERE LabelId=" + int.Parse(labelid);
            // The name in the log message is read from the box before ResetForm clears it.
            string MsgTxt = obj.LabelOperation(sQry);
            string strLogMsg = string.Format(DataCon.DeptName + " : {0} Deleted  Successfully", txtLblName.Text);
            if (MsgTxt.Equals(""))
            {
                obj.LogEvent(DateTime.Now, DataCon.UserId, strLogMsg, DataCon.CustomerId);
                // Mode 5 makes ResetForm clear the fields and the selection and reload the grid.
                DataCon.BacodeLbl = 5;
                LoadGrid();
                ResetForm();
            }
            else
                XtraMessageBox.Show(MsgTxt, "Barcode Label Settings");
        }

        /// <summary>
        /// Modes 1 and 4 insert a row and any other mode updates the row for labelid. On success
        /// the event is logged, bSave is set to true and the form is reset; on failure the error
        /// text is shown and bSave keeps its value.
        /// </summary>
        public void SaveData()
        {
            string result = string.Empty;
            string strLogMsg = string.Empty;
            // An empty or blank name stops the save and leaves bSave unchanged, so a close that
            // is waiting on the save is cancelled.
            if (string.Compare(txtLblName.Text.Trim(), "", false) == 0)
            {
                XtraMessageBox.Show("Name is mandatory", "Barcode Label Settings");
                txtLblName.Focus();
                return;
            }
            string sQry;
            if (DataCon.BacodeLbl == 1 || DataCon.BacodeLbl == 4)
            {
                // Both the insert and the clone take the next free id in the 101 to 199 band: with
                // no rows ISNULL gives 100, so the first label is 101, and with 150 as the highest
                // it is 151. With 199 taken the band is full and no label is added.
                sQry = "SELECT ISNULL(MAX(LabelId),100)+1 FROM dbo.dev_tbl_Label WHERE  LabelId BETWEEN 101 AND 199";
                using (SqlDataReader objSql = obj.GetAutoLabelId(sQry))
                {
                    // The aggregate query always returns exactly one row, so reading the first row
                    // without checking is enough here.
                    objSql.Read();
                    labelid = objSql[0].ToString();
                }
                if (int.Parse(labelid) > 199)
                {
                    XtraMessageBox.Show("No more labels can be added", "Barcode Label Settings");
                    return;
                }
                // Single quotes are doubled so that the name stays a single SQL string literal;
                // for example O'Neil is written as O''Neil.
                sQry = "INSERT INTO dbo.dev_tbl_Label(LabelId,LabelName) VALUES (" + int.Parse(labelid) + ",'" + txtLblName.Text.Trim().Replace("'", "''") + "')";
                result = obj.LabelOperation(sQry);
                strLogMsg = string.Format("New Barcode Label :{0} Created  Successfully", txtLblName.Text);
            }
            else
            {
                sQry = "UPDATE dev_tbl_Label SET LabelName='" + txtLblName.Text.Trim().Replace("'", "''") + "' WHERE LabelId=" + int.Parse(labelid);
                result = obj.LabelOperation(sQry);
                strLogMsg = string.Format("Barcode Label :{0} Updated  Successfully", txtLblName.Text);
            }
            if (result.Equals(""))
            {
                obj.LogEvent(DateTime.Now, DataCon.UserId, strLogMsg, DataCon.CustomerId);
                // Mode 3 sends ResetForm down the branch that reloads the grid and moves to mode
                // 2, so a label that was just created or cloned stays chosen with its new id and
                // name.
                DataCon.BacodeLbl = 3;
                textRem.Text = "LabelFormat" + int.Parse(labelid) + ".tx";
                bSave = true;
                ResetForm();
            }
            else
                XtraMessageBox.Show(result, "Barcode Label Settings");

        }

        public void ResetForm()
        {
            try
            {
                // Modes 1, 2 and 5 clear everything and return to mode 0. Mode 3 reloads the grid
                // and keeps the fields, moving to mode 2. Mode 4 moves to mode 2 and reloads the
                // fields from the focused grid row, which drops the unsaved clone. Any other mode
                // only refreshes the buttons.
                switch (DataCon.BacodeLbl)
                {
                    case 1:
                    case 2:
                    case 5:
                        DataCon.BacodeLbl = 0;
                        ClearAllFields();
                        labelid = null;
                        bSave = null;
                        LoadGrid();
                        break;
                    case 3:
                        LoadGrid();
                        DataCon.BacodeLbl = 2;
                        break;
                    case 4:
                        DataCon.BacodeLbl = 2;
                        SelectData();
                        break;
                }
                EnableMainButtons();
            }
            catch (Exception exp)
            {
                // Any exception during the reset is shown in a message box and not rethrown.
                XtraMessageBox.Show(exp.Message, DataCon.DeptName);
            }
        }

        public void Export()
        {
            // Exports the grid's rows to the format and path picked in the dialog; if the dialog
            // is cancelled, nothing happens.
            using (ExportDialog dialog = new ExportDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    gridView1.Export(dialog.ExportFormat, dialog.ExportPath);
                    XtraMessageBox.Show("Exported successfully");
                }
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (gridView1.GetFocusedRow() == null) return;
            // Ignored while a new, edit or clone is pending, so a double-click cannot overwrite
            // unsaved input.
            if (DataCon.BacodeLbl == 1 || DataCon.BacodeLbl == 3 || DataCon.BacodeLbl == 4) return;
            SelectData();
        }

        private void textRem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Space, Enter, Tab and Backspace (code 8) always pass through.
            if ((e.KeyChar == ' ') || (e.KeyChar == '\r') || (e.KeyChar == '\t') || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else
            {
                // Of the other keys, only codes 48 to 57, 65 to 90 and 97 to 122 (digits and ASCII
                // letters) are let through; for example '-' (45) is below 48 and is dropped.
                int key = e.KeyChar;

                if ((key > 57) && (key < 65))
                {
                    e.Handled = true;
                }
                else if ((key > 90) && (key < 97))
                {
                    e.Handled = true;
                }
                else if (key < 48)
                {
                    e.Handled = true;
                }
                else if (key > 122)
                {
                    e.Handled = true;
                }
            }
        }

        public void EnableMainButtons()
        {
            // Export stays enabled in every mode.
            DataCon.MainForm.iExport.Enabled = true;
            // Modes 1, 3 and 4 turn on only Save and Cancel and unlock the fields. Every other
            // mode turns on the browse buttons and locks the fields, so an unknown mode behaves
            // like mode 0.
            switch (DataCon.BacodeLbl)
            {
                case 0:
                    DataCon.MainForm.iNew.Enabled = DataCon.MainForm.iOpen.Enabled = DataCon.MainForm.iEdit.Enabled =
                        DataCon.MainForm.iClone.Enabled = DataCon.MainForm.iDelete.Enabled = true;
                    DataCon.MainForm.iSave.Enabled = false;
                    DataCon.MainForm.iCan.Enabled = false;
                    DataCon.MainForm.iApprove.Enabled = DataCon.MainForm.iReject.Enabled = false;
                    DataCon.MainForm.iForward.Enabled = DataCon.MainForm.iSent.Enabled = false;
                    DataCon.MainForm.iPurge.Enabled = DataCon.MainForm.iRestore.Enabled = false;
                    EnableAllFields(false);
                    break;
                case 1:
                case 3:
                case 4:
                    DataCon.MainForm.iNew.Enabled = DataCon.MainForm.iOpen.Enabled = DataCon.MainForm.iEdit.Enabled =
                        DataCon.MainForm.iClone.Enabled = DataCon.MainForm.iDelete.Enabled = false;
                    DataCon.MainForm.iSave.Enabled = DataCon.MainForm.iCan.Enabled = true;
                    DataCon.MainForm.iApprove.Enabled = DataCon.MainForm.iReject.Enabled = false;
                    DataCon.MainForm.iForward.Enabled = DataCon.MainForm.iSent.Enabled = false;
                    DataCon.MainForm.iPurge.Enabled = DataCon.MainForm.iRestore.Enabled = false;
                    EnableAllFields(true);
                    break;
                case 2:
                    DataCon.MainForm.iNew.Enabled = DataCon.MainForm.iOpen.Enabled = DataCon.MainForm.iEdit.Enabled =
                        DataCon.MainForm.iClone.Enabled = DataCon.MainForm.iDelete.Enabled = true;
                    DataCon.MainForm.iSave.Enabled = false;
                    DataCon.MainForm.iCan.Enabled = false;
                    DataCon.MainForm.iApprove.Enabled = DataCon.MainForm.iReject.Enabled = false;
                    DataCon.MainForm.iForward.Enabled = DataCon.MainForm.iSent.Enabled = false;
                    DataCon.MainForm.iPurge.Enabled = DataCon.MainForm.iRestore.Enabled = false;
                    EnableAllFields(false);
                    break;
                default:
                    DataCon.MainForm.iNew.Enabled = DataCon.MainForm.iOpen.Enabled = DataCon.MainForm.iEdit.Enabled =
                        DataCon.MainForm.iClone.Enabled = DataCon.MainForm.iDelete.Enabled = true;
                    DataCon.MainForm.iSave.Enabled = false;
                    DataCon.MainForm.iCan.Enabled = false;
                    DataCon.MainForm.iApprove.Enabled = DataCon.MainForm.iReject.Enabled = false;
                    DataCon.MainForm.iForward.Enabled = DataCon.MainForm.iSent.Enabled = false;
                    DataCon.MainForm.iPurge.Enabled = DataCon.MainForm.iRestore.Enabled = false;
                    EnableAllFields(false);
                    break;
            }
            try
            {
                // Role rights are applied after the state switch so they can turn off buttons the
                // switch has turned on. If the menu row is missing or not numeric, New, Clone,
                // Edit and Delete are all turned off.
                DataTable dt = clsMenu.GetMenuByRole(string.Concat(DataCon.Role), string.Concat(this.Tag));
                DataRow dr = dt.Rows[0];
                // AllowMaint controls New, Clone and Edit together, and AllowDelete controls only
                // Delete; a value of 0 turns them off.
                int allownew = int.Parse(dr["AllowMaint"].ToString());
                int allowdelete = int.Parse(dr["AllowDelete"].ToString());
                if (allownew == 0)
                {
                    DataCon.MainForm.iNew.Enabled = false;
                    DataCon.MainForm.iClone.Enabled = false;
                    DataCon.MainForm.iEdit.Enabled = false;
                }
                if (allowdelete == 0)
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
        /// Only looks at controls inside group boxes placed directly in the top panel. The type
        /// test is exact, so subclasses of GroupControl or LabelControl are not matched.
        /// LabelControl is skipped so that the red asterisk keeps its look, but plain Label
        /// controls are still disabled.
        /// </summary>
        public void EnableAllFields(bool flag)
        {
            foreach (Control ctl in splitContainerControl1.Panel1.Controls)
            {
                if (ctl.GetType() == typeof(GroupControl))
                {
                    GroupControl ct = (GroupControl)ctl;
                    foreach (Control con in ct.Controls)
                    {
                        if (con.GetType() == typeof(LabelControl)) continue;
                        // Enabling the format box does not make it writable, because it is set to
                        // read-only.
                        con.Enabled = flag;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same exact type tests as EnableAllFields, so MemoEdit has to be named on its
        /// own even though it is a TextEdit.
        /// </summary>
        public void ClearAllFields()
        {
            foreach (Control ctl in splitContainerControl1.Panel1.Controls)
            {
                if (ctl.GetType() == typeof(GroupControl))
                {
                    GroupControl ct = (GroupControl)ctl;
                    foreach (Control con in ct.Controls)
                    {
                        if (con.GetType() == typeof(TextEdit) || con.GetType() == typeof(MemoEdit)) con.Text = "";
                        if (con.GetType() == typeof(LookUpEdit))
                        {
                            LookUpEdit le = con as LookUpEdit;
                            le.EditValue = null;
                        }
                        if (con.GetType() == typeof(CheckEdit))
                        {
                            CheckEdit ce = con as CheckEdit;
                            ce.Checked = false;
                        }
                    }
                }
            }
        }
    }
}
