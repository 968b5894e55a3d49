/*
 * Maintains the current customer's department list in an MDI child form: the lower grid shows the
 * records from ClsDepartment, and the upper group edits the name and remarks. The shared
 * DataCon.DeptFlag carries the mode: 0 idle, 1 new, 2 selected, 3 edit, 4 clone, 5 deleted. Each
 * public action method changes the flag and then calls EnableMainButtons, which maps the flag to
 * the main window's buttons and to editor enablement, then applies role permissions. deptid and
 * bSave carry the selected id and the save outcome between these calls, and closing the form asks
 * to save while the mode is 1, 3 or 4.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace easyTrack
{
    public class frmDept : DevExpress.XtraEditors.XtraForm, IAction, IExport
    {
        private System.ComponentModel.IContainer components = null;
        DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        DevExpress.XtraGrid.GridControl gridControl1;
        DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        /// <summary>
        /// Shared by all instances: 0 until LoadForm shows the form and 1 while it is open. The
        /// closing handler sets it back to 0 when a close goes ahead, so the next LoadForm shows a
        /// form again instead of activating the old one.
        /// </summary>
        static int i;
        /// <summary>
        /// Id of the selected or just-saved department, kept as text and parsed with int.Parse when
        /// saving or deleting. Null means nothing is selected, and Edit, Clone and Delete refuse to
        /// run in that state.
        /// </summary>
        string deptid = null;
        /// <summary>
        /// Outcome of saving: null when no edit is pending, false once New, Edit or Clone starts,
        /// and true after SaveData succeeds. It stays false when SaveData stops on validation or on
        /// an error, which makes the closing handler cancel the close.
        /// </summary>
        bool? bSave = null;
        DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.TextEdit textName;
        private DevExpress.XtraEditors.MemoEdit textRem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        /// <summary>
        /// Data access for departments; every department query, insert, update, delete and event
        /// log in this form goes through it.
        /// </summary>
        readonly ClsDepartment obj = new ClsDepartment();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a vertical split with the editor group on top (splitter at 185 px) and the grid
        /// filling the bottom. The department_id column is bound but never made visible, yet
        /// SelectData still reads it from the focused row. The grid is read-only, so records are
        /// picked by double-click. Remarks uses a memo editor with RowAutoHeight, so multi-line
        /// remarks enlarge their row. The red asterisk beside the name box marks the field that
        /// SaveData requires.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textName = new DevExpress.XtraEditors.TextEdit();
            this.textRem = new DevExpress.XtraEditors.MemoEdit();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRem.Properties)).BeginInit();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraScrollableControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(947, 488);
            this.splitContainerControl1.SplitterPosition = 185;
            this.splitContainerControl1.TabIndex = 18;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.Controls.Add(this.labelControl47);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.label6);
            this.groupControl1.Controls.Add(this.textName);
            this.groupControl1.Controls.Add(this.textRem);
            this.groupControl1.Location = new System.Drawing.Point(11, 18);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(320, 152);
            this.groupControl1.TabIndex = 63;
            // 
            // labelControl47
            // 
            this.labelControl47.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl47.Location = new System.Drawing.Point(277, 19);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(6, 13);
            this.labelControl47.TabIndex = 237;
            this.labelControl47.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 56;
            this.label3.Text = "Name :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 57;
            this.label6.Text = "Remarks :";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(95, 16);
            this.textName.Name = "textName";
            this.textName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textName.Properties.Mask.ShowPlaceHolders = false;
            this.textName.Size = new System.Drawing.Size(180, 20);
            this.textName.TabIndex = 1;
            // 
            // textRem
            // 
            this.textRem.Location = new System.Drawing.Point(95, 51);
            this.textRem.Name = "textRem";
            this.textRem.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.textRem.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textRem.Size = new System.Drawing.Size(180, 57);
            this.textRem.TabIndex = 2;
            this.textRem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textRem_KeyPress);
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.gridControl1);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(947, 298);
            this.xtraScrollableControl2.TabIndex = 0;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridControl1.Size = new System.Drawing.Size(947, 298);
            this.gridControl1.TabIndex = 16;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn6});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Id";
            this.gridColumn1.FieldName = "department_id";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Name";
            this.gridColumn2.FieldName = "department_name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Remarks";
            this.gridColumn6.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumn6.FieldName = "Remarks";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // frmDept
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(947, 488);
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDept";
            this.Tag = "Department Master";
            this.Text = "Department Master";
            this.Load += new System.EventHandler(this.XtraForm1_Load);
            this.Activated += new System.EventHandler(this.frmDept_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDept_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRem.Properties)).EndInit();
            this.xtraScrollableControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);

        }
        
        /// <summary>
        /// The tag replaces the designer's Tag and is the key EnableMainButtons uses to look up
        /// this form's menu permissions, so it must match the menu entry.
        /// </summary>
        public frmDept(string tag)
        {
            InitializeComponent();
            this.Tag = tag;
        }

        /// <summary>
        /// Creates no controls because InitializeComponent is not called; every method that touches
        /// the grid or editors needs the tag constructor.
        /// </summary>
        public frmDept()
        {

        }

        /// <summary>
        /// Fills the grid, starts in idle mode 0 and replaces the designer title with the
        /// configured label; for example, a DeptName of "Section" gives "Section Master".
        /// </summary>
        private void XtraForm1_Load(object sender, EventArgs e)
        {
            LoadGrid();
            DataCon.DeptFlag = 0;
            EnableMainButtons();
            this.Text = DataCon.DeptName+" Master";
        }

        /// <summary>
        /// Reapplies the shared toolbar state whenever this MDI child becomes active again.
        /// </summary>
        private void frmDept_Activated(object sender, EventArgs e)
        {
            EnableMainButtons();
        }

        /// <summary>
        /// Only modes 1, 3 and 4 hold unsaved edits. Yes saves, and the close goes ahead only when
        /// bSave became true; a failed save or Cancel keeps the form open. Any close that proceeds
        /// disables the main buttons and resets i, so LoadForm will show a new form.
        /// </summary>
        private void frmDept_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DataCon.DeptFlag == 1 || DataCon.DeptFlag == 3 || DataCon.DeptFlag == 4)
            {
                DialogResult iResult = DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to save changes?", DataCon.DeptName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (iResult == DialogResult.Yes)
                {
                    SaveData();
                    if (bSave == false || bSave == null)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        DataCon.DisableMainButtons();
                        i = 0;
                    }
                }
                else if (iResult == DialogResult.No)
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

        /// <summary>
        /// Binds the grid to the current customer's departments; load, delete and reset call it so
        /// the list shows committed data.
        /// </summary>
        public void LoadGrid()
        {
            gridControl1.DataSource = obj.GetDepartment(DataCon.CustomerId);
        }

        /// <summary>
        /// Opens a single instance through the static i. The first call makes the form an MDI child
        /// of the main window and shows it. Later calls only point DataCon.ActiveForm at the open
        /// form found by its Name. Both paths refresh the toolbar.
        /// </summary>
        public void LoadForm()
        {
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

        /// <summary>
        /// Enters mode 1 with empty editors. deptid is left as it is, and SaveData overwrites it
        /// with the generated id before inserting.
        /// </summary>
        public void NewData()
        {
            DataCon.DeptFlag = 1;
            EnableMainButtons();
            ClearAllFields();
            bSave = false;
            textName.Focus();
        }

        public void SelectData()
        {
            // Copies the focused row into deptid and the editors without changing editor
            // enablement. Only Remarks is guarded: a null cell becomes an empty string.
            deptid = gridView1.GetFocusedRowCellValue("department_id").ToString();
            textName.Text=gridView1.GetFocusedRowCellValue("department_name").ToString();
            textRem.Text = gridView1.GetFocusedRowCellValue("Remarks") == null ? "" : gridView1.GetFocusedRowCellValue("Remarks").ToString();
            // Flag 2 marks a selected record, which Edit, Clone and Delete require through deptid.
            DataCon.DeptFlag = 2;
        }
        
        /// <summary>
        /// Switches the loaded record to mode 3 and unlocks the editors. The fields already hold
        /// what SelectData copied, and SaveData will update the row whose id is deptid.
        /// </summary>
        public void EditData()
        {
            if (deptid == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Select a " + DataCon.DeptName, DataCon.DeptName);
                return;
            }

            DataCon.DeptFlag = 3;
            EnableMainButtons();
            bSave = false;
            textName.Focus();
        }

        /// <summary>
        /// Mode 4 keeps the loaded name and remarks as the start of a new record. SaveData runs the
        /// same duplicate check as for New and inserts under a fresh id. The editors are not
        /// refocused here.
        /// </summary>
        public void CloneData()
        {
            if (deptid == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Select a " + DataCon.DeptName, DataCon.DeptName);
                return;
            }
            DataCon.DeptFlag = 4;
            EnableMainButtons();
            bSave = false;
        }

        /// <summary>
        /// Deletion runs in steps: require a selection, refuse when the department is referenced,
        /// confirm with the user, then delete. An empty string from DeleteDepartment means success.
        /// The event is then logged, and mode 5 makes ResetForm clear the editors, drop deptid and
        /// reload. Any other string is shown, and the form stays as it was.
        /// </summary>
        public void DeleteData()
        {
            if (deptid == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Select a "+DataCon.DeptName, DataCon.DeptName);
                return;
            }
            // Any row returned here means the department is referenced, so the delete stops before
            // asking the user.
            using (DataTable value = obj.GetAssetWithDepartment(Convert.ToInt32(deptid)))
            {
                if (value.Rows.Count > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(DataCon.DeptName+" can't be deleted due to reference", DataCon.DeptName);
                    return;
                }
            }
            DialogResult iResult = DevExpress.XtraEditors.XtraMessageBox.Show("Are you sure want to delete "+DataCon.DeptName+" : " + textName.Text + "?"
                , DataCon.DeptName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (iResult == DialogResult.No)
                return;

            string sError = obj.DeleteDepartment(int.Parse(deptid), DataCon.CustomerId);
            string sMsg = string.Format(DataCon.DeptName+" : {0} Deleted  Successfully", textName.Text);
            if (sError.Equals(""))
            {
                obj.LogEvent(DateTime.Now, DataCon.UserId, sMsg, DataCon.CustomerId);
                DataCon.DeptFlag = 5;
                LoadGrid();
                ResetForm();
            }
            else
                DevExpress.XtraEditors.XtraMessageBox.Show(sError, DataCon.DeptName);
        }

        /// <summary>
        /// The name must be non-blank after trimming, but the name is stored untrimmed. Insert and
        /// update both report failure as a non-empty string. That string is shown while the mode
        /// stays 1, 3 or 4, so the user can correct the input and save again.
        /// </summary>
        public void SaveData()
        {
            string sError = string.Empty;
            string sMsg = string.Empty;
            if (string.Compare(textName.Text.Trim(), "", false) == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Name is mandatory", DataCon.DeptName);
                textName.Focus();
                return;
            }

            // Only New (1) and Clone (4) insert a row. Edit (3) updates the record held in deptid.
            if (DataCon.DeptFlag == 1 || DataCon.DeptFlag == 4)
            {
                if (obj.CheckDepartmentDuplicate(textName.Text.Trim()))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Duplicate "+DataCon.DeptName+" exists", DataCon.DeptName);
                    return;
                }

                // The next id comes from the first column of the row the reader returns. It is
                // kept in deptid so the new record stays selected after the save.
                using (SqlDataReader dr = obj.GetAutoDepartmentId(DataCon.CustomerId))
                {
                    dr.Read();
                    deptid = dr[0].ToString();
                }
                sError = obj.InsertDepartment(int.Parse(deptid), textName.Text,
                    DataCon.UserId, DateTime.Now, DataCon.CustomerId, textRem.Text);
                sMsg = string.Format("New "+DataCon.DeptName+" :{0} Created  Successfully", textName.Text);
            }
            else
            {
                sError = obj.UpdateDepartment(int.Parse(deptid),
                    textName.Text, DataCon.UserId, DateTime.Now, DataCon.CustomerId, textRem.Text);
                sMsg = string.Format(DataCon.DeptName+" :{0} Updated  Successfully", textName.Text);
            }
            if (sError.Equals(""))
            {
                obj.LogEvent(DateTime.Now, DataCon.UserId, sMsg, DataCon.CustomerId);
                // On success the flag is forced to 3 for every mode, so ResetForm reloads the grid
                // and falls back to 2 (selected). deptid keeps the new id, so a following Edit
                // targets the record just inserted.
                DataCon.DeptFlag = 3;
                bSave = true;
                ResetForm();
            }
            else
                DevExpress.XtraEditors.XtraMessageBox.Show(sError, DataCon.DeptName);
        }

        /// <summary>
        /// Leaves the current mode. Modes 1, 2 and 5 return to idle 0 with cleared editors, no
        /// selection and a fresh grid. Mode 3 reloads the grid and keeps the record selected as 2.
        /// Mode 4 discards the clone input by re-reading the focused grid row. Flag 0 matches no
        /// case and only refreshes the buttons. Any exception is shown in a message box instead of
        /// propagating.
        /// </summary>
        public void ResetForm()
        {
            
            try
            {
                switch (DataCon.DeptFlag)
                {
                    case 1:
                    case 2:
                    case 5:
                        DataCon.DeptFlag = 0;
                        ClearAllFields();
                        deptid = null;
                        bSave = null;
                        LoadGrid();
                        break;
                    case 3:
                        LoadGrid();
                        DataCon.DeptFlag = 2;
                        break;
                    case 4:
                        DataCon.DeptFlag = 2;
                        SelectData();
                        break;
                }
                EnableMainButtons();
            }
            catch (Exception exc)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message, DataCon.DeptName);
            }
        }

        /// <summary>
        /// Writes the grid view in the format and to the path the dialog returns; nothing is
        /// exported unless the dialog ends with OK.
        /// </summary>
        public void Export()
        {
            using (ExportDialog dlgExport = new ExportDialog())
            {
                if (dlgExport.ShowDialog() == DialogResult.OK)
                {
                    gridView1.Export(dlgExport.ExportFormat, dlgExport.ExportPath);
                    DevExpress.XtraEditors.XtraMessageBox.Show("Exported successfully");
                }
            }
        }

        /// <summary>
        /// Ignored when no row is focused or while an edit is open (modes 1, 3 and 4), so a
        /// double-click cannot overwrite unsaved input.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (gridView1.GetFocusedRow() == null)
                return;
            if (DataCon.DeptFlag == 1 || DataCon.DeptFlag == 3 || DataCon.DeptFlag == 4)
                return;
            SelectData();
        }

        /// <summary>
        /// Limits typing in the remarks box to ASCII letters and digits, plus space, Enter, Tab and
        /// Backspace. Codes 58–64 and 91–96 are the symbols between digits, upper case and lower
        /// case, and anything below 48 or above 122 is also blocked. For example, '-' (45) and 'é'
        /// (233) are dropped while 'Z' (90) passes.
        /// </summary>
        private void textRem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == ' ') || (e.KeyChar == '\r') || (e.KeyChar == '\t') || (e.KeyChar == '\b'))
                e.Handled = false;
            else
            {
                int iKey = (int)e.KeyChar;
                if ((iKey > 57) && (iKey < 65))
                    e.Handled = true;
                else if ((iKey > 90) && (iKey < 97))
                    e.Handled = true;
                else if (iKey < 48)
                    e.Handled = true;
                else if (iKey > 122)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Export stays enabled in every mode. Modes 1, 3 and 4 enable only iSave and iCan and
        /// unlock the editors. Every other flag value enables New, Open, Edit, Clone and Delete and
        /// locks the editors. Approve, Reject, Forward, Sent, Purge and Restore are off in both
        /// branches.
        /// </summary>
        public void EnableMainButtons()
        {
            DataCon.MainForm.iExport.Enabled = true;
            switch (DataCon.DeptFlag)
            {
                case 1:
                case 3:
                case 4:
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
            }
            try
            {
                // Role permissions are applied after the mode switch, so they can only disable
                // buttons and never enable them. The menu row is looked up by the form's Tag. If it
                // is missing or a value does not parse, New, Clone, Edit and Delete are all off.
                DataTable DT = clsMenu.GetMenuByRole(string.Concat(DataCon.Role), string.Concat(Tag));
                DataRow dr = DT.Rows[0];

                int iMaint = int.Parse(dr["AllowMaint"].ToString());
                int iDelete = int.Parse(dr["AllowDelete"].ToString());

                if (iMaint == 0)
                {
                    DataCon.MainForm.iNew.Enabled = false;
                    DataCon.MainForm.iClone.Enabled = false;
                    DataCon.MainForm.iEdit.Enabled = false;
                }
                if (iDelete == 0)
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
        /// Walks only the exact-type GroupControl children of the top panel and sets Enabled on
        /// each child except LabelControl. The asterisk is left untouched, while the plain Label
        /// captions follow the flag.
        /// </summary>
        public void EnableAllFields(bool flag)
        {
            foreach (Control ctrl in splitContainerControl1.Panel1.Controls)
            {
                if (ctrl.GetType() == typeof(DevExpress.XtraEditors.GroupControl))
                {
                    DevExpress.XtraEditors.GroupControl gBox = (DevExpress.XtraEditors.GroupControl)ctrl;
                    foreach (Control ctrl2 in gBox.Controls)
                    {
                        if (ctrl2.GetType() == typeof(DevExpress.XtraEditors.LabelControl))
                            continue;
                        else
                            ctrl2.Enabled = flag;
                    }
                }
            }
        }

        /// <summary>
        /// Clears editors by exact runtime type, so TextEdit and MemoEdit must both be listed;
        /// GetType equality does not match a subclass. The LookUpEdit and CheckEdit branches reset
        /// those kinds when present. Of the kinds handled, the group holds only textName and
        /// textRem.
        /// </summary>
        public void ClearAllFields()
        {
            foreach (Control ctrl in splitContainerControl1.Panel1.Controls)
            {
                if (ctrl.GetType() == typeof(DevExpress.XtraEditors.GroupControl))
                {
                    DevExpress.XtraEditors.GroupControl gBox = (DevExpress.XtraEditors.GroupControl)ctrl;
                    foreach (Control ctrl2 in gBox.Controls)
                    {
                        if (ctrl2.GetType() == typeof(DevExpress.XtraEditors.TextEdit) || ctrl2.GetType() == typeof(DevExpress.XtraEditors.MemoEdit))
                            ctrl2.Text = "";
                        if (ctrl2.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
                        {
                            DevExpress.XtraEditors.LookUpEdit lEdit = ctrl2 as DevExpress.XtraEditors.LookUpEdit;
                            lEdit.EditValue = null;
                        }
                        if (ctrl2.GetType() == typeof(DevExpress.XtraEditors.CheckEdit))
                        {
                            DevExpress.XtraEditors.CheckEdit cEdit = ctrl2 as DevExpress.XtraEditors.CheckEdit;
                            cEdit.Checked = false;
                        }
                    }
                }
            }
        }
    }
}
