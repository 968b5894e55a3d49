namespace easyTrack {
    #region Using Directives
     
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTreeList;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    #endregion

    partial class frmAsetsChkInOut {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.radioCheckInOut = new DevExpress.XtraEditors.RadioGroup();
            this.textRemarks = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btn_save = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioCheckInOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRemarks.Properties)).BeginInit();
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
            this.splitContainerControl1.Panel1.Controls.Add(this.radioCheckInOut);
            this.splitContainerControl1.Panel1.Controls.Add(this.textRemarks);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl1);
            this.splitContainerControl1.Panel1.Controls.Add(this.btn_save);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(884, 378);
            this.splitContainerControl1.SplitterPosition = 37;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // radioCheckInOut
            // 
            this.radioCheckInOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.radioCheckInOut.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.radioCheckInOut.EditValue = "0";
            this.radioCheckInOut.Location = new System.Drawing.Point(57, 4);
            this.radioCheckInOut.Name = "radioCheckInOut";
            this.radioCheckInOut.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioCheckInOut.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioCheckInOut.Properties.Appearance.Options.UseBackColor = true;
            this.radioCheckInOut.Properties.Appearance.Options.UseFont = true;
            this.radioCheckInOut.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioCheckInOut.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Check Out"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Check In")});
            this.radioCheckInOut.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radioCheckInOut.Size = new System.Drawing.Size(185, 30);
            this.radioCheckInOut.TabIndex = 6;
            this.radioCheckInOut.SelectedIndexChanged += new System.EventHandler(this.radioCheckInOut_SelectedIndexChanged);
            // 
            // textRemarks
            // 
            this.textRemarks.Location = new System.Drawing.Point(323, 6);
            this.textRemarks.Name = "textRemarks";
            this.textRemarks.Size = new System.Drawing.Size(225, 20);
            this.textRemarks.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(267, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(50, 16);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Remarks";
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(554, 4);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(89, 23);
            this.btn_save.TabIndex = 3;
            this.btn_save.Text = "Process";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // frmAsetsChkInOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 378);
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAsetsChkInOut";
            this.Text = "Asset CheckIn CheckOut";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAsetsChkInOut_FormClosing);
            this.Load += new System.EventHandler(this.frmAsetsChkInOut_Load);
            this.Activated += new System.EventHandler(this.frmAsetsChkInOut_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioCheckInOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRemarks.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private SplitContainerControl splitContainerControl1;
        private global::DevExpress.XtraGrid.GridControl gridControl1;
        private global::DevExpress.XtraGrid.Columns.GridColumn gc;
        private CheckMarkSelection selection;
        private SimpleButton btn_save;
        private TextEdit textRemarks;
        private LabelControl labelControl1;
        private RadioGroup radioCheckInOut;
    }
}
