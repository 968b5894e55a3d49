using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Card.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;

namespace easyTrack
{
    partial class frmCheckInOutcustom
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

        #region Component Designer generated code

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
            this.ckStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Txnid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Uid = new DevExpress.XtraGrid.Columns.GridColumn();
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
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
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
            this.ckStatus,
            this.Txnid,
            this.txDate,
            this.rem,
            this.Uid});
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
            this.asset_code.FieldName = "Asset_Code";
            this.asset_code.Name = "asset_code";
            this.asset_code.OptionsColumn.AllowEdit = false;
            this.asset_code.OptionsColumn.ReadOnly = true;
            this.asset_code.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.asset_code.Visible = true;
            this.asset_code.VisibleIndex = 0;
            this.asset_code.Width = 100;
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
            this.asset_name.Width = 300;
            // 
            // ckStatus
            // 
            this.ckStatus.Caption = "Check Status";
            this.ckStatus.FieldName = "CheckStatus";
            this.ckStatus.Name = "ckStatus";
            this.ckStatus.Visible = true;
            this.ckStatus.VisibleIndex = 2;
            // 
            // Txnid
            // 
            this.Txnid.Caption = "Txn ID";
            this.Txnid.FieldName = "Txn_Id";
            this.Txnid.Name = "Txnid";
            this.Txnid.Visible = true;
            this.Txnid.VisibleIndex = 3;
            // 
            // txDate
            // 
            this.txDate.Caption = "Txn Date";
            this.txDate.FieldName = "Txn_date";
            this.txDate.Name = "txDate";
            this.txDate.Visible = true;
            this.txDate.VisibleIndex = 4;
            // 
            // rem
            // 
            this.rem.Caption = "Remark";
            this.rem.FieldName = "Remark";
            this.rem.Name = "rem";
            this.rem.Visible = true;
            this.rem.VisibleIndex = 5;
            this.rem.Width = 150;
            // 
            // Uid
            // 
            this.Uid.Caption = "User Id";
            this.Uid.FieldName = "user_id";
            this.Uid.Name = "Uid";
            this.Uid.Visible = true;
            this.Uid.VisibleIndex = 6;
            this.Uid.Width = 100;
            // 
            // frmCheckInOutcustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 378);
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCheckInOutcustom";
            this.Text = "Assets Transfer Custom View";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCheckInOutcustom_FormClosing);
            this.Load += new System.EventHandler(this.frmCheckInOutcustom_Load);
            this.Activated += new System.EventHandler(this.frmCheckInOutcustom_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn gc;
        private SplitContainerControl splitContainerControl1;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn asset_code;
        private GridColumn asset_name;
        private GridColumn ckStatus;
        private GridColumn Txnid;
        private GridColumn txDate;
        private GridColumn rem;
        private GridColumn Uid;
    }
}
