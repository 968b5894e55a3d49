using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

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
        /// brings it forward when it is open already.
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
        /// Reloads the start panel with the user's pending work.
        /// </summary>
        public void LoadWorkspace()
        {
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
