/*
 * Shows a fixed-size dialog where a user enters a name, email, subject and message, which are sent
 * as an HTML mail body. Loading the form clears every field. The Send button requires a name and
 * email, asks for confirmation when the subject or message is empty, builds the body in a shared
 * StringBuilder and passes the subject and body to clsSentMail.SentEmail. A successful send clears
 * the form again. Any exception is shown in an error box and the typed input is kept. Input masks
 * and a key filter limit which characters can be entered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Text;
using System.Windows.Forms;

namespace easyTrack
{
    public class ContactUs : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// This builder is reused for every send. It is emptied before each body is built and again
        /// in ResetForm, so text from an earlier message never reaches the next one.
        /// </summary>
        private readonly StringBuilder sb = new StringBuilder();

        public ContactUs()
        {
            InitializeComponent();
        }

        #region "N-Methods"

        private void Contact_Us_Load(object sender, EventArgs e)
        {
            ResetForm();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank name or email shows a notice, moves focus to that box and stops before
                // sending. Only an exactly empty string counts as blank.
                if (textName.Text.Equals(""))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Name should not be blank", "Contact Us");
                    textName.Focus();
                    return;
                }
                if (textEmail.Text.Equals(""))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Email should not be blank", "Contact Us");
                    textEmail.Focus();
                    return;
                }
                // Subject and message are optional. Answering No returns focus to the empty field;
                // answering Yes sends with it empty.
                if (textSubject.Text.Equals(""))
                {
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("Whether you want to send the message without subject?", "Contact Us",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        textSubject.Focus();
                        return;
                    }
                }
                if (textMessage.Text.Equals(""))
                {
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("Whether you want to send the message without content?", "Contact Us",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        textMessage.Focus();
                        return;
                    }
                }

                var subject = textSubject.Text;

                // Each message line is followed by <br/>, then one more break is added, then the
                // name and email lines. For example, the lines "Hi" and "all" produce
                // "Hi<br/>all<br/><br/>", then a line break, then "Name  : ...".
                sb.Remove(0, sb.Length);
                var lines = textMessage.Lines;
                foreach (var line in lines)
                {
                    sb.AppendFormat("{0}<br/>", line);
                }
                sb.AppendLine("<br/>");
                sb.AppendFormat("Name  : {0}<br/>", textName.Text);
                sb.AppendFormat("Email : {0}<br/>", textEmail.Text);


                // If sending throws, the success notice and ResetForm are skipped and the catch
                // below shows the error, so the user can retry without retyping.
                clsSentMail.SentEmail(subject, sb.ToString());
                DevExpress.XtraEditors.XtraMessageBox.Show("Your message sent successfully", "Contact Us");
                ResetForm();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Contact Us", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on load and after each successful send. It empties all four boxes and the body
        /// buffer and returns focus to the name box.
        /// </summary>
        private void ResetForm()
        {
            textName.Text = "";
            textEmail.Text = "";
            textSubject.Text = "";
            textMessage.Text = "";
            sb.Remove(0, sb.ToString().Length);
            textName.Focus();
        }

        /// <summary>
        /// Allows space (32), Enter (13), Tab (9), Backspace (8), digits 48–57 and ASCII letters
        /// 65–90 and 97–122. Every other key is swallowed by setting Handled. For example, '.' (46)
        /// is below 48 and '_' (95) lies between 90 and 97, so neither can be typed. Anything above
        /// 122, including accented letters, is blocked too.
        /// </summary>
        private void textMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            var keyvalue = Convert.ToInt32(e.KeyChar);
            if (e.KeyChar == 32 || e.KeyChar == 13 || e.KeyChar == 9 || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                if (keyvalue > 57 && keyvalue < 65)
                {
                    e.Handled = true;
                }
                else if (keyvalue > 90 && keyvalue < 97)
                {
                    e.Handled = true;
                }
                else if (keyvalue < 48)
                {
                    e.Handled = true;
                }
                else if (keyvalue > 122)
                {
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region dispose & initialize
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
            // The designer container is disposed only on an explicit dispose, but the base call
            // always runs.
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textSubject = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEmail = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textMessage = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMessage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.CaptionImage = global::easyTrack.Properties.Resources.icon_contact;
            this.groupControl1.CaptionLocation = DevExpress.Utils.Locations.Left;
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl47);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.textSubject);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.textEmail);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.textName);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.textMessage);
            this.groupControl1.Location = new System.Drawing.Point(13, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(305, 321);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Contact Us";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl5.Location = new System.Drawing.Point(109, 73);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(6, 13);
            this.labelControl5.TabIndex = 237;
            this.labelControl5.Text = "*";
            // 
            // labelControl47
            // 
            this.labelControl47.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl47.Location = new System.Drawing.Point(111, 20);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(6, 13);
            this.labelControl47.TabIndex = 236;
            this.labelControl47.Text = "*";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(57, 180);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(67, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Your Message";
            // 
            // textSubject
            // 
            this.textSubject.Location = new System.Drawing.Point(57, 146);
            this.textSubject.Name = "textSubject";
            this.textSubject.Properties.Mask.EditMask = "[a-zA-Z0-9 ]+";
            this.textSubject.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textSubject.Properties.Mask.ShowPlaceHolders = false;
            this.textSubject.Properties.MaxLength = 100;
            this.textSubject.Size = new System.Drawing.Size(234, 20);
            this.textSubject.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(57, 126);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(61, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Your Subject";
            // 
            // textEmail
            // 
            this.textEmail.Location = new System.Drawing.Point(57, 93);
            this.textEmail.Name = "textEmail";
            this.textEmail.Properties.Mask.BeepOnError = true;
            this.textEmail.Properties.Mask.EditMask = "\\w+([-+.\']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            this.textEmail.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEmail.Properties.Mask.ShowPlaceHolders = false;
            this.textEmail.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEmail.Size = new System.Drawing.Size(234, 20);
            this.textEmail.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(57, 73);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(49, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Your Email";
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(57, 39);
            this.textName.Name = "textName";
            this.textName.Properties.Mask.EditMask = "[a-zA-Z ]+";
            this.textName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textName.Properties.Mask.ShowPlaceHolders = false;
            this.textName.Properties.MaxLength = 50;
            this.textName.Size = new System.Drawing.Size(234, 20);
            this.textName.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(57, 19);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Your Name";
            // 
            // textMessage
            // 
            this.textMessage.Location = new System.Drawing.Point(57, 200);
            this.textMessage.Name = "textMessage";
            this.textMessage.Properties.MaxLength = 500;
            this.textMessage.Size = new System.Drawing.Size(234, 116);
            this.textMessage.TabIndex = 4;
            this.textMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textMessage_KeyPress);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Location = new System.Drawing.Point(13, 340);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(305, 41);
            this.panelControl1.TabIndex = 1;
            // 
            // simpleButton1
            // 
            this.simpleButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton1.Location = new System.Drawing.Point(214, 5);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(77, 30);
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "Send";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // ContactUs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 385);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContactUs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contact Us";
            this.Load += new System.EventHandler(this.Contact_Us_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMessage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textSubject;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEmail;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.MemoEdit textMessage;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        /// <summary>
        /// These two red asterisk labels sit beside the email and name captions. They mark the two
        /// fields the Send handler requires.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        #endregion
    }
}
