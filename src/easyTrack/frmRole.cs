/*
 * Lists a customer's roles and lets the user create, open, edit and delete a role together with
 * the menu rights granted to it. A shared mode value, DataCon.RoleFlag, is set by each action
 * method and read by EnableMainButtons, ResetForm and the closing handler; 0 and 2 are browsing
 * modes, 1 is a new role, 3 is editing, 5 follows a delete, and 4 is treated like 3. The
 * menu-rights grid is rebuilt by LoadMenus, unticked by ResetMenus, ticked from the database by
 * CheckMenusOnRole, and written back by UpdateMenuForRole during SaveData. roleid carries the open
 * role between SelectData, EditData, SaveData and DeleteData. Data access goes through obj and
 * clsMenu, and each write reports success as an empty status string.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace easyTrack
{
    public partial class frmRole : DevExpress.XtraEditors.XtraForm, IAction
    {
    
        /// <summary>
        /// Id of the role currently open, kept as a string and parsed when needed; null when no
        /// role is open. SelectData and a successful new save set it, and ResetForm clears it in
        /// modes 1, 2 and 5.
        /// </summary>
        string roleid = null;
        ClsRole obj = new ClsRole();
        /// <summary>
        /// Three states: null after a full reset, false while a new or edited role is pending, and
        /// true once SaveData has succeeded. The closing handler reads it right after calling
        /// SaveData.
        /// </summary>
        bool? bSave ;

        /// <summary>
        /// InitializeComponent sets Tag to the designer value first, so the tag passed here
        /// replaces it; EnableMainButtons later uses Tag to look up this form's permissions.
        /// </summary>
        public frmRole(string tag)
        {
            InitializeComponent();
            this.Tag = tag;
        }

        public frmRole()
        {
        }

        /// <summary>
        /// Both grids are filled before the mode is set to 0, so the buttons are then applied for
        /// browsing.
        /// </summary>
        private void frmRole_Load(object sender, EventArgs e)
        {
            LoadGrid();
            DataCon.RoleFlag = 0;
            EnableMainButtons();
        }

        /// <summary>
        /// The main form's buttons are set from this form's mode and permissions, so they are
        /// applied again each time this form is activated.
        /// </summary>
        private void frmRole_Activated(object sender, EventArgs e)
        {
            EnableMainButtons();
        }

        private void frmRole_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Modes 1, 3 and 4 are the ones that enable Save, so only these ask before closing.
            // Yes saves, No discards, and Cancel keeps the form open.
            if (DataCon.RoleFlag == 1 || DataCon.RoleFlag == 3 || DataCon.RoleFlag == 4)
            {
                DialogResult dlg = XtraMessageBox.Show("Do you want to save changes?", "Role Master",
                                       MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dlg == DialogResult.Yes)
                {
                    SaveData();
                    // Null or false means SaveData stopped early on a blank name, a duplicate or a
                    // failed write, so the close is cancelled to keep the entered data on screen.
                    if (bSave == null || bSave == false)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        DataCon.DisableMainButtons();
                        // Resetting the shared counter lets the next LoadForm call take the show
                        // path again.
                        i = 0;
                    }
                }
                else if (dlg == DialogResult.No)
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

        #region Other Methods

        /// <summary>
        /// Unticks the current menu rows, rebuilds them from the full menu list, then binds the
        /// role list for DataCon.CustomerId.
        /// </summary>
        public void LoadGrid()
        {
            ResetMenus();
            LoadMenus();
            gridControl1.DataSource = obj.GetRole(DataCon.CustomerId);
            gridView1.BestFitColumns();
        }

        /// <summary>
        /// The static counter i records whether the form has been shown. The first call makes it an
        /// MDI child of DataCon.MainForm and shows it; later calls look up the open form by Name
        /// and make it DataCon.ActiveForm.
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
        /// Mode 1 enables the name box and menu grid. roleid is left as it is, because SaveData in
        /// mode 1 replaces it with a freshly fetched id.
        /// </summary>
        public void NewData()
        {
            DataCon.RoleFlag = 1;
            EnableMainButtons();
            ClearAllFields();
            bSave = false;
            textName.Focus();
        }

        /// <summary>
        /// Opens the role focused in the role list. It fills the name, clears every tick and then
        /// ticks the role's menus, so ticks left from an earlier role do not carry over.
        /// </summary>
        public void SelectData()
        {
            if (gridView1.GetFocusedRowCellValue("role_id") == null)
            {
                XtraMessageBox.Show("Select a Role to open", "Role Master", MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
                

            roleid = gridView1.GetFocusedRowCellValue("role_id").ToString();
            textName.Text = gridView1.GetFocusedRowCellValue("role_name").ToString();
            ResetMenus();
            CheckMenusOnRole(roleid);

            // Mode 2 is browsing with a role open, which Edit and Delete need.
            DataCon.RoleFlag = 2;
        }

        /// <summary>
        /// Editing needs a role opened through SelectData, because roleid is set only there and by
        /// a new save.
        /// </summary>
        public void EditData()
        {
            if (roleid == null)
            {
                XtraMessageBox.Show("Select a role", "Role Master", MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            // roleid stays set, so SaveData takes its update branch; that branch covers every mode
            // except 1.
            DataCon.RoleFlag = 3;
            EnableMainButtons();
            bSave = false;
            textName.Focus();
        }

        public void CloneData()
        {
        }

        /// <summary>
        /// The steps run in a fixed order: role check, reference check, confirmation, delete, log,
        /// and reset. Any failed check returns before anything is deleted.
        /// </summary>
        public void DeleteData()
        {
            if (roleid == null)
            {
                XtraMessageBox.Show("Select a role", "Role Master", MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            string status;
            // Any row returned means the role is still referenced, and the delete stops. The table
            // is disposed when the block ends.
            using (DataTable dtbl = obj.CheckuserRoleDelete(Convert.ToInt32(roleid),DataCon.CustomerId))
            {
                if (dtbl.Rows.Count > 0)
                {
                    XtraMessageBox.Show("Role can't be deleted due to reference", "Role Master", MessageBoxButtons.OK, MessageBoxIcon.None);
                    return;
                }
            }

            DialogResult dlgr = XtraMessageBox.Show("Are you sure want to delete Role : " + textName.Text + "?", "Role Master", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgr == DialogResult.No) return;

            // An empty status means success; any other text is shown to the user as the error.
            status = obj.DeleteRole(int.Parse(roleid), DataCon.CustomerId);
            string strLog;
            strLog = string.Format("Role : {0} Deleted", textName.Text);
            if (status.Equals(""))
            {
                obj.LogEvent(System.DateTime.Now, DataCon.UserId, strLog, DataCon.CustomerId);
                // Mode 5 makes ResetForm take its full-clear path: mode 0, empty fields, no
                // roleid, and both grids reloaded.
                DataCon.RoleFlag = 5;
                LoadGrid();
                ResetForm();
            }
            else
                XtraMessageBox.Show(status, "Role Master", MessageBoxButtons.OK, MessageBoxIcon.None);
            
        }

        /// <summary>
        /// Mode 1 inserts a new role and every other mode updates roleid. Menu rights are written
        /// only after the role write succeeds. On success the event is logged, bSave becomes true
        /// and the form is reset; on failure the status text is shown and the form stays in its
        /// current mode.
        /// </summary>
        public void SaveData()
        {
            string status = string.Empty;
            string LogStatus = string.Empty;

            // The name mask allows only letters, digits, "&" and spaces, up to 50 characters. This
            // check catches an empty or blank name.
            if (string.Compare(textName.Text.Trim(), "", false) == 0)
            {
                XtraMessageBox.Show("Enter the Role", "Role Master", MessageBoxButtons.OK, MessageBoxIcon.None);
                textName.Focus();
                return;
            }

            // Commits any checkbox edit still in progress in the menu grid, so that the rights
            // written below include it.
            dataGridView1.EndEdit();

            // The duplicate check receives only the trimmed name.
            if (DataCon.RoleFlag == 1)
            {
                    if(obj.CheckRoleDuplicate(textName.Text.Trim()))
                    {
                        XtraMessageBox.Show("Duplicate role exists", "Role Master", MessageBoxButtons.OK, MessageBoxIcon.None);
                        return;
                    }

                    // The new role id comes from the first column of the first row returned. It is
                    // stored in roleid so the menu rows below and later edits use the same id.
                    using (SqlDataReader dtReader = obj.GetRoleId(DataCon.CustomerId))
                    {
                        dtReader.Read();
                        roleid = dtReader[0].ToString();
                    }

                    // The new id, the trimmed name, the user, the current time and the customer
                    // are passed, together with two literal zeros.
                    status = obj.InsertRole(int.Parse(roleid),
                                        textName.Text.Trim(),
                                        DataCon.UserId,
                                        DateTime.Now,
                                        0,
                                        DataCon.CustomerId,
                                        0);

                // Menu rights are written only for a role that was inserted, and a failure to write
                // them becomes the status.
                if (status.Equals(""))
                    status = UpdateMenuForRole(int.Parse(roleid));
                LogStatus = string.Format("New Role :{0} Created Successfully", textName.Text);
            }
            else
            {
                // Updates the role held in roleid, which SelectData or an earlier new save set.
                status = obj.UpdateRole(int.Parse(roleid),
                                    textName.Text.Trim(),
                                    DateTime.Now,
                                    0,
                                    DataCon.CustomerId,
                                    0,
                                    DataCon.UserId);
                if (status.Equals(""))
                    status = UpdateMenuForRole(int.Parse(roleid));
                LogStatus = string.Format("Role :{0} Updated Successfully", textName.Text);
            }

            if (status.Equals(""))
            {
                obj.LogEvent(System.DateTime.Now, DataCon.UserId, LogStatus, DataCon.CustomerId);
                // Mode 3 makes ResetForm keep the role open. For example, after a new role is
                // saved the mode goes 1, then 3 here, then 2 in ResetForm, and roleid still holds
                // the new id, so Edit or Delete act on it without reopening it.
                DataCon.RoleFlag = 3;
                bSave = true;
                ResetForm();
            }
            else
                XtraMessageBox.Show(status, "Role Master", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Used after a save or delete and for Cancel. Each mode maps to one way of leaving the
        /// current action, and the buttons are applied again afterwards.
        /// </summary>
        public void ResetForm()
        {
            try
            {
                // Modes 1, 2 and 5 clear everything. Mode 3 goes back to mode 2 and refreshes only
                // the role list, leaving the name box and menu ticks as they are. Mode 4 goes to
                // mode 2 and reopens the focused role. Mode 0 or an unknown mode changes no state.
                switch (DataCon.RoleFlag)
                {
                    case 1:
                    case 2:
                    case 5:
                        DataCon.RoleFlag = 0;
                        ClearAllFields();
                        roleid = null;
                        bSave = null;
                        LoadGrid();
                        break;
                    case 3:
                        DataCon.RoleFlag = 2;
                        gridControl1.DataSource = obj.GetRole(DataCon.CustomerId);
                        gridView1.BestFitColumns();
                        break;
                    case 4:
                        DataCon.RoleFlag = 2;
                        SelectData();
                        break;
                }
                EnableMainButtons();
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message, "Role Master", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }
        #endregion

        #region Load Menu and Permission

        /// <summary>
        /// Builds one grid row per menu item. Each text value is padded with two leading spaces,
        /// and MENUID is trimmed again before use. The check boxes hold the query's bit values.
        /// </summary>
        private void LoadMenus()
        {
            try
            {
                DataTable dt = clsMenu.MenuItems();

                DataGridView dgv = dataGridView1;
                dgv.Rows.Clear();
                DataGridViewCellStyle dgvcs = new DataGridViewCellStyle() { BackColor = System.Drawing.Color.Gray };
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // The rows were just cleared, so row i in the grid matches row i in the table.
                    dgv.Rows.Add(1);
                    dgv.Rows[i].Cells["MENUID"].Value = ("  " + dr["MENUID"].ToString().Trim());
                    dgv.Rows[i].Cells["DESCRIPTION"].Value = "  " + dr["DESCRIPTION"].ToString().Trim();
                    dgv.Rows[i].Cells["AllowMaint"].Value = false;
                    dgv.Rows[i].Cells["AllowDelete"].Value = false;
                    dgv.Rows[i].Cells["ParentMenu"].Value = "  " + dr["ParentMenu"].ToString().Trim();

                    // A null or "0" Master value gives a grey, read-only maintain and delete cell
                    // holding null. The click handler skips such cells, and UpdateMenuForRole
                    // stores null as 0.
                    if (dr["Master"] == DBNull.Value || dr["Master"].ToString().Trim() == "0")
                    {
                        DataGridViewCheckBoxCell dgvcb = (DataGridViewCheckBoxCell)dgv.Rows[i].Cells["AllowMaint"];
                        dgvcb.Style = dgvcs;
                        dgvcb.ReadOnly = true;
                        dgvcb.Value = null;

                        dgvcb = (DataGridViewCheckBoxCell)dgv.Rows[i].Cells["AllowDelete"];
                        dgvcb.Style = dgvcs;
                        dgvcb.ReadOnly = true;
                        dgvcb.Value = null;
                    }
                    else
                    {
                        // Other rows start with the query's values; CheckMenusOnRole later
                        // overwrites them for the menus the role has.
                        dgv.Rows[i].Cells["AllowMaint"].Value = dr["AllowMaint"];
                        dgv.Rows[i].Cells["AllowDelete"].Value = dr["AllowDelete"];
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Role Master", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        /// <summary>
        /// Opens a role only when a row has focus.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (gridView1.GetFocusedRow() != null)
                SelectData();
        }

        /// <summary>
        /// Static, so it is shared by every frmRole instance: 0 means not shown and 1 means shown.
        /// LoadForm sets it and the closing handler clears it.
        /// </summary>
        static int i = 0;

        /// <summary>
        /// Runs one GetMenuByRole query per grid row. A found row ticks Select and sets maintain
        /// and delete, even on grey rows, where this replaces their null. A missing row only
        /// unticks Select.
        /// </summary>
        private void CheckMenusOnRole(string roleId)
        {
            int cnt = dataGridView1.Rows.Count;
            string strMenuID = string.Empty;
            foreach (DataGridViewRow dgvr in dataGridView1.Rows)
            {
                strMenuID = dgvr.Cells["MENUID"].Value.ToString().Trim();
                DataTable dt = clsMenu.GetMenuByRole(roleId, strMenuID);
                if (dt.Rows.Count > 0)
                {
                    dgvr.Cells["checkColumn"].Value = true;
                    DataRow dr = dt.Rows[0];
                    // A trimmed "1" becomes true; for example, " 1 " gives true, while "0" or any
                    // other text gives false.
                    if (dr["AllowMaint"].ToString().Trim() == "1")
                        dgvr.Cells["AllowMaint"].Value = true;
                    else
                        dgvr.Cells["AllowMaint"].Value = false;

                    if (dr["AllowDelete"].ToString().Trim() == "1")
                        dgvr.Cells["AllowDelete"].Value = true;
                    else
                        dgvr.Cells["AllowDelete"].Value = false;
                }
                else
                    dgvr.Cells["checkColumn"].Value = false;
            }
        }

        /// <summary>
        /// Sets Select, maintain and delete to false on every row, including grey cells that held
        /// null; grey cells stay read-only.
        /// </summary>
        private void ResetMenus()
        {
            foreach (DataGridViewRow dgvr in dataGridView1.Rows)
            {
                if (dgvr.Cells["checkColumn"] != null)
                    dgvr.Cells["checkColumn"].Value = false;
                if (dgvr.Cells["AllowMaint"] != null)
                    dgvr.Cells["AllowMaint"].Value = false;
                if (dgvr.Cells["AllowDelete"] != null)
                    dgvr.Cells["AllowDelete"].Value = false;
            }
        }

        /// <summary>
        /// Replaces all menu rights for the role. Existing rows are deleted first, then one row is
        /// inserted for each ticked menu, with 1 or 0 for maintain and delete. A null maintain or
        /// delete cell, as set for non-master menus, is stored as 0. Returns "" on success, or the
        /// first error, after which no more rows are written.
        /// </summary>
        private string UpdateMenuForRole(int role_id)
        {
            try
            {
                // All existing rights are deleted before any insert. A failed delete leaves the
                // status non-empty, so no inserts run.
                string status = obj.DeleteRoleMenu(role_id);
                foreach (DataGridViewRow dgvr in dataGridView1.Rows)
                {
                    int mid, allowmaint = 0, allowdelete = 0;
                    // A null Select cell, as left by LoadMenus, counts as unticked.
                    if (dgvr.Cells["checkColumn"].Value != null && bool.Parse(dgvr.Cells["checkColumn"].Value.ToString()))
                    {
                        // MENUID was padded by LoadMenus and must be trimmed before int.Parse. A
                        // parse error is caught below and its message is returned as the status.
                        mid = int.Parse(dgvr.Cells["MENUID"].Value.ToString().Trim());
                        if (dgvr.Cells["AllowMaint"].Value != null)
                        {
                            if (bool.Parse(dgvr.Cells["AllowMaint"].Value.ToString().Trim()))
                                allowmaint = 1;
                            else
                                allowmaint = 0;
                        }

                        if (dgvr.Cells["AllowDelete"].Value != null)
                        {
                            if (bool.Parse(dgvr.Cells["AllowDelete"].Value.ToString().Trim()))
                                allowdelete = 1;
                            else
                                allowdelete = 0;
                        }
                        if (status.Equals(""))
                            status = obj.InsertRoleMenu(role_id, mid, allowmaint, allowdelete);
                    }
                }
                return status;
            }
            catch (Exception e1)
            {
                return e1.Message;
            }
        }

        /// <summary>
        /// Toggles the value itself for cells outside column 1 that are not read-only and not null.
        /// For example, an editable maintain cell holding true becomes false, while a grey cell or
        /// an untouched Select cell holding null does not change.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewCell dgvc = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (dgvc.ColumnIndex != 1 && !dgvc.ReadOnly && dgvc.Value != null)
                {
                    if (Convert.ToBoolean(dgvc.Value))
                        dgvc.Value = false;
                    else
                        dgvc.Value = true;
                }
            }
            catch (Exception e1)
            {
                XtraMessageBox.Show(e1.Message, "Role Master", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }
        #endregion

        #region MainForm Enable/Disable
        /// <summary>
        /// Works in two stages. The mode first sets the buttons: modes 0, 2 and any unknown value
        /// allow New, Open, Edit and Delete with the fields disabled; modes 1, 3 and 4 allow only
        /// Save and Cancel with the fields enabled. The user's permissions then switch buttons off.
        /// </summary>
        public void EnableMainButtons()
        {
            switch (DataCon.RoleFlag)
            {
                case 0:
                default:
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

                case 1:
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

                case 2:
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

                case 3:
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

            }

            try
            {
                // If the user has no row for this menu, or the values do not parse, New, Clone,
                // Edit and Delete are all turned off.
                DataTable dt = clsMenu.GetMenuByRole(DataCon.Role + "", this.Tag + "");
                DataRow dr = dt.Rows[0];
                int maint = int.Parse(dr["AllowMaint"].ToString());
                int delete = int.Parse(dr["AllowDelete"].ToString());

                // Permissions can only switch buttons off. For example, in mode 2 with maint 0 and
                // delete 1, New and Edit go off while Open and Delete stay on. In modes 1, 3 and 4
                // these buttons are already off, so nothing changes.
                if (maint == 0)
                {
                    DataCon.MainForm.iNew.Enabled = false;
                    DataCon.MainForm.iClone.Enabled = false;
                    DataCon.MainForm.iEdit.Enabled = false;
                }

                if (delete == 0)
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
        /// Covers only the name box and the menu grid; the role list stays usable in every mode.
        /// </summary>
        public void EnableAllFields(bool flag)
        {
            textName.Enabled = flag;
            dataGridView1.Enabled = flag;
        }

        /// <summary>
        /// roleid is not touched here; callers clear it when needed.
        /// </summary>
        public void ClearAllFields()
        {
            textName.Text = "";
            ResetMenus();
        }
        #endregion
    }
}
