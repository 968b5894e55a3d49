namespace easyTrack
{
    partial class frmTransfercustom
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
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.asset_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.asset_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.From_Branch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.To_Branch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.From_Division = new DevExpress.XtraGrid.Columns.GridColumn();
            this.To_Division = new DevExpress.XtraGrid.Columns.GridColumn();
            this.From_Dept = new DevExpress.XtraGrid.Columns.GridColumn();
            this.To_Department = new DevExpress.XtraGrid.Columns.GridColumn();
            this.From_Building = new DevExpress.XtraGrid.Columns.GridColumn();
            this.To_Building = new DevExpress.XtraGrid.Columns.GridColumn();
            this.From_Room = new DevExpress.XtraGrid.Columns.GridColumn();
            this.To_Room = new DevExpress.XtraGrid.Columns.GridColumn();
            this.From_custodian = new DevExpress.XtraGrid.Columns.GridColumn();
            this.To_Custodian = new DevExpress.XtraGrid.Columns.GridColumn();


            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(884, 378);
            this.splitContainerControl1.SplitterPosition = 26;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(884, 347);
            this.gridControl1.TabIndex = 18;
            this.gridControl1.TabStop = false;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.asset_code,
            this.asset_name,
            this.From_Branch,
            this.To_Branch,
            this.From_Division,
            this.To_Division,
            this.From_Dept,
            this.To_Department,
            this.From_Building,
            this.To_Building,
            this.From_Room,
            this.To_Room,
            this.From_custodian,
            this.To_Custodian
            });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // asset_code
            // 
            this.asset_code.AppearanceCell.Options.HighPriority = true;
            this.asset_code.Caption = "Asset Code";
            this.asset_code.FieldName = "asset_code";
            this.asset_code.Name = "asset_code";
            this.asset_code.OptionsColumn.AllowEdit = false;
            this.asset_code.OptionsColumn.ReadOnly = true;
            this.asset_code.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.asset_code.Visible = true;
            this.asset_code.VisibleIndex = 0;
            // 
            // asset_name
            // 
            this.asset_name.Caption = "Description";
            this.asset_name.FieldName = "asset_name";
            this.asset_name.Name = "asset_name";
            this.asset_name.OptionsColumn.AllowEdit = false;
            this.asset_name.OptionsColumn.ReadOnly = true;
            this.asset_name.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.asset_name.Visible = true;
            this.asset_name.VisibleIndex = 1;

            // 
            // From_Branch
            // 
            this.From_Branch.Caption = "FROM BRANCH";
            this.From_Branch.FieldName = "FROM_BRANCHNAME";
            this.From_Branch.Name = "From_Branch";
            this.From_Branch.Visible = true;
            this.From_Branch.VisibleIndex = 2;
            // 
            // To_Branch
            // 
            this.To_Branch.Caption = "TO BRANCH";
            this.To_Branch.FieldName = "TO_BRANCHNAME";
            this.To_Branch.Name = "To_Branch";
            this.To_Branch.Visible = true;
            this.To_Branch.VisibleIndex = 3;
            // 
            // From_Division
            // 
            this.From_Division.Caption = "FROM DIVISION";
            this.From_Division.FieldName = "FROM_DIVISION";
            this.From_Division.Name = "From_Division";
            this.From_Division.Visible = true;
            this.From_Division.VisibleIndex = 4;
            // 
            // To_Division
            // 
            this.To_Division.Caption = "TO DIVISION";
            this.To_Division.FieldName = "TO_DIVISION";
            this.To_Division.Name = "To_Division";
            this.To_Division.Visible = true;
            this.To_Division.VisibleIndex = 5;
            // 
            // From_Dept
            // 
            this.From_Dept.Caption = "FROM DEPARTMENT";
            this.From_Dept.FieldName = "FROM_DEPARTMENT";
            this.From_Dept.Name = "From_Dept";
            this.From_Dept.Visible = true;
            this.From_Dept.VisibleIndex = 6;
            // 
            // To_Department
            // 
            this.To_Department.Caption = "TO DEPARTMENT";
            this.To_Department.FieldName = "TO_DEPARTMENT";
            this.To_Department.Name = "To_Department";
            this.To_Department.Visible = true;
            this.To_Department.VisibleIndex = 7;
            // 
            // From_Building
            // 
            this.From_Building.Caption = "FROM BUILDING";
            this.From_Building.FieldName = "FROM_BUILDING";
            this.From_Building.Name = "From_Building";
            this.From_Building.Visible = true;
            this.From_Building.VisibleIndex = 8;
            // 
            // To_Building
            // 
            this.To_Building.Caption = "TO BUILDING";
            this.To_Building.FieldName = "TO_BUILDING";
            this.To_Building.Name = "To_Building";
            this.To_Building.Visible = true;
            this.To_Building.VisibleIndex = 9;
            // 
            // From_Room
            // 
            this.From_Room.Caption = "FROM ROOM";
            this.From_Room.FieldName = "FROM_ROOM";
            this.From_Room.Name = "From_Room";
            this.From_Room.Visible = true;
            this.From_Room.VisibleIndex = 10;
            // 
            // To_Room
            // 
            this.To_Room.Caption = "TO ROOM";
            this.To_Room.FieldName = "TO_ROOM";
            this.To_Room.Name = "To_Room";
            this.To_Room.Visible = true;
            this.To_Room.VisibleIndex = 11;
            // 
            // From_custodian
            // 
            this.From_custodian.Caption = "FROM CUSTODIAN";
            this.From_custodian.FieldName = "FROM_CUSTODIAN";
            this.From_custodian.Name = "From_custodian";
            this.From_custodian.Visible = true;
            this.From_custodian.VisibleIndex = 12;
            // 
            // To_Custodian
            // 
            this.To_Custodian.Caption = "TO CUSTODIAN";
            this.To_Custodian.FieldName = "TO_CUSTODIAN";
            this.To_Custodian.Name = "To_Custodian";
            this.To_Custodian.Visible = true;
            this.To_Custodian.VisibleIndex = 13;

            // 
            // frmTransfercustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 378);
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTransfercustom";
            this.Text = "Assets Transfer View";
            this.Load += new System.EventHandler(this.frmTransfercustom_Load);
            this.Activated += new System.EventHandler(this.frmTransfercustom_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTransfercustom_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn asset_code;
        private DevExpress.XtraGrid.Columns.GridColumn asset_name;
        private DevExpress.XtraGrid.Columns.GridColumn From_Branch;
        private DevExpress.XtraGrid.Columns.GridColumn To_Branch;
        private DevExpress.XtraGrid.Columns.GridColumn From_Division;
        private DevExpress.XtraGrid.Columns.GridColumn To_Division;
        private DevExpress.XtraGrid.Columns.GridColumn From_Dept;
        private DevExpress.XtraGrid.Columns.GridColumn To_Department;
        private DevExpress.XtraGrid.Columns.GridColumn From_Building;
        private DevExpress.XtraGrid.Columns.GridColumn To_Building;
        private DevExpress.XtraGrid.Columns.GridColumn From_Room;
        private DevExpress.XtraGrid.Columns.GridColumn To_Room;
        private DevExpress.XtraGrid.Columns.GridColumn From_custodian;
        private DevExpress.XtraGrid.Columns.GridColumn To_Custodian;
    }
}
