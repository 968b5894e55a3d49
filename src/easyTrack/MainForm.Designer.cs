namespace easyTrack
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bar1 = new System.Windows.Forms.ToolStrip();
            this.iNew = new DevExpress.XtraBars.BarButtonItem();
            this.iOpen = new DevExpress.XtraBars.BarButtonItem();
            this.iEdit = new DevExpress.XtraBars.BarButtonItem();
            this.iClone = new DevExpress.XtraBars.BarButtonItem();
            this.iDelete = new DevExpress.XtraBars.BarButtonItem();
            this.iSave = new DevExpress.XtraBars.BarButtonItem();
            this.iCan = new DevExpress.XtraBars.BarButtonItem();
            this.iExport = new DevExpress.XtraBars.BarButtonItem();
            this.iApprove = new DevExpress.XtraBars.BarButtonItem();
            this.iReject = new DevExpress.XtraBars.BarButtonItem();
            this.iForward = new DevExpress.XtraBars.BarButtonItem();
            this.iSent = new DevExpress.XtraBars.BarButtonItem();
            this.iPurge = new DevExpress.XtraBars.BarButtonItem();
            this.iRestore = new DevExpress.XtraBars.BarButtonItem();
            this.iTransfer = new DevExpress.XtraBars.BarButtonItem();
            this.iDisposal = new DevExpress.XtraBars.BarButtonItem();
            this.iSale = new DevExpress.XtraBars.BarButtonItem();
            this.iAddOn = new DevExpress.XtraBars.BarButtonItem();
            this.treeWorkspace = new System.Windows.Forms.TreeView();
            this.bar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backupToolStripMenuItem,
            this.contactUsToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // contactUsToolStripMenuItem
            // 
            this.contactUsToolStripMenuItem.Name = "contactUsToolStripMenuItem";
            this.contactUsToolStripMenuItem.Text = "Contact Us";
            this.contactUsToolStripMenuItem.Click += new System.EventHandler(this.contactUsToolStripMenuItem_Click);
            // 
            // backupToolStripMenuItem
            // 
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.Text = "Backup Database";
            this.backupToolStripMenuItem.Click += new System.EventHandler(this.backupToolStripMenuItem_Click);
            // 
            // bar1
            // 
            this.bar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iNew,
            this.iOpen,
            this.iEdit,
            this.iClone,
            this.iDelete,
            this.iSave,
            this.iCan,
            this.iExport,
            this.iApprove,
            this.iReject,
            this.iForward,
            this.iSent,
            this.iPurge,
            this.iRestore,
            this.iTransfer,
            this.iDisposal,
            this.iSale,
            this.iAddOn});
            this.bar1.Location = new System.Drawing.Point(0, 24);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(1000, 25);
            this.bar1.TabIndex = 1;
            // 
            // iNew
            // 
            this.iNew.Caption = "New";
            this.iNew.Name = "iNew";
            this.iNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNew_ItemClick);
            // 
            // iOpen
            // 
            this.iOpen.Caption = "Open";
            this.iOpen.Name = "iOpen";
            this.iOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOpen_ItemClick);
            // 
            // iEdit
            // 
            this.iEdit.Caption = "Edit";
            this.iEdit.Name = "iEdit";
            this.iEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iEdit_ItemClick);
            // 
            // iClone
            // 
            this.iClone.Caption = "Clone";
            this.iClone.Name = "iClone";
            this.iClone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iClone_ItemClick);
            // 
            // iDelete
            // 
            this.iDelete.Caption = "Delete";
            this.iDelete.Name = "iDelete";
            this.iDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDelete_ItemClick);
            // 
            // iSave
            // 
            this.iSave.Caption = "Save";
            this.iSave.Name = "iSave";
            this.iSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSave_ItemClick);
            // 
            // iCan
            // 
            this.iCan.Caption = "Cancel";
            this.iCan.Name = "iCan";
            this.iCan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCan_ItemClick);
            // 
            // iExport
            // 
            this.iExport.Caption = "Export";
            this.iExport.Name = "iExport";
            this.iExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExport_ItemClick);
            // 
            // iApprove
            // 
            this.iApprove.Caption = "Approve";
            this.iApprove.Name = "iApprove";
            this.iApprove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSave_ItemClick);
            // 
            // iReject
            // 
            this.iReject.Caption = "Reject";
            this.iReject.Name = "iReject";
            this.iReject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDelete_ItemClick);
            // 
            // iForward
            // 
            this.iForward.Caption = "Forward";
            this.iForward.Name = "iForward";
            this.iForward.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iClone_ItemClick);
            // 
            // iSent
            // 
            this.iSent.Caption = "Send";
            this.iSent.Name = "iSent";
            this.iSent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iClone_ItemClick);
            // 
            // iPurge
            // 
            this.iPurge.Caption = "Purge";
            this.iPurge.Name = "iPurge";
            // 
            // iRestore
            // 
            this.iRestore.Caption = "Restore";
            this.iRestore.Name = "iRestore";
            // 
            // iTransfer
            // 
            this.iTransfer.Caption = "Transfer";
            this.iTransfer.Name = "iTransfer";
            this.iTransfer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iTransaction_ItemClick);
            // 
            // iDisposal
            // 
            this.iDisposal.Caption = "Write-Off";
            this.iDisposal.Name = "iDisposal";
            this.iDisposal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iTransaction_ItemClick);
            // 
            // iSale
            // 
            this.iSale.Caption = "Disposal";
            this.iSale.Name = "iSale";
            this.iSale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iTransaction_ItemClick);
            // 
            // iAddOn
            // 
            this.iAddOn.Caption = "Add-On";
            this.iAddOn.Name = "iAddOn";
            this.iAddOn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iTransaction_ItemClick);
            // 
            // treeWorkspace
            // 
            this.treeWorkspace.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeWorkspace.Name = "treeWorkspace";
            this.treeWorkspace.Size = new System.Drawing.Size(260, 601);
            this.treeWorkspace.TabIndex = 2;
            this.treeWorkspace.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeWorkspace_NodeMouseDoubleClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.treeWorkspace);
            this.Controls.Add(this.bar1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "easyTrack";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MdiChildActivate += new System.EventHandler(this.MainForm_MdiChildActivate);
            this.bar1.ResumeLayout(false);
            this.bar1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contactUsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupToolStripMenuItem;
        private System.Windows.Forms.ToolStrip bar1;
        public DevExpress.XtraBars.BarButtonItem iNew;
        public DevExpress.XtraBars.BarButtonItem iOpen;
        public DevExpress.XtraBars.BarButtonItem iEdit;
        public DevExpress.XtraBars.BarButtonItem iClone;
        public DevExpress.XtraBars.BarButtonItem iDelete;
        public DevExpress.XtraBars.BarButtonItem iSave;
        public DevExpress.XtraBars.BarButtonItem iCan;
        public DevExpress.XtraBars.BarButtonItem iExport;
        public DevExpress.XtraBars.BarButtonItem iApprove;
        public DevExpress.XtraBars.BarButtonItem iReject;
        public DevExpress.XtraBars.BarButtonItem iForward;
        public DevExpress.XtraBars.BarButtonItem iSent;
        public DevExpress.XtraBars.BarButtonItem iPurge;
        public DevExpress.XtraBars.BarButtonItem iRestore;
        private DevExpress.XtraBars.BarButtonItem iTransfer;
        private DevExpress.XtraBars.BarButtonItem iDisposal;
        private DevExpress.XtraBars.BarButtonItem iSale;
        private DevExpress.XtraBars.BarButtonItem iAddOn;
        private System.Windows.Forms.TreeView treeWorkspace;
    }
}
