namespace easyTrack
{
    partial class frmLogin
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
            this.labelTextLogin = new DevExpress.XtraEditors.LabelControl();
            this.textLogin = new DevExpress.XtraEditors.TextEdit();
            this.labelTextPassword = new DevExpress.XtraEditors.LabelControl();
            this.textPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelLookUpCompany = new DevExpress.XtraEditors.LabelControl();
            this.lookUpCompany = new DevExpress.XtraEditors.LookUpEdit();
            this.btnLogin = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelTextLogin
            // 
            this.labelTextLogin.Location = new System.Drawing.Point(20, 23);
            this.labelTextLogin.Name = "labelTextLogin";
            this.labelTextLogin.Size = new System.Drawing.Size(90, 13);
            this.labelTextLogin.Text = "Login";
            // 
            // textLogin
            // 
            this.textLogin.Location = new System.Drawing.Point(120, 20);
            this.textLogin.Name = "textLogin";
            this.textLogin.Size = new System.Drawing.Size(210, 20);
            this.textLogin.TabIndex = 0;
            // 
            // labelTextPassword
            // 
            this.labelTextPassword.Location = new System.Drawing.Point(20, 53);
            this.labelTextPassword.Name = "labelTextPassword";
            this.labelTextPassword.Size = new System.Drawing.Size(90, 13);
            this.labelTextPassword.Text = "Password";
            // 
            // textPassword
            // 
            this.textPassword.Location = new System.Drawing.Point(120, 50);
            this.textPassword.Name = "textPassword";
            this.textPassword.Size = new System.Drawing.Size(210, 20);
            this.textPassword.TabIndex = 1;
            this.textPassword.Properties.PasswordChar = '*';
            // 
            // labelLookUpCompany
            // 
            this.labelLookUpCompany.Location = new System.Drawing.Point(20, 83);
            this.labelLookUpCompany.Name = "labelLookUpCompany";
            this.labelLookUpCompany.Size = new System.Drawing.Size(90, 13);
            this.labelLookUpCompany.Text = "Company";
            // 
            // lookUpCompany
            // 
            this.lookUpCompany.Location = new System.Drawing.Point(120, 80);
            this.lookUpCompany.Name = "lookUpCompany";
            this.lookUpCompany.Size = new System.Drawing.Size(210, 20);
            this.lookUpCompany.TabIndex = 2;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(150, 120);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(85, 25);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "Login";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(245, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 170);
            this.Controls.Add(this.labelTextLogin);
            this.Controls.Add(this.textLogin);
            this.Controls.Add(this.labelTextPassword);
            this.Controls.Add(this.textPassword);
            this.Controls.Add(this.labelLookUpCompany);
            this.Controls.Add(this.lookUpCompany);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "easyTrack Login";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelTextLogin;
        private DevExpress.XtraEditors.TextEdit textLogin;
        private DevExpress.XtraEditors.LabelControl labelTextPassword;
        private DevExpress.XtraEditors.TextEdit textPassword;
        private DevExpress.XtraEditors.LabelControl labelLookUpCompany;
        private DevExpress.XtraEditors.LookUpEdit lookUpCompany;
        private DevExpress.XtraEditors.SimpleButton btnLogin;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
