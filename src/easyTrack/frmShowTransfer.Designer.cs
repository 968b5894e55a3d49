namespace easyTrack
{
    partial class frmShowTransfer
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textUser = new DevExpress.XtraEditors.TextEdit();
            this.textCustTo = new DevExpress.XtraEditors.TextEdit();
            this.textRoomTo = new DevExpress.XtraEditors.TextEdit();
            this.textBuildTo = new DevExpress.XtraEditors.TextEdit();
            this.textDeptTo = new DevExpress.XtraEditors.TextEdit();
            this.textDivTo = new DevExpress.XtraEditors.TextEdit();
            this.textBranchTo = new DevExpress.XtraEditors.TextEdit();
            this.labelUser = new System.Windows.Forms.Label();
            this.textCust = new DevExpress.XtraEditors.TextEdit();
            this.textRoom = new DevExpress.XtraEditors.TextEdit();
            this.textBuild = new DevExpress.XtraEditors.TextEdit();
            this.textDept = new DevExpress.XtraEditors.TextEdit();
            this.textDiv = new DevExpress.XtraEditors.TextEdit();
            this.textBranch = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblRoom = new DevExpress.XtraEditors.LabelControl();
            this.lblBuild = new DevExpress.XtraEditors.LabelControl();
            this.lblDept = new DevExpress.XtraEditors.LabelControl();
            this.lblDiv = new DevExpress.XtraEditors.LabelControl();
            this.labelBranch = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textName = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.textCode = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.labelRemark = new System.Windows.Forms.Label();
            this.textRem = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCustTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRoomTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBuildTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDeptTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDivTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBranchTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCust.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDept.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDiv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRem.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gridControl1);
            this.panelControl1.Controls.Add(this.textUser);
            this.panelControl1.Controls.Add(this.textCustTo);
            this.panelControl1.Controls.Add(this.textRoomTo);
            this.panelControl1.Controls.Add(this.textBuildTo);
            this.panelControl1.Controls.Add(this.textDeptTo);
            this.panelControl1.Controls.Add(this.textDivTo);
            this.panelControl1.Controls.Add(this.textBranchTo);
            this.panelControl1.Controls.Add(this.labelUser);
            this.panelControl1.Controls.Add(this.textCust);
            this.panelControl1.Controls.Add(this.textRoom);
            this.panelControl1.Controls.Add(this.textBuild);
            this.panelControl1.Controls.Add(this.textDept);
            this.panelControl1.Controls.Add(this.textDiv);
            this.panelControl1.Controls.Add(this.textBranch);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.lblRoom);
            this.panelControl1.Controls.Add(this.lblBuild);
            this.panelControl1.Controls.Add(this.lblDept);
            this.panelControl1.Controls.Add(this.lblDiv);
            this.panelControl1.Controls.Add(this.labelBranch);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.textName);
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.textCode);
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Controls.Add(this.labelRemark);
            this.panelControl1.Controls.Add(this.textRem);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(896, 363);
            this.panelControl1.TabIndex = 0;
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(5, 6);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(318, 325);
            this.gridControl1.TabIndex = 115;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Ref";
            this.gridColumn1.FieldName = "txn_ref";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Asset Code";
            this.gridColumn5.FieldName = "asset_code";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Description";
            this.gridColumn6.FieldName = "asset_name";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            // 
            // textUser
            // 
            this.textUser.Location = new System.Drawing.Point(677, 270);
            this.textUser.Name = "textUser";
            this.textUser.Properties.ReadOnly = true;
            this.textUser.Size = new System.Drawing.Size(183, 20);
            this.textUser.TabIndex = 114;
            this.textUser.TabStop = false;
            // 
            // textCustTo
            // 
            this.textCustTo.Location = new System.Drawing.Point(639, 234);
            this.textCustTo.Name = "textCustTo";
            this.textCustTo.Properties.ReadOnly = true;
            this.textCustTo.Size = new System.Drawing.Size(221, 20);
            this.textCustTo.TabIndex = 113;
            this.textCustTo.TabStop = false;
            // 
            // textRoomTo
            // 
            this.textRoomTo.Location = new System.Drawing.Point(639, 193);
            this.textRoomTo.Name = "textRoomTo";
            this.textRoomTo.Properties.ReadOnly = true;
            this.textRoomTo.Size = new System.Drawing.Size(221, 20);
            this.textRoomTo.TabIndex = 112;
            this.textRoomTo.TabStop = false;
            // 
            // textBuildTo
            // 
            this.textBuildTo.Location = new System.Drawing.Point(639, 152);
            this.textBuildTo.Name = "textBuildTo";
            this.textBuildTo.Properties.ReadOnly = true;
            this.textBuildTo.Size = new System.Drawing.Size(221, 20);
            this.textBuildTo.TabIndex = 111;
            this.textBuildTo.TabStop = false;
            // 
            // textDeptTo
            // 
            this.textDeptTo.Location = new System.Drawing.Point(639, 111);
            this.textDeptTo.Name = "textDeptTo";
            this.textDeptTo.Properties.ReadOnly = true;
            this.textDeptTo.Size = new System.Drawing.Size(221, 20);
            this.textDeptTo.TabIndex = 110;
            this.textDeptTo.TabStop = false;
            // 
            // textDivTo
            // 
            this.textDivTo.Location = new System.Drawing.Point(639, 70);
            this.textDivTo.Name = "textDivTo";
            this.textDivTo.Properties.ReadOnly = true;
            this.textDivTo.Size = new System.Drawing.Size(221, 20);
            this.textDivTo.TabIndex = 109;
            this.textDivTo.TabStop = false;
            // 
            // textBranchTo
            // 
            this.textBranchTo.Location = new System.Drawing.Point(639, 29);
            this.textBranchTo.Name = "textBranchTo";
            this.textBranchTo.Properties.ReadOnly = true;
            this.textBranchTo.Size = new System.Drawing.Size(221, 20);
            this.textBranchTo.TabIndex = 108;
            this.textBranchTo.TabStop = false;
            // 
            // labelUser
            // 
            this.labelUser.AutoSize = true;
            this.labelUser.Location = new System.Drawing.Point(616, 274);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(51, 13);
            this.labelUser.TabIndex = 106;
            this.labelUser.Text = "Sent by :";
            // 
            // textCust
            // 
            this.textCust.Location = new System.Drawing.Point(412, 234);
            this.textCust.Name = "textCust";
            this.textCust.Properties.ReadOnly = true;
            this.textCust.Size = new System.Drawing.Size(221, 20);
            this.textCust.TabIndex = 105;
            this.textCust.TabStop = false;
            // 
            // textRoom
            // 
            this.textRoom.Location = new System.Drawing.Point(412, 193);
            this.textRoom.Name = "textRoom";
            this.textRoom.Properties.ReadOnly = true;
            this.textRoom.Size = new System.Drawing.Size(221, 20);
            this.textRoom.TabIndex = 104;
            this.textRoom.TabStop = false;
            // 
            // textBuild
            // 
            this.textBuild.Location = new System.Drawing.Point(412, 152);
            this.textBuild.Name = "textBuild";
            this.textBuild.Properties.ReadOnly = true;
            this.textBuild.Size = new System.Drawing.Size(221, 20);
            this.textBuild.TabIndex = 103;
            this.textBuild.TabStop = false;
            // 
            // textDept
            // 
            this.textDept.Location = new System.Drawing.Point(412, 111);
            this.textDept.Name = "textDept";
            this.textDept.Properties.ReadOnly = true;
            this.textDept.Size = new System.Drawing.Size(221, 20);
            this.textDept.TabIndex = 102;
            this.textDept.TabStop = false;
            // 
            // textDiv
            // 
            this.textDiv.Location = new System.Drawing.Point(412, 70);
            this.textDiv.Name = "textDiv";
            this.textDiv.Properties.ReadOnly = true;
            this.textDiv.Size = new System.Drawing.Size(221, 20);
            this.textDiv.TabIndex = 101;
            this.textDiv.TabStop = false;
            // 
            // textBranch
            // 
            this.textBranch.Location = new System.Drawing.Point(412, 29);
            this.textBranch.Name = "textBranch";
            this.textBranch.Properties.ReadOnly = true;
            this.textBranch.Size = new System.Drawing.Size(221, 20);
            this.textBranch.TabIndex = 100;
            this.textBranch.TabStop = false;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(329, 238);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(48, 13);
            this.labelControl8.TabIndex = 99;
            this.labelControl8.Text = "Custodian";
            // 
            // lblRoom
            // 
            this.lblRoom.Location = new System.Drawing.Point(329, 197);
            this.lblRoom.Name = "lblRoom";
            this.lblRoom.Size = new System.Drawing.Size(27, 13);
            this.lblRoom.TabIndex = 98;
            this.lblRoom.Text = "Room";
            // 
            // lblBuild
            // 
            this.lblBuild.Location = new System.Drawing.Point(329, 156);
            this.lblBuild.Name = "lblBuild";
            this.lblBuild.Size = new System.Drawing.Size(36, 13);
            this.lblBuild.TabIndex = 97;
            this.lblBuild.Text = "Building";
            // 
            // lblDept
            // 
            this.lblDept.Location = new System.Drawing.Point(329, 115);
            this.lblDept.Name = "lblDept";
            this.lblDept.Size = new System.Drawing.Size(57, 13);
            this.lblDept.TabIndex = 96;
            this.lblDept.Text = "Department";
            // 
            // lblDiv
            // 
            this.lblDiv.Location = new System.Drawing.Point(329, 74);
            this.lblDiv.Name = "lblDiv";
            this.lblDiv.Size = new System.Drawing.Size(36, 13);
            this.lblDiv.TabIndex = 95;
            this.lblDiv.Text = "Division";
            // 
            // labelBranch
            // 
            this.labelBranch.Location = new System.Drawing.Point(329, 33);
            this.labelBranch.Name = "labelBranch";
            this.labelBranch.Size = new System.Drawing.Size(33, 13);
            this.labelBranch.TabIndex = 94;
            this.labelBranch.Text = "Branch";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Location = new System.Drawing.Point(640, 6);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(14, 13);
            this.labelControl2.TabIndex = 93;
            this.labelControl2.Text = "To";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Location = new System.Drawing.Point(412, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(29, 13);
            this.labelControl1.TabIndex = 92;
            this.labelControl1.Text = "From";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(670, 337);
            this.textName.Name = "textName";
            this.textName.Properties.ReadOnly = true;
            this.textName.Size = new System.Drawing.Size(198, 20);
            this.textName.TabIndex = 91;
            this.textName.TabStop = false;
            this.textName.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(619, 341);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 90;
            this.label3.Text = "Name :";
            this.label3.Visible = false;
            // 
            // textCode
            // 
            this.textCode.Location = new System.Drawing.Point(412, 337);
            this.textCode.Name = "textCode";
            this.textCode.Properties.ReadOnly = true;
            this.textCode.Size = new System.Drawing.Size(198, 20);
            this.textCode.TabIndex = 89;
            this.textCode.TabStop = false;
            this.textCode.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(360, 341);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 88;
            this.label2.Text = "Code : ";
            this.label2.Visible = false;
            // 
            // labelRemark
            // 
            this.labelRemark.AutoSize = true;
            this.labelRemark.Location = new System.Drawing.Point(329, 277);
            this.labelRemark.Name = "labelRemark";
            this.labelRemark.Size = new System.Drawing.Size(55, 13);
            this.labelRemark.TabIndex = 86;
            this.labelRemark.Text = "Remarks :";
            // 
            // textRem
            // 
            this.textRem.Location = new System.Drawing.Point(412, 273);
            this.textRem.Name = "textRem";
            this.textRem.Properties.ReadOnly = true;
            this.textRem.Size = new System.Drawing.Size(198, 58);
            this.textRem.TabIndex = 87;
            this.textRem.TabStop = false;
            // 
            // frmShowTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 363);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShowTransfer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Show Transfer Details";
            this.Load += new System.EventHandler(this.frmShowTransfer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCustTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRoomTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBuildTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDeptTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDivTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBranchTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCust.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDept.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDiv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRem.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit textCustTo;
        private DevExpress.XtraEditors.TextEdit textRoomTo;
        private DevExpress.XtraEditors.TextEdit textBuildTo;
        private DevExpress.XtraEditors.TextEdit textDeptTo;
        private DevExpress.XtraEditors.TextEdit textDivTo;
        private DevExpress.XtraEditors.TextEdit textBranchTo;
        private System.Windows.Forms.Label labelUser;
        private DevExpress.XtraEditors.TextEdit textCust;
        private DevExpress.XtraEditors.TextEdit textRoom;
        private DevExpress.XtraEditors.TextEdit textBuild;
        private DevExpress.XtraEditors.TextEdit textDept;
        private DevExpress.XtraEditors.TextEdit textDiv;
        private DevExpress.XtraEditors.TextEdit textBranch;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblRoom;
        private DevExpress.XtraEditors.LabelControl lblBuild;
        private DevExpress.XtraEditors.LabelControl lblDept;
        private DevExpress.XtraEditors.LabelControl lblDiv;
        private DevExpress.XtraEditors.LabelControl labelBranch;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textName;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit textCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelRemark;
        private DevExpress.XtraEditors.MemoEdit textRem;
        private DevExpress.XtraEditors.TextEdit textUser;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    }
}
