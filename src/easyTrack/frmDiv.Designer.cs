namespace easyTrack
{
	partial class frmDiv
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
			// 
			// splitContainerControl1.Panel1
			// 
			this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
			this.splitContainerControl1.Panel1.Text = "Panel1";
			// 
			// splitContainerControl1.Panel2
			// 
			this.splitContainerControl1.Panel2.Controls.Add(this.xtraScrollableControl2);
			this.splitContainerControl1.Panel2.Text = "Panel2";
			this.splitContainerControl1.Size = new System.Drawing.Size(947, 488);
			this.splitContainerControl1.SplitterPosition = 180;
			this.splitContainerControl1.TabIndex = 18;
			this.splitContainerControl1.Text = "splitContainerControl1";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.labelControl47);
			this.groupControl1.Controls.Add(this.label3);
			this.groupControl1.Controls.Add(this.label6);
			this.groupControl1.Controls.Add(this.textName);
			this.groupControl1.Controls.Add(this.textRem);
			this.groupControl1.Location = new System.Drawing.Point(11, 18);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.ShowCaption = false;
			this.groupControl1.Size = new System.Drawing.Size(320, 152);
			this.groupControl1.TabIndex = 62;
			// 
			// labelControl47
			// 
			this.labelControl47.Appearance.ForeColor = System.Drawing.Color.Red;
			this.labelControl47.Location = new System.Drawing.Point(277, 20);
			this.labelControl47.Name = "labelControl47";
			this.labelControl47.Size = new System.Drawing.Size(6, 13);
			this.labelControl47.TabIndex = 238;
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
			this.xtraScrollableControl2.Size = new System.Drawing.Size(947, 303);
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
			this.gridControl1.Size = new System.Drawing.Size(947, 303);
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
			this.gridColumn1.FieldName = "division_id";
			this.gridColumn1.Name = "gridColumn1";
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "Name";
			this.gridColumn2.FieldName = "division_name";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 0;
			this.gridColumn2.Width = 464;
			// 
			// gridColumn6
			// 
			this.gridColumn6.Caption = "Remarks";
			this.gridColumn6.ColumnEdit = this.repositoryItemMemoEdit1;
			this.gridColumn6.FieldName = "Remarks";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 1;
			this.gridColumn6.Width = 200;
			// 
			// repositoryItemMemoEdit1
			// 
			this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
			// 
			// frmDiv
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(947, 488);
			this.Controls.Add(this.splitContainerControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmDiv";
			this.Tag = "Division Master";
			this.Text = "Division Master";
			this.Load += new System.EventHandler(this.XtraForm1_Load);
			this.Activated += new System.EventHandler(this.frmDiv_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDiv_FormClosing);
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

		#endregion

		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.LabelControl labelControl47;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		private DevExpress.XtraEditors.TextEdit textName;
		private DevExpress.XtraEditors.MemoEdit textRem;
	}
}
