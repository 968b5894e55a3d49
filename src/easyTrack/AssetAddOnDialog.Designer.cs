namespace easyTrack
{
    partial class AssetAddOnDialog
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

        private void InitializeComponent()
        {
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.dateTransfer = new DevExpress.XtraEditors.DateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.textAdd = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.textName = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.textCode = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textRem = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTransfer.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTransfer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAdd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.dateTransfer);
            this.xtraScrollableControl1.Controls.Add(this.label4);
            this.xtraScrollableControl1.Controls.Add(this.labelControl47);
            this.xtraScrollableControl1.Controls.Add(this.textAdd);
            this.xtraScrollableControl1.Controls.Add(this.label1);
            this.xtraScrollableControl1.Controls.Add(this.textName);
            this.xtraScrollableControl1.Controls.Add(this.label3);
            this.xtraScrollableControl1.Controls.Add(this.textCode);
            this.xtraScrollableControl1.Controls.Add(this.label2);
            this.xtraScrollableControl1.Controls.Add(this.label6);
            this.xtraScrollableControl1.Controls.Add(this.textRem);
            this.xtraScrollableControl1.Controls.Add(this.panelControl1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.FireScrollEventOnMouseWheel = true;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(478, 230);
            this.xtraScrollableControl1.TabIndex = 1;
            // 
            // dateTransfer
            // 
            this.dateTransfer.EditValue = null;
            this.dateTransfer.Location = new System.Drawing.Point(13, 145);
            this.dateTransfer.Name = "dateTransfer";
            this.dateTransfer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTransfer.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateTransfer.Size = new System.Drawing.Size(221, 20);
            this.dateTransfer.TabIndex = 241;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 240;
            this.label4.Text = "Transaction Date :";
            // 
            // labelControl47
            // 
            this.labelControl47.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl47.Location = new System.Drawing.Point(89, 181);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(6, 13);
            this.labelControl47.TabIndex = 239;
            this.labelControl47.Text = "*";
            // 
            // textAdd
            // 
            this.textAdd.Location = new System.Drawing.Point(13, 200);
            this.textAdd.Name = "textAdd";
            this.textAdd.Properties.AllowMouseWheel = false;
            this.textAdd.Properties.Mask.BeepOnError = true;
            this.textAdd.Properties.Mask.EditMask = "n2";
            this.textAdd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textAdd.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textAdd.Size = new System.Drawing.Size(221, 20);
            this.textAdd.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 181);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 69;
            this.label1.Text = "Add-On Value :";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(13, 95);
            this.textName.Name = "textName";
            this.textName.Properties.ReadOnly = true;
            this.textName.Size = new System.Drawing.Size(221, 20);
            this.textName.TabIndex = 68;
            this.textName.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 67;
            this.label3.Text = "Description :";
            // 
            // textCode
            // 
            this.textCode.Location = new System.Drawing.Point(13, 43);
            this.textCode.Name = "textCode";
            this.textCode.Properties.ReadOnly = true;
            this.textCode.Size = new System.Drawing.Size(221, 20);
            this.textCode.TabIndex = 66;
            this.textCode.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 65;
            this.label2.Text = "Asset Code : ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(252, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 64;
            this.label6.Text = "Remarks :";
            // 
            // textRem
            // 
            this.textRem.Location = new System.Drawing.Point(251, 43);
            this.textRem.Name = "textRem";
            this.textRem.Size = new System.Drawing.Size(221, 66);
            this.textRem.TabIndex = 2;
            this.textRem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textRem_KeyPress);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton2);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Location = new System.Drawing.Point(254, 175);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(221, 45);
            this.panelControl1.TabIndex = 59;
            // 
            // simpleButton2
            // 
            this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton2.Location = new System.Drawing.Point(109, 12);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 4;
            this.simpleButton2.Text = "Cancel";
            // 
            // simpleButton1
            // 
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton1.Location = new System.Drawing.Point(13, 12);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "AddOn";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // AssetAddOnDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton2;
            this.ClientSize = new System.Drawing.Size(478, 230);
            this.Controls.Add(this.xtraScrollableControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssetAddOnDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Asset AddOn Dialog";
            this.Load += new System.EventHandler(this.AssetAddOnDialog_Load);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTransfer.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTransfer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textAdd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.TextEdit textAdd;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit textName;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit textCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.MemoEdit textRem;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.DateEdit dateTransfer;
        private System.Windows.Forms.Label label4;
    }
}
