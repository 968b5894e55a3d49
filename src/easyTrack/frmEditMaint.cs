/*
 * A dialog for editing the maintenance record of one asset. The caller sets Code, Description,
 * PurchaseDate, Custodian and VendorName before the form loads. The Load handler copies these
 * values into read-only fields, fills the custodian lookup, and fills the service fields from
 * stored maintenance data for that code. Save sends the edited fields, together with the user and
 * customer from DataCon, to the shared ClsMaintenance instance. It then logs an event, closes the
 * form and refreshes the main form's workspace. The remarks box filters keystrokes as they are
 * typed.
 */
namespace easyTrack
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmEditMaint : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit textVendor;
        private Label label12;
        private DevExpress.XtraEditors.TextEdit textServiceCost;
        private Label label10;
        private DevExpress.XtraEditors.TextEdit textServiceDate;
        private Label label11;
        private DevExpress.XtraEditors.GridLookUpEdit custodianLookUp;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.DateEdit serviceDateEdit;
        private Label labelService;
        private DevExpress.XtraEditors.TextEdit textFax;
        private Label label9;
        private DevExpress.XtraEditors.TextEdit textTele;
        private Label label8;
        private DevExpress.XtraEditors.TextEdit textContact;
        private Label label7;
        private DevExpress.XtraEditors.TextEdit textServiceType;
        private Label label5;
        private DevExpress.XtraEditors.TextEdit textPurchaseDate;
        private Label label1;
        private Label label4;
        private DevExpress.XtraEditors.TextEdit textName;
        private Label label3;
        private DevExpress.XtraEditors.TextEdit textCode;
        private Label label2;
        private Label label6;
        private DevExpress.XtraEditors.MemoEdit textRem;
        /// <summary>
        /// These fields back the public properties. They are read only in frmEditMaint_Load, so
        /// they must be set before the form is shown.
        /// </summary>
        private string code;
        private string description;
        private DateTime purchaseDate;
        private string custodian;
        private string vendorCode;
        private string vendorName;
        private IContainer components = null;
        /// <summary>
        /// The same instance is used by both Load, to read the record, and Save, to write it and
        /// log the event.
        /// </summary>
        ClsMaintenance mainten = new ClsMaintenance();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Code, name, vendor and purchase date are disabled and read-only, and the custodian
        /// lookup and stored service date are read-only. Service cost takes numbers in f3 format,
        /// up to 10 characters. Phone and fax take digits and spaces, and contact and service type
        /// take letters and spaces. The Cancel button closes the form through CancelButton and
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.textVendor = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new Label();
            this.textServiceCost = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new Label();
            this.textServiceDate = new DevExpress.XtraEditors.TextEdit();
            this.custodianLookUp = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.serviceDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.label11 = new Label();
            this.labelService = new Label();
            this.textFax = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new Label();
            this.textTele = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new Label();
            this.textContact = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new Label();
            this.textServiceType = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new Label();
            this.textPurchaseDate = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new Label();
            this.label4 = new Label();
            this.textName = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new Label();
            this.textCode = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new Label();
            this.label6 = new Label();
            this.textRem = new DevExpress.XtraEditors.MemoEdit();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textVendor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textServiceCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textServiceDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custodianLookUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTele.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textServiceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPurchaseDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRem.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(101, 12);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 10;
            this.simpleButton1.Text = "Save";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton2.Location = new System.Drawing.Point(452, 12);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 11;
            this.simpleButton2.Text = "Cancel";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton2);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Location = new System.Drawing.Point(3, 300);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(691, 45);
            this.panelControl1.TabIndex = 113;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.textVendor);
            this.panelControl2.Controls.Add(this.label12);
            this.panelControl2.Controls.Add(this.textServiceCost);
            this.panelControl2.Controls.Add(this.label10);
            this.panelControl2.Controls.Add(this.textServiceDate);
            this.panelControl2.Controls.Add(this.custodianLookUp);
            this.panelControl2.Controls.Add(this.serviceDateEdit);
            this.panelControl2.Controls.Add(this.label11);
            this.panelControl2.Controls.Add(this.labelService);
            this.panelControl2.Controls.Add(this.textFax);
            this.panelControl2.Controls.Add(this.label9);
            this.panelControl2.Controls.Add(this.textTele);
            this.panelControl2.Controls.Add(this.label8);
            this.panelControl2.Controls.Add(this.textContact);
            this.panelControl2.Controls.Add(this.label7);
            this.panelControl2.Controls.Add(this.textServiceType);
            this.panelControl2.Controls.Add(this.label5);
            this.panelControl2.Controls.Add(this.textPurchaseDate);
            this.panelControl2.Controls.Add(this.label1);
            this.panelControl2.Controls.Add(this.label4);
            this.panelControl2.Controls.Add(this.textName);
            this.panelControl2.Controls.Add(this.label3);
            this.panelControl2.Controls.Add(this.textCode);
            this.panelControl2.Controls.Add(this.label2);
            this.panelControl2.Controls.Add(this.label6);
            this.panelControl2.Controls.Add(this.textRem);
            this.panelControl2.Location = new System.Drawing.Point(3, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(691, 292);
            this.panelControl2.TabIndex = 114;
            // 
            // textVendor
            // 
            this.textVendor.Enabled = false;
            this.textVendor.Location = new System.Drawing.Point(113, 134);
            this.textVendor.Name = "textVendor";
            this.textVendor.Properties.ReadOnly = true;
            this.textVendor.Size = new System.Drawing.Size(217, 20);
            this.textVendor.TabIndex = 138;
            this.textVendor.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(53, 138);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 13);
            this.label12.TabIndex = 137;
            this.label12.Text = "Vendor :";
            // 
            // textServiceCost
            // 
            this.textServiceCost.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textServiceCost.Location = new System.Drawing.Point(464, 254);
            this.textServiceCost.Name = "textServiceCost";
            this.textServiceCost.Properties.AllowMouseWheel = false;
            this.textServiceCost.Properties.Mask.BeepOnError = true;
            this.textServiceCost.Properties.Mask.EditMask = "f3";
            this.textServiceCost.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textServiceCost.Properties.MaxLength = 10;
            this.textServiceCost.Properties.NullText = "0";
            this.textServiceCost.Size = new System.Drawing.Size(217, 20);
            this.textServiceCost.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(384, 258);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 136;
            this.label10.Text = "Service Cost :";
            // 
            // textServiceDate
            // 
            this.textServiceDate.Location = new System.Drawing.Point(113, 213);
            this.textServiceDate.Name = "textServiceDate";
            this.textServiceDate.Properties.ReadOnly = true;
            this.textServiceDate.Size = new System.Drawing.Size(217, 20);
            this.textServiceDate.TabIndex = 2;
            this.textServiceDate.TabStop = false;
            // 
            // custodianLookUp
            // 
            this.custodianLookUp.EditValue = "";
            this.custodianLookUp.Location = new System.Drawing.Point(113, 174);
            this.custodianLookUp.Name = "custodianLookUp";
            this.custodianLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custodianLookUp.Properties.NullText = "Select";
            this.custodianLookUp.Properties.ReadOnly = true;
            this.custodianLookUp.Properties.View = this.gridLookUpEdit1View;
            this.custodianLookUp.Size = new System.Drawing.Size(214, 20);
            this.custodianLookUp.TabIndex = 1;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn11});
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowColumnHeaders = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            this.gridLookUpEdit1View.OptionsView.ShowIndicator = false;
            // 
            // serviceDateEdit
            // 
            this.serviceDateEdit.EditValue = null;
            this.serviceDateEdit.Location = new System.Drawing.Point(464, 213);
            this.serviceDateEdit.Name = "serviceDateEdit";
            this.serviceDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.serviceDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.serviceDateEdit.Size = new System.Drawing.Size(215, 20);
            this.serviceDateEdit.TabIndex = 8;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(367, 217);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(91, 13);
            this.label11.TabIndex = 135;
            this.label11.Text = "Service done on :";
            // 
            // labelService
            // 
            this.labelService.AutoSize = true;
            this.labelService.Location = new System.Drawing.Point(26, 217);
            this.labelService.Name = "labelService";
            this.labelService.Size = new System.Drawing.Size(75, 13);
            this.labelService.TabIndex = 134;
            this.labelService.Text = "Service Date :";
            // 
            // textFax
            // 
            this.textFax.Location = new System.Drawing.Point(464, 99);
            this.textFax.Name = "textFax";
            this.textFax.Properties.Mask.EditMask = "[0-9 ]+";
            this.textFax.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textFax.Properties.Mask.ShowPlaceHolders = false;
            this.textFax.Properties.MaxLength = 20;
            this.textFax.Size = new System.Drawing.Size(217, 20);
            this.textFax.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(426, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 13);
            this.label9.TabIndex = 133;
            this.label9.Text = "Fax :";
            // 
            // textTele
            // 
            this.textTele.Location = new System.Drawing.Point(464, 59);
            this.textTele.Name = "textTele";
            this.textTele.Properties.Mask.EditMask = "[0-9 ]+";
            this.textTele.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textTele.Properties.Mask.ShowPlaceHolders = false;
            this.textTele.Properties.MaxLength = 15;
            this.textTele.Size = new System.Drawing.Size(217, 20);
            this.textTele.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(394, 63);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 132;
            this.label8.Text = "Telephone :";
            // 
            // textContact
            // 
            this.textContact.Location = new System.Drawing.Point(464, 17);
            this.textContact.Name = "textContact";
            this.textContact.Properties.Mask.EditMask = "[a-zA-Z ]+";
            this.textContact.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textContact.Properties.Mask.ShowPlaceHolders = false;
            this.textContact.Properties.MaxLength = 50;
            this.textContact.Size = new System.Drawing.Size(217, 20);
            this.textContact.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(406, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 131;
            this.label7.Text = "Contact :";
            // 
            // textServiceType
            // 
            this.textServiceType.Location = new System.Drawing.Point(113, 254);
            this.textServiceType.Name = "textServiceType";
            this.textServiceType.Properties.Mask.EditMask = "[a-zA-Z ]+";
            this.textServiceType.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textServiceType.Properties.Mask.ShowPlaceHolders = false;
            this.textServiceType.Properties.MaxLength = 50;
            this.textServiceType.Size = new System.Drawing.Size(217, 20);
            this.textServiceType.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 258);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 13);
            this.label5.TabIndex = 130;
            this.label5.Text = "Service type :";
            // 
            // textPurchaseDate
            // 
            this.textPurchaseDate.Enabled = false;
            this.textPurchaseDate.Location = new System.Drawing.Point(113, 99);
            this.textPurchaseDate.Name = "textPurchaseDate";
            this.textPurchaseDate.Properties.ReadOnly = true;
            this.textPurchaseDate.Size = new System.Drawing.Size(217, 20);
            this.textPurchaseDate.TabIndex = 113;
            this.textPurchaseDate.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 129;
            this.label1.Text = "Purchase Date :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(39, 178);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 128;
            this.label4.Text = "Custodian :";
            // 
            // textName
            // 
            this.textName.Enabled = false;
            this.textName.Location = new System.Drawing.Point(113, 59);
            this.textName.Name = "textName";
            this.textName.Properties.ReadOnly = true;
            this.textName.Size = new System.Drawing.Size(217, 20);
            this.textName.TabIndex = 127;
            this.textName.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(60, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 126;
            this.label3.Text = "Name :";
            // 
            // textCode
            // 
            this.textCode.Enabled = false;
            this.textCode.Location = new System.Drawing.Point(113, 17);
            this.textCode.Name = "textCode";
            this.textCode.Properties.ReadOnly = true;
            this.textCode.Size = new System.Drawing.Size(217, 20);
            this.textCode.TabIndex = 125;
            this.textCode.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(59, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 124;
            this.label2.Text = "Code : ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(353, 138);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 13);
            this.label6.TabIndex = 123;
            this.label6.Text = "Service Description :";
            // 
            // textRem
            // 
            this.textRem.Location = new System.Drawing.Point(464, 138);
            this.textRem.Name = "textRem";
            this.textRem.Properties.MaxLength = 200;
            this.textRem.Size = new System.Drawing.Size(217, 57);
            this.textRem.TabIndex = 7;
            this.textRem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textRem_KeyPress);
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Id";
            this.gridColumn10.FieldName = "custodian_id";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Description";
            this.gridColumn11.FieldName = "custodian_name";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 0;
            // 
            // frmEditMaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton2;
            this.ClientSize = new System.Drawing.Size(697, 349);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditMaint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Maintenance";
            this.Load += new System.EventHandler(this.frmEditMaint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textVendor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textServiceCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textServiceDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custodianLookUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTele.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textServiceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPurchaseDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRem.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        public frmEditMaint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the asset code. It is shown in textCode and used as the key to read, update and
        /// log the maintenance record.
        /// </summary>
        public string Code
        {
            get
            {
                return code;
            }

            set
            {
                code = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }

        public DateTime PurchaseDate
        {
            get
            {
                return purchaseDate;
            }

            set
            {
                purchaseDate = value;
            }
        }

        public string Custodian
        {
            get
            {
                return custodian;
            }

            set
            {
                custodian = value;
            }
        }

        public string VendorCode
        {
            get
            {
                return vendorCode;
            }

            set
            {
                vendorCode = value;
            }
        }

        public string VendorName
        {
            get
            {
                return vendorName;
            }

            set
            {
                vendorName = value;
            }
        }

        /// <summary>
        /// The order matters: the lookup's DataSource and ValueMember are set before EditValue, so
        /// Custodian can resolve to a name.
        /// </summary>
        private void frmEditMaint_Load(object sender, EventArgs e)
        {
            ClsCustodian _custodians = new ClsCustodian();
            // Holds the custodian rows for the current customer. The lookup shows custodian_name
            // and stores custodian_id, so Custodian must hold an id to display a match.
            DataTable custodians = _custodians.GetCustodian(DataCon.CustomerId);
            this.custodianLookUp.Properties.DataSource = custodians;
            this.custodianLookUp.Properties.DisplayMember = "custodian_name";
            this.custodianLookUp.Properties.ValueMember = "custodian_id";

            this.textCode.Text = this.Code;
            this.textName.Text = this.Description;
            this.custodianLookUp.EditValue = this.Custodian;
            this.textVendor.Text = this.VendorName;
            // Dates are shown as text in dd/MMM/yyyy form, the same format that Save parses back.
            this.textPurchaseDate.Text = this.PurchaseDate.ToString("dd/MMM/yyyy");
            this.serviceDateEdit.Text = DateTime.Now.ToString("dd/MMM/yyyy");

            // Only the first row is used. If no row comes back, the service fields keep their
            // designer defaults, such as a service cost of 0.
            DataTable amtable_data = mainten.GetmaintenanceWithassetcode(this.Code, DataCon.CustomerId);
            if (amtable_data.Rows.Count > 0)
            {
                // An empty Service_Cost string shows as "0.000", which matches the three-decimal
                // f3 mask.
                this.textServiceCost.Text = amtable_data.Rows[0]["Service_Cost"].ToString() == "" ? "0.000" : amtable_data.Rows[0]["Service_Cost"].ToString();
                this.textContact.Text = amtable_data.Rows[0]["Contact"].ToString();
                this.textTele.Text = amtable_data.Rows[0]["Tel"].ToString();
                this.textFax.Text = amtable_data.Rows[0]["Fax"].ToString();
                this.textRem.Text = amtable_data.Rows[0]["Remarks"].ToString();
                this.textServiceType.Text = amtable_data.Rows[0]["Service_Type"].ToString();
                // The date goes through its string form; an empty Service_Date leaves the field empty.
                this.textServiceDate.Text = amtable_data.Rows[0]["Service_Date"].ToString() == "" ? "" : Convert.ToDateTime(amtable_data.Rows[0]["Service_Date"].ToString()).ToString("dd/MMM/yyyy");
            }
        }

        /// <summary>
        /// When the service-done date is empty, the record is saved with no date and a cost of
        /// 0.000, whatever is in the cost box.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Formatting to dd/MMM/yyyy and parsing back drops the time of day, so _now is
                // midnight today. It serves as both the edit stamp and the log time.
                DateTime _now = Convert.ToDateTime(DateTime.Now.ToString("dd/MMM/yyyy"));
                // Update the Maintenance Data
                if (serviceDateEdit.EditValue != null)
                    mainten.UpdateMaintenanceEdit(this.Code, this.textContact.Text, this.textTele.Text, this.textFax.Text, this.textRem.Text, DataCon.UserId, _now, DataCon.CustomerId, serviceDateEdit.DateTime, Convert.ToDouble(textServiceCost.Text), textServiceType.Text, Convert.ToDateTime(textServiceDate.Text));
                else
                    mainten.UpdateMaintenanceEdit(this.Code, this.textContact.Text, this.textTele.Text, this.textFax.Text, this.textRem.Text, DataCon.UserId, _now, DataCon.CustomerId, null, 0.000, textServiceType.Text, Convert.ToDateTime(textServiceDate.Text));
                // Log the Event...
                string eventdesc = String.Format("Maintanenance :{0} updated", this.Code);
                // The log entry is written only after the update call returns, and its text
                // carries the asset code.
                mainten.LogEvent(_now, DataCon.UserId, eventdesc, DataCon.CustomerId);
                DevExpress.XtraEditors.XtraMessageBox.Show("Maintenance request updated", "Asset Maintenance");
                this.Close();
                DataCon.MainForm.LoadWorkspace();
            }
            catch (Exception ex)
            {
                // Any failure in the try block ends here, for example a conversion exception from
                // an empty service date text. Only the message is shown, and Close is not reached,
                // so the form stays open.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                // The finally block runs on success and on failure, so the workspace is reloaded
                // even when the update throws.
                DataCon.MainForm.LoadWorkspace();
            }
        }

        /// <summary>
        /// Validation of TextRemarks to accept only alphanumeric and space character and restricted to enter special characters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textRem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ' || e.KeyChar == (char)13 || e.KeyChar == (char)9 || e.KeyChar == (char)8) // Accept ' ' , ENTER , TAB , BackSpace
                e.Handled = false;
            else
            {
                // The key is accepted if its code is in 48–57 (digits), 65–90 (A–Z) or 97–122
                // (a–z). Take '-' (45): it is below 48, so it is blocked. Take '_' (95): it falls
                // in 91–96, so it is blocked. Any character above 122, including accented letters,
                // is also blocked.
                int key = (int)e.KeyChar;
                if (key > 57 && key < 65)
                    e.Handled = true;
                else if (key > 90 && key < 97)
                    e.Handled = true;
                else if (key < 48)
                    e.Handled = true;
                else if (key > 122)
                    e.Handled = true;
                else
                    e.Handled = false;
            }
        }

    }
}
