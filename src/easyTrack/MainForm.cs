using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace easyTrack
{
    /// <summary>
    /// The MDI container. Its menu opens the screens the user's role holds, and each toolbar
    /// item calls the matching action of the active screen.
    /// </summary>
    public partial class MainForm : XtraForm
    {
        public MainForm()
        {
            InitializeComponent();
            DataCon.MainForm = this;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            DataCon.DisableMainButtons();
            LoadMenu();
            LoadTheme();
            LoadWorkspace();
        }

        #region Menu
        /// <summary>
        /// One menu per top-level row of dev_tbl_fa_menu. The items under it are read again each
        /// time it opens, so a layout saved in an explorer shows up without a restart.
        /// </summary>
        public void LoadMenu()
        {
            menuStrip1.Items.Clear();
            foreach (DataRow row in clsMenu.TopMenu().Rows)
            {
                ToolStripMenuItem top = new ToolStripMenuItem(row["DESCRIPTION"].ToString());
                top.Tag = row["MENUID"].ToString();
                top.DropDownOpening += (s, e) => LoadMenuItems(top);
                LoadMenuItems(top);
                menuStrip1.Items.Add(top);
            }
            menuStrip1.Items.Add(helpToolStripMenuItem);
        }

        void LoadMenuItems(ToolStripMenuItem parent)
        {
            parent.DropDownItems.Clear();
            foreach (DataRow row in clsMenu.GetMenuItem(parent.Tag.ToString()).Rows)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(row["DESCRIPTION"].ToString());
                item.Tag = row["MENUID"].ToString();
                if (clsMenu.hasChildren(item.Tag.ToString()))
                    LoadMenuItems(item);
                else if (row["FormUrl"] != DBNull.Value)
                {
                    string formUrl = row["FormUrl"].ToString();
                    item.Click += (s, e) => OpenForm(formUrl, item.Tag.ToString());
                }
                parent.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Opens the screen class named by a menu row's FormUrl with the menu id as its tag, or
        /// brings it forward when it is open already. A screen of that class open under another
        /// menu entry (another saved layout) is closed first, as the screens show one at a time.
        /// </summary>
        public void OpenForm(string formUrl, string menuId)
        {
            Type type = Type.GetType("easyTrack." + formUrl);
            Form open = MdiChildren.FirstOrDefault(f => f.GetType() == type && menuId.Equals(f.Tag));
            if (open != null)
            {
                open.Activate();
                return;
            }
            MdiChildren.FirstOrDefault(f => f.GetType() == type)?.Close();
            ((IAction)Activator.CreateInstance(type, menuId)).LoadForm();
        }

        private void contactUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ContactUs f = new ContactUs())
                f.ShowDialog();
        }

        /// <summary>
        /// Writes a full backup of the database into the chosen folder.
        /// </summary>
        private void backupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog d = new FolderBrowserDialog())
            {
                if (d.ShowDialog() != DialogResult.OK) return;
                try
                {
                    new DataCon().BackupDatabase(d.SelectedPath);
                    XtraMessageBox.Show("Backup completed", "Backup Database");
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message, "Backup Database");
                }
            }
        }
        #endregion

        #region Workspace
        /// <summary>
        /// Reloads the start panel with the user's pending work: what waits for the user's
        /// approval, the user's drafts and the maintenance not done yet.
        /// </summary>
        public void LoadWorkspace()
        {
            ClTxnapprove approve = new ClTxnapprove();
            string cust = DataCon.CustomerId, user = DataCon.UserId;
            int comp = DataCon.CompanyId;
            treeWorkspace.BeginUpdate();
            treeWorkspace.Nodes.Clear();
            TreeNode node = treeWorkspace.Nodes.Add("Waiting for my approval");
            AddEntries(node, "frmAssetTranApp", "Transfer", approve.GetTransferForApprove(cust, user, comp));
            AddEntries(node, "frmAssetTranApp", "Write-Off", approve.GetDisposalForApprove(cust, user, comp));
            AddEntries(node, "frmAssetTranApp", "Disposal", approve.GetSaleForApprove(cust, user, comp));
            node = treeWorkspace.Nodes.Add("My drafts");
            AddEntries(node, "frmDraft", "Transfer", approve.GetTransferForDraft(cust, user, comp));
            AddEntries(node, "frmDraft", "Write-Off", approve.GetDisposalForDraft(cust, user, comp));
            AddEntries(node, "frmDraft", "Disposal", approve.GetSaleForDraft(cust, user, comp));
            node = treeWorkspace.Nodes.Add("Maintenance due");
            foreach (DataRow r in new ClsReport().GetMaintenanceForReport(cust, comp).Select("Done_Date IS NULL"))
                node.Nodes.Add(new TreeNode(r["asset_code"] + " " + r["asset_name"] + ": " + r["Service_Type"]) { Tag = r });
            treeWorkspace.ExpandAll();
            treeWorkspace.EndUpdate();
        }

        static void AddEntries(TreeNode parent, string formUrl, string kind, DataTable rows)
        {
            foreach (DataRow r in rows.Rows)
                parent.Nodes.Add(new TreeNode(kind + " " + r["txn_ref"] + ": " + r["asset_code"] + " " + r["asset_name"]) { Tag = formUrl });
        }

        private void treeWorkspace_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            OpenWorkspaceEntry(e.Node);
        }

        /// <summary>
        /// Opens the screen of a workspace entry: the approval inbox or the drafts under their
        /// menu id, or frmEditMaint for a maintenance request.
        /// </summary>
        internal void OpenWorkspaceEntry(TreeNode node)
        {
            DataRow r = node.Tag as DataRow;
            if (r != null)
            {
                DataRow asset = new ClsMaintenance().GetAssetWithAssetcode(r["asset_code"].ToString(), DataCon.CustomerId).Rows[0];
                using (frmEditMaint f = new frmEditMaint())
                {
                    f.Code = r["asset_code"].ToString();
                    f.Description = r["asset_name"].ToString();
                    f.PurchaseDate = asset["purchase_date"] == DBNull.Value ? DateTime.MinValue : (DateTime)asset["purchase_date"];
                    f.Custodian = asset["custodian_id"].ToString();
                    f.VendorCode = r["vendor_id"].ToString();
                    f.VendorName = r["vendor_name"].ToString();
                    f.ShowDialog();
                }
            }
            else if (node.Tag != null)
                OpenForm(node.Tag.ToString(), Convert.ToString(new DataCon().RunScalar("select MENUID from dev_tbl_fa_menu where FormUrl=@url", new[] { "@url" }, node.Tag)));
        }
        #endregion

        #region Transactions
        /// <summary>
        /// Opens the transfer, write-off, disposal or add-on dialog for the asset focused in the
        /// active screen's grid.
        /// </summary>
        private void iTransaction_ItemClick(object sender, ItemClickEventArgs e)
        {
            DataRowView asset = FocusedAsset(ActiveMdiChild);
            if (asset == null)
            {
                XtraMessageBox.Show("Select an asset", "easyTrack");
                return;
            }
            DataTable data = asset.Row.Table.Clone();
            data.ImportRow(asset.Row);
            Form f = e.Item == iTransfer ? new AssetTransferDialog { Data = data } : e.Item == iDisposal ? new AssetDisposalDialog { Data = data }
                : e.Item == iSale ? new AssetSaleDialog { Data = data } : (Form)new AssetAddOnDialog { Data = data };
            using (f)
                f.ShowDialog();
            LoadWorkspace();
        }

        static DataRowView FocusedAsset(Control parent)
        {
            if (parent == null) return null;
            foreach (Control c in parent.Controls)
            {
                GridControl grid = c as GridControl;
                DataRowView row = grid != null ? (grid.MainView as GridView)?.GetFocusedRow() as DataRowView : FocusedAsset(c);
                if (row != null && row.Row.Table.Columns.Contains("asset_code")) return row;
            }
            return null;
        }
        #endregion

        #region Toolbar
        IAction ActiveAction
        {
            get { return ActiveMdiChild as IAction; }
        }

        private void iNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveAction != null) ActiveAction.NewData();
        }

        private void iOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveAction != null) ActiveAction.SelectData();
        }

        private void iEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveAction != null) ActiveAction.EditData();
        }

        /// <summary>Clone; Forward and Send run the screen's CloneData too.</summary>
        private void iClone_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveAction != null) ActiveAction.CloneData();
        }

        /// <summary>Delete; Reject runs the screen's DeleteData too.</summary>
        private void iDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveAction != null) ActiveAction.DeleteData();
        }

        /// <summary>Save; Approve runs the screen's SaveData too.</summary>
        private void iSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveAction != null) ActiveAction.SaveData();
        }

        private void iCan_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveAction != null) ActiveAction.ResetForm();
        }

        private void iExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            IExport form = ActiveMdiChild as IExport;
            if (form != null) form.Export();
        }

        /// <summary>
        /// Each screen sets the toolbar when it is activated; with no screen left every item is
        /// off.
        /// </summary>
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null) DataCon.DisableMainButtons();
        }
        #endregion
    }
}
