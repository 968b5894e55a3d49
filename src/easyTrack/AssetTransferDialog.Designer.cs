namespace easyTrack
{
    partial class AssetTransferDialog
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
            this.label2 = new System.Windows.Forms.Label();
            this.textCode = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.textName = new DevExpress.XtraEditors.TextEdit();
            this.labelFrom = new System.Windows.Forms.Label();
            this.labelTo = new System.Windows.Forms.Label();
            this.labelBranch = new System.Windows.Forms.Label();
            this.branchFrom = new DevExpress.XtraEditors.LookUpEdit();
            this.branchTo = new DevExpress.XtraEditors.LookUpEdit();
            this.labelDiv = new System.Windows.Forms.Label();
            this.divFrom = new DevExpress.XtraEditors.LookUpEdit();
            this.divTo = new DevExpress.XtraEditors.LookUpEdit();
            this.labelDept = new System.Windows.Forms.Label();
            this.deptFrom = new DevExpress.XtraEditors.LookUpEdit();
            this.deptTo = new DevExpress.XtraEditors.LookUpEdit();
            this.labelBuild = new System.Windows.Forms.Label();
            this.buildFrom = new DevExpress.XtraEditors.LookUpEdit();
            this.buildTo = new DevExpress.XtraEditors.LookUpEdit();
            this.labelRoom = new System.Windows.Forms.Label();
            this.roomFrom = new DevExpress.XtraEditors.LookUpEdit();
            this.roomTo = new DevExpress.XtraEditors.LookUpEdit();
            this.labelCust = new System.Windows.Forms.Label();
            this.custFrom = new DevExpress.XtraEditors.LookUpEdit();
            this.custTo = new DevExpress.XtraEditors.LookUpEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTransfer = new DevExpress.XtraEditors.DateEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.textRem = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.branchFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.branchTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.divTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deptFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deptTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buildFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buildTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roomFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roomTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTransfer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRem.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 13);
            this.label2.Name = "label2";
            this.label2.TabIndex = 20;
            this.label2.Text = "Asset Code :";
            // 
            // textCode
            // 
            this.textCode.Location = new System.Drawing.Point(13, 30);
            this.textCode.Name = "textCode";
            this.textCode.Properties.ReadOnly = true;
            this.textCode.Size = new System.Drawing.Size(221, 20);
            this.textCode.TabIndex = 21;
            this.textCode.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(252, 13);
            this.label3.Name = "label3";
            this.label3.TabIndex = 22;
            this.label3.Text = "Description :";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(252, 30);
            this.textName.Name = "textName";
            this.textName.Properties.ReadOnly = true;
            this.textName.Size = new System.Drawing.Size(221, 20);
            this.textName.TabIndex = 23;
            this.textName.TabStop = false;
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new System.Drawing.Point(13, 60);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.TabIndex = 24;
            this.labelFrom.Text = "From";
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(252, 60);
            this.labelTo.Name = "labelTo";
            this.labelTo.TabIndex = 25;
            this.labelTo.Text = "To";
            // 
            // labelBranch
            // 
            this.labelBranch.AutoSize = true;
            this.labelBranch.Location = new System.Drawing.Point(13, 80);
            this.labelBranch.Name = "labelBranch";
            this.labelBranch.TabIndex = 30;
            this.labelBranch.Text = "Branch :";
            // 
            // branchFrom
            // 
            this.branchFrom.Location = new System.Drawing.Point(13, 96);
            this.branchFrom.Name = "branchFrom";
            this.branchFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.branchFrom.Properties.NullText = "";
            this.branchFrom.Properties.ReadOnly = true;
            this.branchFrom.Size = new System.Drawing.Size(221, 20);
            this.branchFrom.TabIndex = 40;
            this.branchFrom.TabStop = false;
            // 
            // branchTo
            // 
            this.branchTo.Location = new System.Drawing.Point(252, 96);
            this.branchTo.Name = "branchTo";
            this.branchTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.branchTo.Properties.NullText = "";
            this.branchTo.Size = new System.Drawing.Size(221, 20);
            this.branchTo.TabIndex = 0;
            // 
            // labelDiv
            // 
            this.labelDiv.AutoSize = true;
            this.labelDiv.Location = new System.Drawing.Point(13, 122);
            this.labelDiv.Name = "labelDiv";
            this.labelDiv.TabIndex = 31;
            this.labelDiv.Text = "Division :";
            // 
            // divFrom
            // 
            this.divFrom.Location = new System.Drawing.Point(13, 138);
            this.divFrom.Name = "divFrom";
            this.divFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.divFrom.Properties.NullText = "";
            this.divFrom.Properties.ReadOnly = true;
            this.divFrom.Size = new System.Drawing.Size(221, 20);
            this.divFrom.TabIndex = 41;
            this.divFrom.TabStop = false;
            // 
            // divTo
            // 
            this.divTo.Location = new System.Drawing.Point(252, 138);
            this.divTo.Name = "divTo";
            this.divTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.divTo.Properties.NullText = "";
            this.divTo.Size = new System.Drawing.Size(221, 20);
            this.divTo.TabIndex = 1;
            // 
            // labelDept
            // 
            this.labelDept.AutoSize = true;
            this.labelDept.Location = new System.Drawing.Point(13, 164);
            this.labelDept.Name = "labelDept";
            this.labelDept.TabIndex = 32;
            this.labelDept.Text = "Department :";
            // 
            // deptFrom
            // 
            this.deptFrom.Location = new System.Drawing.Point(13, 180);
            this.deptFrom.Name = "deptFrom";
            this.deptFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deptFrom.Properties.NullText = "";
            this.deptFrom.Properties.ReadOnly = true;
            this.deptFrom.Size = new System.Drawing.Size(221, 20);
            this.deptFrom.TabIndex = 42;
            this.deptFrom.TabStop = false;
            // 
            // deptTo
            // 
            this.deptTo.Location = new System.Drawing.Point(252, 180);
            this.deptTo.Name = "deptTo";
            this.deptTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deptTo.Properties.NullText = "";
            this.deptTo.Size = new System.Drawing.Size(221, 20);
            this.deptTo.TabIndex = 2;
            // 
            // labelBuild
            // 
            this.labelBuild.AutoSize = true;
            this.labelBuild.Location = new System.Drawing.Point(13, 206);
            this.labelBuild.Name = "labelBuild";
            this.labelBuild.TabIndex = 33;
            this.labelBuild.Text = "Building :";
            // 
            // buildFrom
            // 
            this.buildFrom.Location = new System.Drawing.Point(13, 222);
            this.buildFrom.Name = "buildFrom";
            this.buildFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.buildFrom.Properties.NullText = "";
            this.buildFrom.Properties.ReadOnly = true;
            this.buildFrom.Size = new System.Drawing.Size(221, 20);
            this.buildFrom.TabIndex = 43;
            this.buildFrom.TabStop = false;
            // 
            // buildTo
            // 
            this.buildTo.Location = new System.Drawing.Point(252, 222);
            this.buildTo.Name = "buildTo";
            this.buildTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.buildTo.Properties.NullText = "";
            this.buildTo.Size = new System.Drawing.Size(221, 20);
            this.buildTo.TabIndex = 3;
            // 
            // labelRoom
            // 
            this.labelRoom.AutoSize = true;
            this.labelRoom.Location = new System.Drawing.Point(13, 248);
            this.labelRoom.Name = "labelRoom";
            this.labelRoom.TabIndex = 34;
            this.labelRoom.Text = "Room :";
            // 
            // roomFrom
            // 
            this.roomFrom.Location = new System.Drawing.Point(13, 264);
            this.roomFrom.Name = "roomFrom";
            this.roomFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.roomFrom.Properties.NullText = "";
            this.roomFrom.Properties.ReadOnly = true;
            this.roomFrom.Size = new System.Drawing.Size(221, 20);
            this.roomFrom.TabIndex = 44;
            this.roomFrom.TabStop = false;
            // 
            // roomTo
            // 
            this.roomTo.Location = new System.Drawing.Point(252, 264);
            this.roomTo.Name = "roomTo";
            this.roomTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.roomTo.Properties.NullText = "";
            this.roomTo.Size = new System.Drawing.Size(221, 20);
            this.roomTo.TabIndex = 4;
            // 
            // labelCust
            // 
            this.labelCust.AutoSize = true;
            this.labelCust.Location = new System.Drawing.Point(13, 290);
            this.labelCust.Name = "labelCust";
            this.labelCust.TabIndex = 35;
            this.labelCust.Text = "Custodian :";
            // 
            // custFrom
            // 
            this.custFrom.Location = new System.Drawing.Point(13, 306);
            this.custFrom.Name = "custFrom";
            this.custFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custFrom.Properties.NullText = "";
            this.custFrom.Properties.ReadOnly = true;
            this.custFrom.Size = new System.Drawing.Size(221, 20);
            this.custFrom.TabIndex = 45;
            this.custFrom.TabStop = false;
            // 
            // custTo
            // 
            this.custTo.Location = new System.Drawing.Point(252, 306);
            this.custTo.Name = "custTo";
            this.custTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custTo.Properties.NullText = "";
            this.custTo.Size = new System.Drawing.Size(221, 20);
            this.custTo.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 332);
            this.label4.Name = "label4";
            this.label4.TabIndex = 50;
            this.label4.Text = "Transfer Date :";
            // 
            // dateTransfer
            // 
            this.dateTransfer.EditValue = null;
            this.dateTransfer.Location = new System.Drawing.Point(13, 348);
            this.dateTransfer.Name = "dateTransfer";
            this.dateTransfer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTransfer.Size = new System.Drawing.Size(221, 20);
            this.dateTransfer.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(252, 332);
            this.label6.Name = "label6";
            this.label6.TabIndex = 51;
            this.label6.Text = "Remarks :";
            // 
            // textRem
            // 
            this.textRem.Location = new System.Drawing.Point(252, 348);
            this.textRem.Name = "textRem";
            this.textRem.Size = new System.Drawing.Size(221, 60);
            this.textRem.TabIndex = 7;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(317, 420);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 8;
            this.simpleButton1.Text = "Save";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton2.Location = new System.Drawing.Point(398, 420);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 9;
            this.simpleButton2.Text = "Cancel";
            // 
            // AssetTransferDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton2;
            this.ClientSize = new System.Drawing.Size(486, 455);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.labelFrom);
            this.Controls.Add(this.labelTo);
            this.Controls.Add(this.labelBranch);
            this.Controls.Add(this.branchFrom);
            this.Controls.Add(this.branchTo);
            this.Controls.Add(this.labelDiv);
            this.Controls.Add(this.divFrom);
            this.Controls.Add(this.divTo);
            this.Controls.Add(this.labelDept);
            this.Controls.Add(this.deptFrom);
            this.Controls.Add(this.deptTo);
            this.Controls.Add(this.labelBuild);
            this.Controls.Add(this.buildFrom);
            this.Controls.Add(this.buildTo);
            this.Controls.Add(this.labelRoom);
            this.Controls.Add(this.roomFrom);
            this.Controls.Add(this.roomTo);
            this.Controls.Add(this.labelCust);
            this.Controls.Add(this.custFrom);
            this.Controls.Add(this.custTo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateTransfer);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textRem);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssetTransferDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Asset Transfer";
            this.Load += new System.EventHandler(this.AssetTransferDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.branchFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.branchTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.divTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deptFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deptTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buildFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buildTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roomFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roomTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTransfer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRem.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit textCode;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit textName;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.Label labelBranch;
        private DevExpress.XtraEditors.LookUpEdit branchFrom;
        private DevExpress.XtraEditors.LookUpEdit branchTo;
        private System.Windows.Forms.Label labelDiv;
        private DevExpress.XtraEditors.LookUpEdit divFrom;
        private DevExpress.XtraEditors.LookUpEdit divTo;
        private System.Windows.Forms.Label labelDept;
        private DevExpress.XtraEditors.LookUpEdit deptFrom;
        private DevExpress.XtraEditors.LookUpEdit deptTo;
        private System.Windows.Forms.Label labelBuild;
        private DevExpress.XtraEditors.LookUpEdit buildFrom;
        private DevExpress.XtraEditors.LookUpEdit buildTo;
        private System.Windows.Forms.Label labelRoom;
        private DevExpress.XtraEditors.LookUpEdit roomFrom;
        private DevExpress.XtraEditors.LookUpEdit roomTo;
        private System.Windows.Forms.Label labelCust;
        private DevExpress.XtraEditors.LookUpEdit custFrom;
        private DevExpress.XtraEditors.LookUpEdit custTo;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.DateEdit dateTransfer;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.MemoEdit textRem;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
    }
}
