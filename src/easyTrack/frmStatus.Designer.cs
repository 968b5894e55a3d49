namespace easyTrack
{
    partial class frmStatus
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            labelControl47 = new DevExpress.XtraEditors.LabelControl();
            label3 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            textName = new DevExpress.XtraEditors.TextEdit();
            textRem = new DevExpress.XtraEditors.MemoEdit();
            xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textRem.Properties).BeginInit();
            xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).BeginInit();
            SuspendLayout();
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl1.Horizontal = false;
            splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            splitContainerControl1.Panel1.Controls.Add(groupControl1);
            splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            splitContainerControl1.Panel2.Controls.Add(xtraScrollableControl2);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new System.Drawing.Size(947, 488);
            splitContainerControl1.SplitterPosition = 180;
            splitContainerControl1.TabIndex = 18;
            splitContainerControl1.Text = "splitContainerControl1";
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(labelControl47);
            groupControl1.Controls.Add(label3);
            groupControl1.Controls.Add(label6);
            groupControl1.Controls.Add(textName);
            groupControl1.Controls.Add(textRem);
            groupControl1.Location = new System.Drawing.Point(11, 18);
            groupControl1.Name = "groupControl1";
            groupControl1.ShowCaption = false;
            groupControl1.Size = new System.Drawing.Size(320, 152);
            groupControl1.TabIndex = 59;
            // 
            // labelControl47
            // 
            labelControl47.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl47.Location = new System.Drawing.Point(277, 19);
            labelControl47.Name = "labelControl47";
            labelControl47.Size = new System.Drawing.Size(6, 13);
            labelControl47.TabIndex = 237;
            labelControl47.Text = "*";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(20, 20);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(41, 13);
            label3.TabIndex = 56;
            label3.Text = "Name :";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(20, 51);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(55, 13);
            label6.TabIndex = 57;
            label6.Text = "Remarks :";
            // 
            // textName
            // 
            textName.Location = new System.Drawing.Point(95, 16);
            textName.Name = "textName";
            textName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textName.Properties.Mask.EditMask = "[a-zA-Z0-9& ]+";
            textName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textName.Properties.Mask.ShowPlaceHolders = false;
            textName.Properties.MaxLength = 100;
            textName.Size = new System.Drawing.Size(180, 20);
            textName.TabIndex = 1;
            // 
            // textRem
            // 
            textRem.Location = new System.Drawing.Point(95, 51);
            textRem.Name = "textRem";
            textRem.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textRem.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textRem.Properties.MaxLength = 200;
            textRem.Size = new System.Drawing.Size(180, 57);
            textRem.TabIndex = 2;
            // 
            // xtraScrollableControl2
            // 
            xtraScrollableControl2.Controls.Add(gridControl1);
            xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            xtraScrollableControl2.Name = "xtraScrollableControl2";
            xtraScrollableControl2.Size = new System.Drawing.Size(947, 303);
            xtraScrollableControl2.TabIndex = 0;
            // 
            // gridControl1
            // 
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.Location = new System.Drawing.Point(0, 0);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemMemoEdit1 });
            gridControl1.Size = new System.Drawing.Size(947, 303);
            gridControl1.TabIndex = 16;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn6 });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsBehavior.ReadOnly = true;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.RowAutoHeight = true;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.DoubleClick += new System.EventHandler(gridView1_DoubleClick);
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Id";
            gridColumn1.FieldName = "status_id";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Name";
            gridColumn2.FieldName = "Status_name";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.UnboundType = DevExpress.Data.UnboundColumnType.String;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 0;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Remarks";
            gridColumn6.ColumnEdit = repositoryItemMemoEdit1;
            gridColumn6.FieldName = "Remarks";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.UnboundType = DevExpress.Data.UnboundColumnType.String;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 1;
            // 
            // repositoryItemMemoEdit1
            // 
            repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // frmStatus
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(947, 488);
            Controls.Add(splitContainerControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmStatus";
            Tag = "Status Master";
            Text = "Status Master";
            Load += new System.EventHandler(XtraForm1_Load);
            Activated += new System.EventHandler(frmStatus_Activated);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmStatus_FormClosing);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textRem.Properties).EndInit();
            xtraScrollableControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.TextEdit textName;
        private DevExpress.XtraEditors.MemoEdit textRem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;

    }
}
