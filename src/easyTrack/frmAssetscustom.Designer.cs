namespace easyTrack
{
    partial class frmAssetscustom
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Columns.GridColumn gc;
        private ClsGridLayout gridlayout;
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
            this.major = new DevExpress.XtraGrid.Columns.GridColumn();
            this.minor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.branch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.division = new DevExpress.XtraGrid.Columns.GridColumn();
            this.department = new DevExpress.XtraGrid.Columns.GridColumn();
            this.building = new DevExpress.XtraGrid.Columns.GridColumn();
            this.room = new DevExpress.XtraGrid.Columns.GridColumn();
            this.custodian = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vendor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.purchase_date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.purchase_value = new DevExpress.XtraGrid.Columns.GridColumn();
            this.purchase_value_fc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.foreign_Currency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.serial_no = new DevExpress.XtraGrid.Columns.GridColumn();
            this.model = new DevExpress.XtraGrid.Columns.GridColumn();
            this.make = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Manufacturer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.project = new DevExpress.XtraGrid.Columns.GridColumn();
            this.warranty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.warranty_date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Exp_Req = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sub_asset = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RFID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Udf01 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Udf02 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Udf03 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Udf04 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Udf05 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Udf06 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Udf07 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Udf08 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Udf09 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Udf10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Udf11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Udf12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Sub_SubCategory_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Sub_SubCategory4_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cat_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.subcat_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Branch_Code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.division_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dept_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.building_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.room_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.custodian_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vendor_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.status_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Main_Asset_Code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Accessories = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Purchase_Ref = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Instalation_Date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Sub_SubCategory_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Cat4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.remarks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Life = new DevExpress.XtraGrid.Columns.GridColumn();
            this.current_book_value = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.major,
            this.minor,
            this.branch,
            this.division,
            this.department,
            this.building,
            this.room,
            this.custodian,
            this.vendor,
            this.purchase_date,
            this.purchase_value,
            this.purchase_value_fc,
            this.foreign_Currency,
            this.serial_no,
            this.model,
            this.make,
            this.Manufacturer,
            this.status,
            this.project,
            this.warranty,
            this.warranty_date,
            this.Exp_Req,
            this.sub_asset,
            this.RFID,
            this.Udf01,
            this.Udf02,
            this.Udf03,
            this.Udf04,
            this.Udf05,
            this.Udf06,
            this.Udf07,
            this.Udf08,
            this.Udf09,
            this.Udf10,
            this.Udf11,
            this.Udf12,
            this.Sub_SubCategory_Name,
            this.Sub_SubCategory4_Name,
            this.cat_id,
            this.subcat_id,
            this.Branch_Code,
            this.division_id,
            this.dept_id,
            this.building_id,
            this.room_id,
            this.custodian_id,
            this.vendor_id,
            this.status_id,
            this.Main_Asset_Code,
            this.Accessories,
            this.Purchase_Ref,
            this.Instalation_Date,
            this.Sub_SubCategory_ID,
            this.Cat4,
            this.remarks,
            this.Life,
            this.current_book_value,});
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
            // major
            // 
            this.major.Caption = "Major Category";
            this.major.FieldName = "category_name";
            this.major.Name = "major";
            this.major.Visible = true;
            this.major.VisibleIndex = 2;
            // 
            // minor
            // 
            this.minor.Caption = "Minor Category";
            this.minor.FieldName = "SubCategory_Name";
            this.minor.Name = "minor";
            this.minor.Visible = true;
            this.minor.VisibleIndex = 3;
            // 
            // branch
            // 
            this.branch.Caption = "Branch";
            this.branch.FieldName = "Branch_Name";
            this.branch.Name = "branch";
            this.branch.Visible = true;
            this.branch.VisibleIndex = 4;
            // 
            // division
            // 
            this.division.Caption = "Division";
            this.division.FieldName = "division_name";
            this.division.Name = "division";
            this.division.Visible = true;
            this.division.VisibleIndex = 5;
            // 
            // department
            // 
            this.department.Caption = "Department";
            this.department.FieldName = "department_name";
            this.department.Name = "department";
            this.department.Visible = true;
            this.department.VisibleIndex = 6;
            // 
            // building
            // 
            this.building.Caption = "Building";
            this.building.FieldName = "building_name";
            this.building.Name = "building";
            this.building.Visible = true;
            this.building.VisibleIndex = 7;
            // 
            // room
            // 
            this.room.Caption = "Room";
            this.room.FieldName = "room_name";
            this.room.Name = "room";
            this.room.Visible = true;
            this.room.VisibleIndex = 8;
            // 
            // custodian
            // 
            this.custodian.Caption = "Custodian";
            this.custodian.FieldName = "custodian_name";
            this.custodian.Name = "custodian";
            this.custodian.Visible = true;
            this.custodian.VisibleIndex = 9;
            // 
            // vendor
            // 
            this.vendor.Caption = "Vendor";
            this.vendor.FieldName = "vendor_name";
            this.vendor.Name = "vendor";
            this.vendor.Visible = true;
            this.vendor.VisibleIndex = 10;
            // 
            // purchase_date
            // 
            this.purchase_date.Caption = "Purchase date";
            this.purchase_date.FieldName = "purchase_date";
            this.purchase_date.Name = "purchase_date";
            this.purchase_date.OptionsColumn.AllowEdit = false;
            this.purchase_date.OptionsColumn.ReadOnly = true;
            this.purchase_date.Visible = true;
            this.purchase_date.VisibleIndex = 11;
            // 
            // purchase_value
            // 
            this.purchase_value.Caption = "Purchase value";
            this.purchase_value.FieldName = "purchase_value";
            this.purchase_value.Name = "purchase_value";
            this.purchase_value.Visible = true;
            this.purchase_value.VisibleIndex = 12;
            // 
            // purchase_value_fc
            // 
            this.purchase_value_fc.Caption = "Purchase Value FC";
            this.purchase_value_fc.FieldName = "purchase_value_fc";
            this.purchase_value_fc.Name = "purchase_value_fc";
            this.purchase_value_fc.Visible = true;
            this.purchase_value_fc.VisibleIndex = 13;
            // 
            // foreign_Currency
            // 
            this.foreign_Currency.Caption = "Currency";
            this.foreign_Currency.FieldName = "f_currency";
            this.foreign_Currency.Name = "foreign_Currency";
            this.foreign_Currency.Visible = true;
            this.foreign_Currency.VisibleIndex = 14;
            // 
            // serial_no
            // 
            this.serial_no.Caption = "Serial No.";
            this.serial_no.FieldName = "serial_no";
            this.serial_no.Name = "serial_no";
            this.serial_no.Visible = true;
            this.serial_no.VisibleIndex = 15;
            // 
            // model
            // 
            this.model.Caption = "Model";
            this.model.FieldName = "model";
            this.model.Name = "model";
            this.model.Visible = true;
            this.model.VisibleIndex = 16;
            // 
            // make
            // 
            this.make.Caption = "Make";
            this.make.FieldName = "make";
            this.make.Name = "make";
            this.make.Visible = true;
            this.make.VisibleIndex = 17;
            // 
            // Manufacturer
            // 
            this.Manufacturer.Caption = "Manufacturer";
            this.Manufacturer.FieldName = "Manufacturer";
            this.Manufacturer.Name = "Manufacturer";
            this.Manufacturer.Visible = true;
            this.Manufacturer.VisibleIndex = 18;
            // 
            // status
            // 
            this.status.Caption = "Status";
            this.status.FieldName = "Status_name";
            this.status.Name = "status";
            this.status.Visible = true;
            this.status.VisibleIndex = 19;
            // 
            // project
            // 
            this.project.Caption = "Project";
            this.project.FieldName = "project";
            this.project.Name = "project";
            this.project.Visible = true;
            this.project.VisibleIndex = 20;
            // 
            // warranty
            // 
            this.warranty.Caption = "Warranty";
            this.warranty.FieldName = "warranty";
            this.warranty.Name = "warranty";
            this.warranty.Visible = true;
            this.warranty.VisibleIndex = 21;
            // 
            // warranty_date
            // 
            this.warranty_date.Caption = "Expiry Date";
            this.warranty_date.FieldName = "warranty_date";
            this.warranty_date.Name = "warranty_date";
            this.warranty_date.OptionsColumn.ShowInCustomizationForm = false;
            this.warranty_date.Visible = true;
            this.warranty_date.VisibleIndex = 22;
            // 
            // Exp_Req
            // 
            this.Exp_Req.Caption = "Expiry";
            this.Exp_Req.FieldName = "Exp_Req";
            this.Exp_Req.Name = "Exp_Req";
            this.Exp_Req.Visible = true;
            this.Exp_Req.VisibleIndex = 23;
            // 
            // sub_asset
            // 
            this.sub_asset.Caption = "Sub Asset";
            this.sub_asset.FieldName = "sub_asset";
            this.sub_asset.Name = "sub_asset";
            this.sub_asset.Visible = true;
            this.sub_asset.VisibleIndex = 24;
            // 
            // RFID
            // 
            this.RFID.Caption = "RFID";
            this.RFID.FieldName = "RFID";
            this.RFID.Name = "RFID";
            this.RFID.Visible = true;
            this.RFID.VisibleIndex = 25;
            // 
            // Udf01
            // 
            this.Udf01.Caption = "Udf01";
            this.Udf01.FieldName = "Udf01";
            this.Udf01.Name = "Udf01";
            this.Udf01.Visible = true;
            this.Udf01.VisibleIndex = 26;
            // 
            // Udf02
            // 
            this.Udf02.Caption = "Udf02";
            this.Udf02.FieldName = "Udf02";
            this.Udf02.Name = "Udf02";
            this.Udf02.Visible = true;
            this.Udf02.VisibleIndex = 27;
            // 
            // Udf03
            // 
            this.Udf03.Caption = "Udf03";
            this.Udf03.FieldName = "Udf03";
            this.Udf03.Name = "Udf03";
            this.Udf03.Visible = true;
            this.Udf03.VisibleIndex = 28;
            // 
            // Udf04
            // 
            this.Udf04.Caption = "Udf04";
            this.Udf04.FieldName = "Udf04";
            this.Udf04.Name = "Udf04";
            this.Udf04.Visible = true;
            this.Udf04.VisibleIndex = 29;
            // 
            // Udf05
            // 
            this.Udf05.Caption = "Udf05";
            this.Udf05.FieldName = "Udf05";
            this.Udf05.Name = "Udf05";
            this.Udf05.Visible = true;
            this.Udf05.VisibleIndex = 30;
            // 
            // Udf06
            // 
            this.Udf06.Caption = "Udf06";
            this.Udf06.FieldName = "Udf06";
            this.Udf06.Name = "Udf06";
            this.Udf06.Visible = true;
            this.Udf06.VisibleIndex = 31;
            // 
            // Udf07
            // 
            this.Udf07.Caption = "Udf07";
            this.Udf07.FieldName = "Udf07";
            this.Udf07.Name = "Udf07";
            this.Udf07.Visible = true;
            this.Udf07.VisibleIndex = 32;
            // 
            // Udf08
            // 
            this.Udf08.Caption = "Udf08";
            this.Udf08.FieldName = "Udf08";
            this.Udf08.Name = "Udf08";
            this.Udf08.Visible = true;
            this.Udf08.VisibleIndex = 33;
            // 
            // Udf09
            // 
            this.Udf09.Caption = "Udf09";
            this.Udf09.FieldName = "Udf09";
            this.Udf09.Name = "Udf09";
            this.Udf09.Visible = true;
            this.Udf09.VisibleIndex = 34;
            // 
            // Udf10
            // 
            this.Udf10.Caption = "Udf10";
            this.Udf10.FieldName = "Udf10";
            this.Udf10.Name = "Udf10";
            this.Udf10.Visible = true;
            this.Udf10.VisibleIndex = 35;
            // 
            // Udf11
            // 
            this.Udf11.Caption = "Udf11";
            this.Udf11.FieldName = "Udf11";
            this.Udf11.Name = "Udf11";
            this.Udf11.Visible = true;
            this.Udf11.VisibleIndex = 36;
            // 
            // Udf12
            // 
            this.Udf12.Caption = "Udf12";
            this.Udf12.FieldName = "Udf12";
            this.Udf12.Name = "Udf12";
            this.Udf12.Visible = true;
            this.Udf12.VisibleIndex = 37;
            // 
            // Sub_SubCategory_Name
            // 
            this.Sub_SubCategory_Name.Caption = "Category 3 Name";
            this.Sub_SubCategory_Name.FieldName = "Sub_SubCategory_Name";
            this.Sub_SubCategory_Name.Name = "Sub_SubCategory_Name";
            this.Sub_SubCategory_Name.Visible = true;
            this.Sub_SubCategory_Name.VisibleIndex = 38;
            // 
            // Sub_SubCategory4_Name
            // 
            this.Sub_SubCategory4_Name.Caption = "Category4 Name";
            this.Sub_SubCategory4_Name.FieldName = "Sub_SubCategory4_Name";
            this.Sub_SubCategory4_Name.Name = "Sub_SubCategory4_Name";
            this.Sub_SubCategory4_Name.Visible = true;
            this.Sub_SubCategory4_Name.VisibleIndex = 39;
            // 
            // cat_id
            // 
            this.cat_id.Caption = "cat_id";
            this.cat_id.FieldName = "asset_cat_id";
            this.cat_id.Name = "cat_id";
            this.cat_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // subcat_id
            // 
            this.subcat_id.Caption = "subcat_id";
            this.subcat_id.FieldName = "asset_subcat_id";
            this.subcat_id.Name = "subcat_id";
            this.subcat_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Branch_Code
            // 
            this.Branch_Code.Caption = "gridColumn5";
            this.Branch_Code.FieldName = "Branch_Code";
            this.Branch_Code.Name = "Branch_Code";
            this.Branch_Code.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // division_id
            // 
            this.division_id.Caption = "gridColumn7";
            this.division_id.FieldName = "division_id";
            this.division_id.Name = "division_id";
            this.division_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // dept_id
            // 
            this.dept_id.Caption = "gridColumn9";
            this.dept_id.FieldName = "dept_id";
            this.dept_id.Name = "dept_id";
            this.dept_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // building_id
            // 
            this.building_id.Caption = "gridColumn11";
            this.building_id.FieldName = "building_id";
            this.building_id.Name = "building_id";
            this.building_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // room_id
            // 
            this.room_id.Caption = "gridColumn13";
            this.room_id.FieldName = "room_id";
            this.room_id.Name = "room_id";
            this.room_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // custodian_id
            // 
            this.custodian_id.Caption = "gridColumn15";
            this.custodian_id.FieldName = "custodian_id";
            this.custodian_id.Name = "custodian_id";
            this.custodian_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // vendor_id
            // 
            this.vendor_id.Caption = "gridColumn6";
            this.vendor_id.FieldName = "vendor_id";
            this.vendor_id.Name = "vendor_id";
            this.vendor_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // status_id
            // 
            this.status_id.Caption = "gridColumn8";
            this.status_id.FieldName = "Status";
            this.status_id.Name = "status_id";
            this.status_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Main_Asset_Code
            // 
            this.Main_Asset_Code.Caption = "gridColumn10";
            this.Main_Asset_Code.FieldName = "Main_Asset_Code";
            this.Main_Asset_Code.Name = "Main_Asset_Code";
            this.Main_Asset_Code.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Accessories
            // 
            this.Accessories.Caption = "gridColumn29";
            this.Accessories.FieldName = "Accessories";
            this.Accessories.Name = "Accessories";
            this.Accessories.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Purchase_Ref
            // 
            this.Purchase_Ref.Caption = "gridColumn32";
            this.Purchase_Ref.FieldName = "Purchase_Ref";
            this.Purchase_Ref.Name = "Purchase_Ref";
            this.Purchase_Ref.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Instalation_Date
            // 
            this.Instalation_Date.Caption = "Instalation Date";
            this.Instalation_Date.FieldName = "Instalation_Date";
            this.Instalation_Date.Name = "Instalation_Date";
            this.Instalation_Date.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Sub_SubCategory_ID
            // 
            this.Sub_SubCategory_ID.Caption = "Sub_SubCategory_ID";
            this.Sub_SubCategory_ID.FieldName = "Sub_SubCategory_ID";
            this.Sub_SubCategory_ID.Name = "Sub_SubCategory_ID";
            this.Sub_SubCategory_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Cat4
            // 
            this.Cat4.Caption = "Cat4";
            this.Cat4.FieldName = "Cat4";
            this.Cat4.Name = "Cat4";
            this.Cat4.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // remarks
            // 
            this.remarks.Caption = "remarks";
            this.remarks.FieldName = "remarks";
            this.remarks.Name = "remarks";
            this.remarks.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Life
            // 
            this.Life.FieldName = "Life";
            this.Life.Name = "Life";
            // 
            // current_book_value
            // 
            this.current_book_value.Caption = "Book Value";
            this.current_book_value.FieldName = "current_book_value";
            this.current_book_value.Name = "current_book_value";
            this.current_book_value.Visible = true;
            this.current_book_value.VisibleIndex = 40;
            // 
            // frmAssetscustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 378);
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAssetscustom";
            this.Text = "Assets Custom View";
            this.Load += new System.EventHandler(this.frmAssetscustom_Load);
            this.Activated += new System.EventHandler(this.frmAssetscustom_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAssetscustom_FormClosing);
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
        private DevExpress.XtraGrid.Columns.GridColumn major;
        private DevExpress.XtraGrid.Columns.GridColumn minor;
        private DevExpress.XtraGrid.Columns.GridColumn branch;
        private DevExpress.XtraGrid.Columns.GridColumn division;
        private DevExpress.XtraGrid.Columns.GridColumn department;
        private DevExpress.XtraGrid.Columns.GridColumn building;
        private DevExpress.XtraGrid.Columns.GridColumn room;
        private DevExpress.XtraGrid.Columns.GridColumn custodian;
        private DevExpress.XtraGrid.Columns.GridColumn vendor;
        private DevExpress.XtraGrid.Columns.GridColumn purchase_date;
        private DevExpress.XtraGrid.Columns.GridColumn purchase_value;
        private DevExpress.XtraGrid.Columns.GridColumn purchase_value_fc;
        private DevExpress.XtraGrid.Columns.GridColumn foreign_Currency;
        private DevExpress.XtraGrid.Columns.GridColumn serial_no;
        private DevExpress.XtraGrid.Columns.GridColumn model;
        private DevExpress.XtraGrid.Columns.GridColumn make;
        private DevExpress.XtraGrid.Columns.GridColumn Manufacturer;
        private DevExpress.XtraGrid.Columns.GridColumn status;
        private DevExpress.XtraGrid.Columns.GridColumn project;
        private DevExpress.XtraGrid.Columns.GridColumn warranty;
        private DevExpress.XtraGrid.Columns.GridColumn warranty_date;
        private DevExpress.XtraGrid.Columns.GridColumn Exp_Req;
        private DevExpress.XtraGrid.Columns.GridColumn sub_asset;
        private DevExpress.XtraGrid.Columns.GridColumn RFID;
        private DevExpress.XtraGrid.Columns.GridColumn Udf01;
        private DevExpress.XtraGrid.Columns.GridColumn Udf02;
        private DevExpress.XtraGrid.Columns.GridColumn Udf03;
        private DevExpress.XtraGrid.Columns.GridColumn Udf04;
        private DevExpress.XtraGrid.Columns.GridColumn Udf05;
        private DevExpress.XtraGrid.Columns.GridColumn Udf06;
        private DevExpress.XtraGrid.Columns.GridColumn Udf07;
        private DevExpress.XtraGrid.Columns.GridColumn Udf08;
        private DevExpress.XtraGrid.Columns.GridColumn Udf09;
        private DevExpress.XtraGrid.Columns.GridColumn Udf10;
        private DevExpress.XtraGrid.Columns.GridColumn Udf11;
        private DevExpress.XtraGrid.Columns.GridColumn Udf12;
        private DevExpress.XtraGrid.Columns.GridColumn Sub_SubCategory_Name;
        private DevExpress.XtraGrid.Columns.GridColumn Sub_SubCategory4_Name;
        private DevExpress.XtraGrid.Columns.GridColumn cat_id;
        private DevExpress.XtraGrid.Columns.GridColumn subcat_id;
        private DevExpress.XtraGrid.Columns.GridColumn Branch_Code;
        private DevExpress.XtraGrid.Columns.GridColumn division_id;
        private DevExpress.XtraGrid.Columns.GridColumn dept_id;
        private DevExpress.XtraGrid.Columns.GridColumn building_id;
        private DevExpress.XtraGrid.Columns.GridColumn room_id;
        private DevExpress.XtraGrid.Columns.GridColumn custodian_id;
        private DevExpress.XtraGrid.Columns.GridColumn vendor_id;
        private DevExpress.XtraGrid.Columns.GridColumn status_id;
        private DevExpress.XtraGrid.Columns.GridColumn Main_Asset_Code;
        private DevExpress.XtraGrid.Columns.GridColumn Accessories;
        private DevExpress.XtraGrid.Columns.GridColumn Purchase_Ref;
        private DevExpress.XtraGrid.Columns.GridColumn Instalation_Date;
        private DevExpress.XtraGrid.Columns.GridColumn Sub_SubCategory_ID;
        private DevExpress.XtraGrid.Columns.GridColumn Cat4;
        private DevExpress.XtraGrid.Columns.GridColumn remarks;
        private DevExpress.XtraGrid.Columns.GridColumn Life;
        private DevExpress.XtraGrid.Columns.GridColumn current_book_value;
    }
}
