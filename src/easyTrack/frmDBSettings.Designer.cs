namespace easyTrack
{
    partial class frmDBSettings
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
            this.labelTextServer = new DevExpress.XtraEditors.LabelControl();
            this.textServer = new DevExpress.XtraEditors.TextEdit();
            this.labelTextDatabase = new DevExpress.XtraEditors.LabelControl();
            this.textDatabase = new DevExpress.XtraEditors.TextEdit();
            this.labelTextUser = new DevExpress.XtraEditors.LabelControl();
            this.textUser = new DevExpress.XtraEditors.TextEdit();
            this.labelTextPassword = new DevExpress.XtraEditors.LabelControl();
            this.textPassword = new DevExpress.XtraEditors.TextEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelTextServer
            // 
            this.labelTextServer.Location = new System.Drawing.Point(20, 23);
            this.labelTextServer.Name = "labelTextServer";
            this.labelTextServer.Size = new System.Drawing.Size(90, 13);
            this.labelTextServer.Text = "Server";
            // 
            // textServer
            // 
            this.textServer.Location = new System.Drawing.Point(120, 20);
            this.textServer.Name = "textServer";
            this.textServer.Size = new System.Drawing.Size(210, 20);
            this.textServer.TabIndex = 0;
            // 
            // labelTextDatabase
            // 
            this.labelTextDatabase.Location = new System.Drawing.Point(20, 53);
            this.labelTextDatabase.Name = "labelTextDatabase";
            this.labelTextDatabase.Size = new System.Drawing.Size(90, 13);
            this.labelTextDatabase.Text = "Database";
            // 
            // textDatabase
            // 
            this.textDatabase.Location = new System.Drawing.Point(120, 50);
            this.textDatabase.Name = "textDatabase";
            this.textDatabase.Size = new System.Drawing.Size(210, 20);
            this.textDatabase.TabIndex = 1;
            this.textDatabase.Text = "FATS";
            // 
            // labelTextUser
            // 
            this.labelTextUser.Location = new System.Drawing.Point(20, 83);
            this.labelTextUser.Name = "labelTextUser";
            this.labelTextUser.Size = new System.Drawing.Size(90, 13);
            this.labelTextUser.Text = "Login";
            // 
            // textUser
            // 
            this.textUser.Location = new System.Drawing.Point(120, 80);
            this.textUser.Name = "textUser";
            this.textUser.Size = new System.Drawing.Size(210, 20);
            this.textUser.TabIndex = 2;
            // 
            // labelTextPassword
            // 
            this.labelTextPassword.Location = new System.Drawing.Point(20, 113);
            this.labelTextPassword.Name = "labelTextPassword";
            this.labelTextPassword.Size = new System.Drawing.Size(90, 13);
            this.labelTextPassword.Text = "Password";
            // 
            // textPassword
            // 
            this.textPassword.Location = new System.Drawing.Point(120, 110);
            this.textPassword.Name = "textPassword";
            this.textPassword.Size = new System.Drawing.Size(210, 20);
            this.textPassword.TabIndex = 3;
            this.textPassword.Properties.PasswordChar = '*';
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(150, 150);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 25);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(245, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmDBSettings
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 200);
            this.Controls.Add(this.labelTextServer);
            this.Controls.Add(this.textServer);
            this.Controls.Add(this.labelTextDatabase);
            this.Controls.Add(this.textDatabase);
            this.Controls.Add(this.labelTextUser);
            this.Controls.Add(this.textUser);
            this.Controls.Add(this.labelTextPassword);
            this.Controls.Add(this.textPassword);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDBSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelTextServer;
        private DevExpress.XtraEditors.TextEdit textServer;
        private DevExpress.XtraEditors.LabelControl labelTextDatabase;
        private DevExpress.XtraEditors.TextEdit textDatabase;
        private DevExpress.XtraEditors.LabelControl labelTextUser;
        private DevExpress.XtraEditors.TextEdit textUser;
        private DevExpress.XtraEditors.LabelControl labelTextPassword;
        private DevExpress.XtraEditors.TextEdit textPassword;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
