/*
 * Lays out the asset form: six tabbed editor pages above a filterable asset grid, with editor
 * events wired to the form's handlers.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using easyTrack.Properties;

namespace easyTrack {
    public partial class frmAssetMaster : DevExpress.XtraEditors.XtraForm, IAction, IExport {
        /// <summary>
        /// Refresh icons share the RefreshMasters handler, and most carry the same Tag as the
        /// lookup beside them.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssetMaster));
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            generalTab = new DevExpress.XtraTab.XtraTabPage();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            labelControl47 = new DevExpress.XtraEditors.LabelControl();
            pictureEdit11 = new DevExpress.XtraEditors.PictureEdit();
            pictureEdit10 = new DevExpress.XtraEditors.PictureEdit();
            pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            labelControl40 = new DevExpress.XtraEditors.LabelControl();
            labelControl39 = new DevExpress.XtraEditors.LabelControl();
            labelControl38 = new DevExpress.XtraEditors.LabelControl();
            cat4Lookup = new DevExpress.XtraEditors.LookUpEdit();
            cat3Lookup = new DevExpress.XtraEditors.LookUpEdit();
            labelCat4 = new DevExpress.XtraEditors.LabelControl();
            labelMinor = new DevExpress.XtraEditors.LabelControl();
            labelControl35 = new DevExpress.XtraEditors.LabelControl();
            labelMajor = new DevExpress.XtraEditors.LabelControl();
            labelCat3 = new DevExpress.XtraEditors.LabelControl();
            cmbformat = new DevExpress.XtraEditors.LookUpEdit();
            barcodePrintCheck = new DevExpress.XtraEditors.CheckEdit();
            labelControl33 = new DevExpress.XtraEditors.LabelControl();
            textCode = new DevExpress.XtraEditors.TextEdit();
            minorLookup = new DevExpress.XtraEditors.LookUpEdit();
            majorLookup = new DevExpress.XtraEditors.LookUpEdit();
            labelControl34 = new DevExpress.XtraEditors.LabelControl();
            textName = new DevExpress.XtraEditors.TextEdit();
            textQty = new DevExpress.XtraEditors.TextEdit();
            locationTab = new DevExpress.XtraTab.XtraTabPage();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            labelControl46 = new DevExpress.XtraEditors.LabelControl();
            labelControl45 = new DevExpress.XtraEditors.LabelControl();
            labelControl44 = new DevExpress.XtraEditors.LabelControl();
            labelControl43 = new DevExpress.XtraEditors.LabelControl();
            labelControl42 = new DevExpress.XtraEditors.LabelControl();
            labelControl41 = new DevExpress.XtraEditors.LabelControl();
            pictureEdit9 = new DevExpress.XtraEditors.PictureEdit();
            pictureEdit8 = new DevExpress.XtraEditors.PictureEdit();
            pictureEdit7 = new DevExpress.XtraEditors.PictureEdit();
            pictureEdit6 = new DevExpress.XtraEditors.PictureEdit();
            pictureEdit5 = new DevExpress.XtraEditors.PictureEdit();
            pictureEdit4 = new DevExpress.XtraEditors.PictureEdit();
            branchLookUp = new DevExpress.XtraEditors.LookUpEdit();
            custLookUp = new DevExpress.XtraEditors.LookUpEdit();
            lblBranch = new DevExpress.XtraEditors.LabelControl();
            divLookUp = new DevExpress.XtraEditors.LookUpEdit();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            roomLookUp = new DevExpress.XtraEditors.LookUpEdit();
            deptLookUp = new DevExpress.XtraEditors.LookUpEdit();
            lblDept = new DevExpress.XtraEditors.LabelControl();
            buildLookUp = new DevExpress.XtraEditors.LookUpEdit();
            lblRoom = new DevExpress.XtraEditors.LabelControl();
            lblDivision = new DevExpress.XtraEditors.LabelControl();
            lblBuild = new DevExpress.XtraEditors.LabelControl();
            purchaseTab = new DevExpress.XtraTab.XtraTabPage();
            groupControl3 = new DevExpress.XtraEditors.GroupControl();
            labelControl48 = new DevExpress.XtraEditors.LabelControl();
            pictureEdit12 = new DevExpress.XtraEditors.PictureEdit();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            textWarranty = new DevExpress.XtraEditors.TextEdit();
            textLife = new DevExpress.XtraEditors.TextEdit();
            textManufacturer = new DevExpress.XtraEditors.TextEdit();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            textMake = new DevExpress.XtraEditors.TextEdit();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            textModel = new DevExpress.XtraEditors.TextEdit();
            textCurrency = new DevExpress.XtraEditors.TextEdit();
            textSerial = new DevExpress.XtraEditors.TextEdit();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            labelControl21 = new DevExpress.XtraEditors.LabelControl();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            labelControl20 = new DevExpress.XtraEditors.LabelControl();
            labelControl19 = new DevExpress.XtraEditors.LabelControl();
            venLookUp = new DevExpress.XtraEditors.LookUpEdit();
            labelControl18 = new DevExpress.XtraEditors.LabelControl();
            installDateEdit = new DevExpress.XtraEditors.DateEdit();
            labelControl17 = new DevExpress.XtraEditors.LabelControl();
            textPurchaseVal1 = new DevExpress.XtraEditors.TextEdit();
            textPurchaseVal2 = new DevExpress.XtraEditors.TextEdit();
            textPurchaseRef = new DevExpress.XtraEditors.TextEdit();
            purchaseDateEdit = new DevExpress.XtraEditors.DateEdit();
            currencyLookup = new DevExpress.XtraEditors.LookUpEdit();
            othersTab = new DevExpress.XtraTab.XtraTabPage();
            groupControl4 = new DevExpress.XtraEditors.GroupControl();
            mainAssetLookup = new DevExpress.XtraEditors.GridLookUpEdit();
            gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            pictureEdit14 = new DevExpress.XtraEditors.PictureEdit();
            pictureEdit13 = new DevExpress.XtraEditors.PictureEdit();
            statusLookup = new DevExpress.XtraEditors.LookUpEdit();
            textRemarks = new DevExpress.XtraEditors.MemoEdit();
            labelControl28 = new DevExpress.XtraEditors.LabelControl();
            textProject = new DevExpress.XtraEditors.TextEdit();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            renewalCheck = new DevExpress.XtraEditors.CheckEdit();
            textInsuredAmount = new DevExpress.XtraEditors.TextEdit();
            labelControl31 = new DevExpress.XtraEditors.LabelControl();
            textInsuredValue = new DevExpress.XtraEditors.TextEdit();
            labelControl32 = new DevExpress.XtraEditors.LabelControl();
            toDateEdit = new DevExpress.XtraEditors.DateEdit();
            labelControl29 = new DevExpress.XtraEditors.LabelControl();
            fromDateEdit = new DevExpress.XtraEditors.DateEdit();
            labelControl30 = new DevExpress.XtraEditors.LabelControl();
            insuranceCheck = new DevExpress.XtraEditors.CheckEdit();
            labelControl22 = new DevExpress.XtraEditors.LabelControl();
            insuranceLookup = new DevExpress.XtraEditors.LookUpEdit();
            textRFID = new DevExpress.XtraEditors.TextEdit();
            labelControl26 = new DevExpress.XtraEditors.LabelControl();
            labelControl25 = new DevExpress.XtraEditors.LabelControl();
            labelControl27 = new DevExpress.XtraEditors.LabelControl();
            labelControl24 = new DevExpress.XtraEditors.LabelControl();
            labelControl23 = new DevExpress.XtraEditors.LabelControl();
            textAccessories = new DevExpress.XtraEditors.TextEdit();
            galleryTab = new DevExpress.XtraTab.XtraTabPage();
            groupControl7 = new DevExpress.XtraEditors.GroupControl();
            pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            previewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            checkedListBoxControl1 = new DevExpress.XtraEditors.CheckedListBoxControl();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            sbPreview = new DevExpress.XtraEditors.SimpleButton();
            simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            userdefinedTab = new DevExpress.XtraTab.XtraTabPage();
            groupControl6 = new DevExpress.XtraEditors.GroupControl();
            xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            asset_code = new DevExpress.XtraGrid.Columns.GridColumn();
            asset_name = new DevExpress.XtraGrid.Columns.GridColumn();
            major = new DevExpress.XtraGrid.Columns.GridColumn();
            minor = new DevExpress.XtraGrid.Columns.GridColumn();
            branch = new DevExpress.XtraGrid.Columns.GridColumn();
            division = new DevExpress.XtraGrid.Columns.GridColumn();
            department = new DevExpress.XtraGrid.Columns.GridColumn();
            building = new DevExpress.XtraGrid.Columns.GridColumn();
            room = new DevExpress.XtraGrid.Columns.GridColumn();
            custodian = new DevExpress.XtraGrid.Columns.GridColumn();
            vendor = new DevExpress.XtraGrid.Columns.GridColumn();
            purchase_date = new DevExpress.XtraGrid.Columns.GridColumn();
            purchase_value = new DevExpress.XtraGrid.Columns.GridColumn();
            purchase_value_fc = new DevExpress.XtraGrid.Columns.GridColumn();
            foreign_Currency = new DevExpress.XtraGrid.Columns.GridColumn();
            serial_no = new DevExpress.XtraGrid.Columns.GridColumn();
            model = new DevExpress.XtraGrid.Columns.GridColumn();
            make = new DevExpress.XtraGrid.Columns.GridColumn();
            Manufacturer = new DevExpress.XtraGrid.Columns.GridColumn();
            status = new DevExpress.XtraGrid.Columns.GridColumn();
            project = new DevExpress.XtraGrid.Columns.GridColumn();
            warranty = new DevExpress.XtraGrid.Columns.GridColumn();
            warranty_date = new DevExpress.XtraGrid.Columns.GridColumn();
            Exp_Req = new DevExpress.XtraGrid.Columns.GridColumn();
            sub_asset = new DevExpress.XtraGrid.Columns.GridColumn();
            RFID = new DevExpress.XtraGrid.Columns.GridColumn();
            Udf01 = new DevExpress.XtraGrid.Columns.GridColumn();
            Udf02 = new DevExpress.XtraGrid.Columns.GridColumn();
            Udf03 = new DevExpress.XtraGrid.Columns.GridColumn();
            Udf04 = new DevExpress.XtraGrid.Columns.GridColumn();
            Udf05 = new DevExpress.XtraGrid.Columns.GridColumn();
            Udf06 = new DevExpress.XtraGrid.Columns.GridColumn();
            Udf07 = new DevExpress.XtraGrid.Columns.GridColumn();
            Udf08 = new DevExpress.XtraGrid.Columns.GridColumn();
            Udf09 = new DevExpress.XtraGrid.Columns.GridColumn();
            Udf10 = new DevExpress.XtraGrid.Columns.GridColumn();
            Udf11 = new DevExpress.XtraGrid.Columns.GridColumn();
            Udf12 = new DevExpress.XtraGrid.Columns.GridColumn();
            Sub_SubCategory_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            Sub_SubCategory4_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            cat_id = new DevExpress.XtraGrid.Columns.GridColumn();
            subcat_id = new DevExpress.XtraGrid.Columns.GridColumn();
            Branch_Code = new DevExpress.XtraGrid.Columns.GridColumn();
            division_id = new DevExpress.XtraGrid.Columns.GridColumn();
            dept_id = new DevExpress.XtraGrid.Columns.GridColumn();
            building_id = new DevExpress.XtraGrid.Columns.GridColumn();
            room_id = new DevExpress.XtraGrid.Columns.GridColumn();
            custodian_id = new DevExpress.XtraGrid.Columns.GridColumn();
            vendor_id = new DevExpress.XtraGrid.Columns.GridColumn();
            status_id = new DevExpress.XtraGrid.Columns.GridColumn();
            Main_Asset_Code = new DevExpress.XtraGrid.Columns.GridColumn();
            Accessories = new DevExpress.XtraGrid.Columns.GridColumn();
            Purchase_Ref = new DevExpress.XtraGrid.Columns.GridColumn();
            Instalation_Date = new DevExpress.XtraGrid.Columns.GridColumn();
            Sub_SubCategory_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            Cat4 = new DevExpress.XtraGrid.Columns.GridColumn();
            remarks = new DevExpress.XtraGrid.Columns.GridColumn();
            Life = new DevExpress.XtraGrid.Columns.GridColumn();
            current_book_value = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            groupControl5 = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            labelControl36 = new DevExpress.XtraEditors.LabelControl();
            labelControl37 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            generalTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit11.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit10.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cat4Lookup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cat3Lookup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbformat.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barcodePrintCheck.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)minorLookup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)majorLookup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textQty.Properties).BeginInit();
            locationTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit9.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit8.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit7.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit6.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)branchLookUp.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)custLookUp.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)divLookUp.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)roomLookUp.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)deptLookUp.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buildLookUp.Properties).BeginInit();
            purchaseTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl3).BeginInit();
            groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit12.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textWarranty.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textLife.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textManufacturer.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textMake.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textModel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textCurrency.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textSerial.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)venLookUp.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)installDateEdit.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)installDateEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textPurchaseVal1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textPurchaseVal2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textPurchaseRef.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)purchaseDateEdit.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)purchaseDateEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)currencyLookup.Properties).BeginInit();
            othersTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl4).BeginInit();
            groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)mainAssetLookup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridLookUpEdit1View).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit14.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit13.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)statusLookup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textRemarks.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textProject.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)renewalCheck.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textInsuredAmount.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textInsuredValue.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)toDateEdit.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)toDateEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fromDateEdit.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fromDateEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)insuranceCheck.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)insuranceLookup.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textRFID.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textAccessories.Properties).BeginInit();
            galleryTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl7).BeginInit();
            groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).BeginInit();
            contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkedListBoxControl1).BeginInit();
            userdefinedTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl6).BeginInit();
            xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl5).BeginInit();
            tableLayoutPanel6.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl1.Horizontal = false;
            splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            splitContainerControl1.Panel1.Controls.Add(xtraTabControl1);
            splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            splitContainerControl1.Panel2.Controls.Add(xtraScrollableControl2);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new System.Drawing.Size(931, 509);
            splitContainerControl1.SplitterPosition = 287;
            splitContainerControl1.TabIndex = 19;
            splitContainerControl1.Text = "splitContainerControl1";
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = generalTab;
            xtraTabControl1.Size = new System.Drawing.Size(931, 287);
            xtraTabControl1.TabIndex = 100;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            generalTab,
            locationTab,
            purchaseTab,
            othersTab,
            galleryTab,
            userdefinedTab});
            xtraTabControl1.TabStop = false;
            // 
            // generalTab
            // 
            generalTab.Controls.Add(groupControl1);
            generalTab.Name = "generalTab";
            generalTab.Size = new System.Drawing.Size(925, 259);
            generalTab.Text = "General";
            // 
            // groupControl1
            // 
            groupControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            groupControl1.Appearance.Options.UseBackColor = true;
            groupControl1.Controls.Add(labelControl47);
            groupControl1.Controls.Add(pictureEdit11);
            groupControl1.Controls.Add(pictureEdit10);
            groupControl1.Controls.Add(pictureEdit3);
            groupControl1.Controls.Add(pictureEdit2);
            groupControl1.Controls.Add(labelControl40);
            groupControl1.Controls.Add(labelControl39);
            groupControl1.Controls.Add(labelControl38);
            groupControl1.Controls.Add(cat4Lookup);
            groupControl1.Controls.Add(cat3Lookup);
            groupControl1.Controls.Add(labelCat4);
            groupControl1.Controls.Add(labelMinor);
            groupControl1.Controls.Add(labelControl35);
            groupControl1.Controls.Add(labelMajor);
            groupControl1.Controls.Add(labelCat3);
            groupControl1.Controls.Add(cmbformat);
            groupControl1.Controls.Add(barcodePrintCheck);
            groupControl1.Controls.Add(labelControl33);
            groupControl1.Controls.Add(textCode);
            groupControl1.Controls.Add(minorLookup);
            groupControl1.Controls.Add(majorLookup);
            groupControl1.Controls.Add(labelControl34);
            groupControl1.Controls.Add(textName);
            groupControl1.Controls.Add(textQty);
            groupControl1.Location = new System.Drawing.Point(11, 18);
            groupControl1.Name = "groupControl1";
            groupControl1.ShowCaption = false;
            groupControl1.Size = new System.Drawing.Size(620, 232);
            groupControl1.TabIndex = 104;
            // 
            // labelControl47
            // 
            labelControl47.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl47.Location = new System.Drawing.Point(278, 20);
            labelControl47.Name = "labelControl47";
            labelControl47.Size = new System.Drawing.Size(6, 13);
            labelControl47.TabIndex = 235;
            labelControl47.Text = "*";
            // 
            // pictureEdit11
            // 
            pictureEdit11.EditValue = global::easyTrack.Properties.Resources.refresh1;
            pictureEdit11.Location = new System.Drawing.Point(580, 121);
            pictureEdit11.Name = "pictureEdit11";
            pictureEdit11.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit11.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit11.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit11.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit11.Size = new System.Drawing.Size(20, 20);
            pictureEdit11.TabIndex = 234;
            pictureEdit11.Tag = "cat4";
            pictureEdit11.ToolTip = "Refresh";
            pictureEdit11.Click += new System.EventHandler(RefreshMasters);
            // 
            // pictureEdit10
            // 
            pictureEdit10.EditValue = global::easyTrack.Properties.Resources.refresh1;
            pictureEdit10.Location = new System.Drawing.Point(580, 86);
            pictureEdit10.Name = "pictureEdit10";
            pictureEdit10.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit10.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit10.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit10.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit10.Size = new System.Drawing.Size(20, 20);
            pictureEdit10.TabIndex = 233;
            pictureEdit10.Tag = "cat3";
            pictureEdit10.ToolTip = "Refresh";
            pictureEdit10.Click += new System.EventHandler(RefreshMasters);
            // 
            // pictureEdit3
            // 
            pictureEdit3.EditValue = global::easyTrack.Properties.Resources.refresh1;
            pictureEdit3.Location = new System.Drawing.Point(278, 122);
            pictureEdit3.Name = "pictureEdit3";
            pictureEdit3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit3.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit3.Size = new System.Drawing.Size(20, 20);
            pictureEdit3.TabIndex = 232;
            pictureEdit3.Tag = "minor";
            pictureEdit3.ToolTip = "Refresh";
            pictureEdit3.Click += new System.EventHandler(RefreshMasters);
            // 
            // pictureEdit2
            // 
            pictureEdit2.EditValue = global::easyTrack.Properties.Resources.refresh1;
            pictureEdit2.Location = new System.Drawing.Point(278, 86);
            pictureEdit2.Name = "pictureEdit2";
            pictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit2.Size = new System.Drawing.Size(20, 20);
            pictureEdit2.TabIndex = 231;
            pictureEdit2.Tag = "major";
            pictureEdit2.ToolTip = "Refresh";
            pictureEdit2.Click += new System.EventHandler(RefreshMasters);
            // 
            // labelControl40
            // 
            labelControl40.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl40.Location = new System.Drawing.Point(299, 124);
            labelControl40.Name = "labelControl40";
            labelControl40.Size = new System.Drawing.Size(6, 13);
            labelControl40.TabIndex = 228;
            labelControl40.Text = "*";
            // 
            // labelControl39
            // 
            labelControl39.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl39.Location = new System.Drawing.Point(299, 90);
            labelControl39.Name = "labelControl39";
            labelControl39.Size = new System.Drawing.Size(6, 13);
            labelControl39.TabIndex = 227;
            labelControl39.Text = "*";
            // 
            // labelControl38
            // 
            labelControl38.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl38.Location = new System.Drawing.Point(281, 54);
            labelControl38.Name = "labelControl38";
            labelControl38.Size = new System.Drawing.Size(6, 13);
            labelControl38.TabIndex = 226;
            labelControl38.Text = "*";
            // 
            // cat4Lookup
            // 
            cat4Lookup.EditValue = "0";
            cat4Lookup.Location = new System.Drawing.Point(434, 121);
            cat4Lookup.Name = "cat4Lookup";
            cat4Lookup.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            cat4Lookup.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cat4Lookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cat4Lookup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Sub_SubCategory4_ID", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Sub_SubCategory4_Name", "Name")});
            cat4Lookup.Properties.NullText = "Select";
            cat4Lookup.Properties.ReadOnly = true;
            cat4Lookup.Properties.ShowFooter = false;
            cat4Lookup.Properties.ShowHeader = false;
            cat4Lookup.Size = new System.Drawing.Size(144, 20);
            cat4Lookup.TabIndex = 5;
            cat4Lookup.Tag = "cat4";
            cat4Lookup.Visible = false;
            cat4Lookup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // cat3Lookup
            // 
            cat3Lookup.EditValue = "0";
            cat3Lookup.Location = new System.Drawing.Point(434, 86);
            cat3Lookup.Name = "cat3Lookup";
            cat3Lookup.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            cat3Lookup.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cat3Lookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cat3Lookup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Sub_SubCategory_ID", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Sub_SubCategory_Name", "Name")});
            cat3Lookup.Properties.NullText = "Select";
            cat3Lookup.Properties.ReadOnly = true;
            cat3Lookup.Properties.ShowFooter = false;
            cat3Lookup.Properties.ShowHeader = false;
            cat3Lookup.Size = new System.Drawing.Size(144, 20);
            cat3Lookup.TabIndex = 3;
            cat3Lookup.Tag = "cat3";
            cat3Lookup.Visible = false;
            cat3Lookup.EditValueChanged += new System.EventHandler(cat3Lookup_EditValueChanged);
            cat3Lookup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // labelCat4
            // 
            labelCat4.Location = new System.Drawing.Point(363, 125);
            labelCat4.Name = "labelCat4";
            labelCat4.Size = new System.Drawing.Size(54, 13);
            labelCat4.TabIndex = 98;
            labelCat4.Text = "Category 4";
            labelCat4.Visible = false;
            // 
            // labelMinor
            // 
            labelMinor.Location = new System.Drawing.Point(20, 125);
            labelMinor.Name = "labelMinor";
            labelMinor.Size = new System.Drawing.Size(74, 13);
            labelMinor.TabIndex = 96;
            labelMinor.Text = "Minor Category";
            // 
            // labelControl35
            // 
            labelControl35.Location = new System.Drawing.Point(20, 55);
            labelControl35.Name = "labelControl35";
            labelControl35.Size = new System.Drawing.Size(53, 13);
            labelControl35.TabIndex = 101;
            labelControl35.Text = "Description";
            // 
            // labelMajor
            // 
            labelMajor.Location = new System.Drawing.Point(20, 90);
            labelMajor.Name = "labelMajor";
            labelMajor.Size = new System.Drawing.Size(75, 13);
            labelMajor.TabIndex = 86;
            labelMajor.Text = "Major Category";
            // 
            // labelCat3
            // 
            labelCat3.Location = new System.Drawing.Point(363, 90);
            labelCat3.Name = "labelCat3";
            labelCat3.Size = new System.Drawing.Size(54, 13);
            labelCat3.TabIndex = 97;
            labelCat3.Text = "Category 3";
            labelCat3.Visible = false;
            // 
            // cmbformat
            // 
            cmbformat.EditValue = "0";
            cmbformat.Enabled = false;
            cmbformat.EnterMoveNextControl = true;
            cmbformat.Location = new System.Drawing.Point(112, 191);
            cmbformat.Name = "cmbformat";
            cmbformat.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            cmbformat.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cmbformat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbformat.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LabelName", "LabelName")});
            cmbformat.Properties.NullText = "Select";
            cmbformat.Properties.PopupFormMinSize = new System.Drawing.Size(120, 0);
            cmbformat.Properties.ShowFooter = false;
            cmbformat.Properties.ShowHeader = false;
            cmbformat.Properties.ShowLines = false;
            cmbformat.Size = new System.Drawing.Size(166, 20);
            cmbformat.TabIndex = 8;
            cmbformat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // barcodePrintCheck
            // 
            barcodePrintCheck.Location = new System.Drawing.Point(20, 192);
            barcodePrintCheck.Name = "barcodePrintCheck";
            barcodePrintCheck.Properties.AutoWidth = true;
            barcodePrintCheck.Properties.Caption = "Print Barcode";
            barcodePrintCheck.Size = new System.Drawing.Size(87, 19);
            barcodePrintCheck.TabIndex = 7;
            barcodePrintCheck.CheckedChanged += new System.EventHandler(barcodePrintCheck_CheckedChanged);
            // 
            // labelControl33
            // 
            labelControl33.Location = new System.Drawing.Point(20, 160);
            labelControl33.Name = "labelControl33";
            labelControl33.Size = new System.Drawing.Size(42, 13);
            labelControl33.TabIndex = 99;
            labelControl33.Text = "Quantity";
            // 
            // textCode
            // 
            textCode.Location = new System.Drawing.Point(112, 16);
            textCode.Name = "textCode";
            textCode.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textCode.Properties.Mask.EditMask = "[a-zA-Z0-9]+";
            textCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textCode.Properties.Mask.ShowPlaceHolders = false;
            textCode.Size = new System.Drawing.Size(166, 20);
            textCode.TabIndex = 0;
            // 
            // minorLookup
            // 
            minorLookup.EditValue = "0";
            minorLookup.Location = new System.Drawing.Point(112, 121);
            minorLookup.Name = "minorLookup";
            minorLookup.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            minorLookup.Properties.AppearanceDisabled.Options.UseForeColor = true;
            minorLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            minorLookup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SubCategory_ID", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SubCategory_Name", "Name")});
            minorLookup.Properties.NullText = "Select";
            minorLookup.Properties.ShowFooter = false;
            minorLookup.Properties.ShowHeader = false;
            minorLookup.Size = new System.Drawing.Size(166, 20);
            minorLookup.TabIndex = 4;
            minorLookup.Tag = "minor";
            minorLookup.EditValueChanged += new System.EventHandler(minorLookup_EditValueChanged);
            minorLookup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // majorLookup
            // 
            majorLookup.EditValue = "0";
            majorLookup.Location = new System.Drawing.Point(112, 86);
            majorLookup.Name = "majorLookup";
            majorLookup.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            majorLookup.Properties.AppearanceDisabled.Options.UseForeColor = true;
            majorLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            majorLookup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("category_id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("category_name", "Name")});
            majorLookup.Properties.NullText = "Select";
            majorLookup.Properties.ShowFooter = false;
            majorLookup.Properties.ShowHeader = false;
            majorLookup.Size = new System.Drawing.Size(166, 20);
            majorLookup.TabIndex = 2;
            majorLookup.Tag = "major";
            majorLookup.EditValueChanged += new System.EventHandler(majorLookup_EditValueChanged);
            majorLookup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // labelControl34
            // 
            labelControl34.Location = new System.Drawing.Point(20, 20);
            labelControl34.Name = "labelControl34";
            labelControl34.Size = new System.Drawing.Size(55, 13);
            labelControl34.TabIndex = 100;
            labelControl34.Text = "Asset Code";
            // 
            // textName
            // 
            textName.Location = new System.Drawing.Point(112, 51);
            textName.Name = "textName";
            textName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textName.Properties.Mask.BeepOnError = true;
            textName.Properties.Mask.EditMask = "[a-zA-Z0-9& ]+";
            textName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textName.Properties.Mask.ShowPlaceHolders = false;
            textName.Size = new System.Drawing.Size(166, 20);
            textName.TabIndex = 1;
            textName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // textQty
            // 
            textQty.Location = new System.Drawing.Point(112, 156);
            textQty.Name = "textQty";
            textQty.Properties.AllowMouseWheel = false;
            textQty.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textQty.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textQty.Properties.Mask.EditMask = "\\d{1,3}";
            textQty.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textQty.Properties.Mask.ShowPlaceHolders = false;
            textQty.Properties.NullText = "0";
            textQty.Size = new System.Drawing.Size(166, 20);
            textQty.TabIndex = 6;
            textQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // locationTab
            // 
            locationTab.Controls.Add(groupControl2);
            locationTab.Name = "locationTab";
            locationTab.Size = new System.Drawing.Size(925, 259);
            locationTab.Text = "Location";
            // 
            // groupControl2
            // 
            groupControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            groupControl2.Appearance.Options.UseBackColor = true;
            groupControl2.Controls.Add(labelControl46);
            groupControl2.Controls.Add(labelControl45);
            groupControl2.Controls.Add(labelControl44);
            groupControl2.Controls.Add(labelControl43);
            groupControl2.Controls.Add(labelControl42);
            groupControl2.Controls.Add(labelControl41);
            groupControl2.Controls.Add(pictureEdit9);
            groupControl2.Controls.Add(pictureEdit8);
            groupControl2.Controls.Add(pictureEdit7);
            groupControl2.Controls.Add(pictureEdit6);
            groupControl2.Controls.Add(pictureEdit5);
            groupControl2.Controls.Add(pictureEdit4);
            groupControl2.Controls.Add(branchLookUp);
            groupControl2.Controls.Add(custLookUp);
            groupControl2.Controls.Add(lblBranch);
            groupControl2.Controls.Add(divLookUp);
            groupControl2.Controls.Add(labelControl8);
            groupControl2.Controls.Add(roomLookUp);
            groupControl2.Controls.Add(deptLookUp);
            groupControl2.Controls.Add(lblDept);
            groupControl2.Controls.Add(buildLookUp);
            groupControl2.Controls.Add(lblRoom);
            groupControl2.Controls.Add(lblDivision);
            groupControl2.Controls.Add(lblBuild);
            groupControl2.Location = new System.Drawing.Point(11, 18);
            groupControl2.Name = "groupControl2";
            groupControl2.ShowCaption = false;
            groupControl2.Size = new System.Drawing.Size(320, 232);
            groupControl2.TabIndex = 219;
            // 
            // labelControl46
            // 
            labelControl46.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl46.Location = new System.Drawing.Point(301, 194);
            labelControl46.Name = "labelControl46";
            labelControl46.Size = new System.Drawing.Size(6, 13);
            labelControl46.TabIndex = 241;
            labelControl46.Text = "*";
            // 
            // labelControl45
            // 
            labelControl45.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl45.Location = new System.Drawing.Point(301, 159);
            labelControl45.Name = "labelControl45";
            labelControl45.Size = new System.Drawing.Size(6, 13);
            labelControl45.TabIndex = 240;
            labelControl45.Text = "*";
            // 
            // labelControl44
            // 
            labelControl44.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl44.Location = new System.Drawing.Point(301, 125);
            labelControl44.Name = "labelControl44";
            labelControl44.Size = new System.Drawing.Size(6, 13);
            labelControl44.TabIndex = 239;
            labelControl44.Text = "*";
            // 
            // labelControl43
            // 
            labelControl43.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl43.Location = new System.Drawing.Point(301, 90);
            labelControl43.Name = "labelControl43";
            labelControl43.Size = new System.Drawing.Size(6, 13);
            labelControl43.TabIndex = 238;
            labelControl43.Text = "*";
            // 
            // labelControl42
            // 
            labelControl42.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl42.Location = new System.Drawing.Point(301, 55);
            labelControl42.Name = "labelControl42";
            labelControl42.Size = new System.Drawing.Size(6, 13);
            labelControl42.TabIndex = 237;
            labelControl42.Text = "*";
            // 
            // labelControl41
            // 
            labelControl41.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl41.Location = new System.Drawing.Point(301, 20);
            labelControl41.Name = "labelControl41";
            labelControl41.Size = new System.Drawing.Size(6, 13);
            labelControl41.TabIndex = 236;
            labelControl41.Text = "*";
            // 
            // pictureEdit9
            // 
            pictureEdit9.EditValue = resources.GetObject("pictureEdit9.EditValue");
            pictureEdit9.Location = new System.Drawing.Point(275, 190);
            pictureEdit9.Name = "pictureEdit9";
            pictureEdit9.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit9.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit9.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit9.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit9.Size = new System.Drawing.Size(20, 20);
            pictureEdit9.TabIndex = 232;
            pictureEdit9.Tag = "custodian";
            pictureEdit9.ToolTip = "Refresh";
            pictureEdit9.Click += new System.EventHandler(RefreshMasters);
            // 
            // pictureEdit8
            // 
            pictureEdit8.EditValue = resources.GetObject("pictureEdit8.EditValue");
            pictureEdit8.Location = new System.Drawing.Point(275, 155);
            pictureEdit8.Name = "pictureEdit8";
            pictureEdit8.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit8.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit8.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit8.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit8.Size = new System.Drawing.Size(20, 20);
            pictureEdit8.TabIndex = 232;
            pictureEdit8.Tag = "room";
            pictureEdit8.ToolTip = "Refresh";
            pictureEdit8.Click += new System.EventHandler(RefreshMasters);
            // 
            // pictureEdit7
            // 
            pictureEdit7.EditValue = resources.GetObject("pictureEdit7.EditValue");
            pictureEdit7.Location = new System.Drawing.Point(275, 121);
            pictureEdit7.Name = "pictureEdit7";
            pictureEdit7.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit7.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit7.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit7.Size = new System.Drawing.Size(20, 20);
            pictureEdit7.TabIndex = 235;
            pictureEdit7.Tag = "building";
            pictureEdit7.ToolTip = "Refresh";
            pictureEdit7.Click += new System.EventHandler(RefreshMasters);
            // 
            // pictureEdit6
            // 
            pictureEdit6.EditValue = resources.GetObject("pictureEdit6.EditValue");
            pictureEdit6.Location = new System.Drawing.Point(275, 86);
            pictureEdit6.Name = "pictureEdit6";
            pictureEdit6.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit6.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit6.Size = new System.Drawing.Size(20, 20);
            pictureEdit6.TabIndex = 234;
            pictureEdit6.Tag = "department";
            pictureEdit6.ToolTip = "Refresh";
            pictureEdit6.Click += new System.EventHandler(RefreshMasters);
            // 
            // pictureEdit5
            // 
            pictureEdit5.EditValue = global::easyTrack.Properties.Resources.refresh1;
            pictureEdit5.Location = new System.Drawing.Point(275, 51);
            pictureEdit5.Name = "pictureEdit5";
            pictureEdit5.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit5.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit5.Size = new System.Drawing.Size(20, 20);
            pictureEdit5.TabIndex = 233;
            pictureEdit5.Tag = "division";
            pictureEdit5.ToolTip = "Refresh";
            pictureEdit5.Click += new System.EventHandler(RefreshMasters);
            // 
            // pictureEdit4
            // 
            pictureEdit4.EditValue = global::easyTrack.Properties.Resources.refresh1;
            pictureEdit4.Location = new System.Drawing.Point(275, 16);
            pictureEdit4.Name = "pictureEdit4";
            pictureEdit4.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit4.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit4.Size = new System.Drawing.Size(20, 20);
            pictureEdit4.TabIndex = 232;
            pictureEdit4.Tag = "branch";
            pictureEdit4.ToolTip = "Refresh";
            pictureEdit4.Click += new System.EventHandler(RefreshMasters);
            // 
            // branchLookUp
            // 
            branchLookUp.EditValue = "0";
            branchLookUp.Location = new System.Drawing.Point(90, 16);
            branchLookUp.Name = "branchLookUp";
            branchLookUp.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            branchLookUp.Properties.AppearanceDisabled.Options.UseForeColor = true;
            branchLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            branchLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Branch_Code", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Branch_Name", "Branch")});
            branchLookUp.Properties.NullText = "Select";
            branchLookUp.Properties.ShowFooter = false;
            branchLookUp.Properties.ShowHeader = false;
            branchLookUp.Size = new System.Drawing.Size(179, 20);
            branchLookUp.TabIndex = 62;
            branchLookUp.Tag = "branch";
            branchLookUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // custLookUp
            // 
            custLookUp.EditValue = "0";
            custLookUp.Location = new System.Drawing.Point(90, 190);
            custLookUp.Name = "custLookUp";
            custLookUp.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            custLookUp.Properties.AppearanceDisabled.Options.UseForeColor = true;
            custLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            custLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("custodian_id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("custodian_name", "Custodian")});
            custLookUp.Properties.NullText = "Select";
            custLookUp.Properties.ShowFooter = false;
            custLookUp.Properties.ShowHeader = false;
            custLookUp.Size = new System.Drawing.Size(179, 20);
            custLookUp.TabIndex = 223;
            custLookUp.Tag = "custodian";
            custLookUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // lblBranch
            // 
            lblBranch.Location = new System.Drawing.Point(20, 20);
            lblBranch.Name = "lblBranch";
            lblBranch.Size = new System.Drawing.Size(33, 13);
            lblBranch.TabIndex = 61;
            lblBranch.Text = "Branch";
            // 
            // divLookUp
            // 
            divLookUp.EditValue = "0";
            divLookUp.Location = new System.Drawing.Point(90, 51);
            divLookUp.Name = "divLookUp";
            divLookUp.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            divLookUp.Properties.AppearanceDisabled.Options.UseForeColor = true;
            divLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            divLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("division_id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("division_name", "Division")});
            divLookUp.Properties.NullText = "Select";
            divLookUp.Properties.ShowFooter = false;
            divLookUp.Properties.ShowHeader = false;
            divLookUp.Size = new System.Drawing.Size(179, 20);
            divLookUp.TabIndex = 219;
            divLookUp.Tag = "division";
            divLookUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // labelControl8
            // 
            labelControl8.Location = new System.Drawing.Point(20, 194);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(48, 13);
            labelControl8.TabIndex = 228;
            labelControl8.Text = "Custodian";
            // 
            // roomLookUp
            // 
            roomLookUp.EditValue = "0";
            roomLookUp.Location = new System.Drawing.Point(90, 155);
            roomLookUp.Name = "roomLookUp";
            roomLookUp.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            roomLookUp.Properties.AppearanceDisabled.Options.UseForeColor = true;
            roomLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            roomLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("room_id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("room_name", "Room")});
            roomLookUp.Properties.NullText = "Select";
            roomLookUp.Properties.ShowFooter = false;
            roomLookUp.Properties.ShowHeader = false;
            roomLookUp.Size = new System.Drawing.Size(179, 20);
            roomLookUp.TabIndex = 222;
            roomLookUp.Tag = "room";
            roomLookUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // deptLookUp
            // 
            deptLookUp.EditValue = "0";
            deptLookUp.Location = new System.Drawing.Point(90, 86);
            deptLookUp.Name = "deptLookUp";
            deptLookUp.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            deptLookUp.Properties.AppearanceDisabled.Options.UseForeColor = true;
            deptLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            deptLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("department_id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("department_name", "Department")});
            deptLookUp.Properties.NullText = "Select";
            deptLookUp.Properties.ShowFooter = false;
            deptLookUp.Properties.ShowHeader = false;
            deptLookUp.Size = new System.Drawing.Size(179, 20);
            deptLookUp.TabIndex = 220;
            deptLookUp.Tag = "department";
            deptLookUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // lblDept
            // 
            lblDept.Location = new System.Drawing.Point(20, 90);
            lblDept.Name = "lblDept";
            lblDept.Size = new System.Drawing.Size(57, 13);
            lblDept.TabIndex = 225;
            lblDept.Text = "Department";
            // 
            // buildLookUp
            // 
            buildLookUp.EditValue = "0";
            buildLookUp.Location = new System.Drawing.Point(90, 121);
            buildLookUp.Name = "buildLookUp";
            buildLookUp.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            buildLookUp.Properties.AppearanceDisabled.Options.UseForeColor = true;
            buildLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            buildLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("building_id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("building_name", "Name")});
            buildLookUp.Properties.NullText = "Select";
            buildLookUp.Properties.ShowFooter = false;
            buildLookUp.Properties.ShowHeader = false;
            buildLookUp.Size = new System.Drawing.Size(179, 20);
            buildLookUp.TabIndex = 221;
            buildLookUp.Tag = "building";
            buildLookUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // lblRoom
            // 
            lblRoom.Location = new System.Drawing.Point(20, 159);
            lblRoom.Name = "lblRoom";
            lblRoom.Size = new System.Drawing.Size(27, 13);
            lblRoom.TabIndex = 227;
            lblRoom.Text = "Room";
            // 
            // lblDivision
            // 
            lblDivision.Location = new System.Drawing.Point(20, 55);
            lblDivision.Name = "lblDivision";
            lblDivision.Size = new System.Drawing.Size(36, 13);
            lblDivision.TabIndex = 223;
            lblDivision.Text = "Division";
            // 
            // lblBuild
            // 
            lblBuild.Location = new System.Drawing.Point(20, 125);
            lblBuild.Name = "lblBuild";
            lblBuild.Size = new System.Drawing.Size(36, 13);
            lblBuild.TabIndex = 226;
            lblBuild.Text = "Building";
            // 
            // purchaseTab
            // 
            purchaseTab.Controls.Add(groupControl3);
            purchaseTab.Name = "purchaseTab";
            purchaseTab.Size = new System.Drawing.Size(925, 259);
            purchaseTab.Text = "Purchase";
            // 
            // groupControl3
            // 
            groupControl3.Appearance.BackColor = System.Drawing.Color.Transparent;
            groupControl3.Appearance.Options.UseBackColor = true;
            groupControl3.Controls.Add(labelControl48);
            groupControl3.Controls.Add(pictureEdit12);
            groupControl3.Controls.Add(labelControl11);
            groupControl3.Controls.Add(textWarranty);
            groupControl3.Controls.Add(textLife);
            groupControl3.Controls.Add(textManufacturer);
            groupControl3.Controls.Add(labelControl16);
            groupControl3.Controls.Add(textMake);
            groupControl3.Controls.Add(labelControl15);
            groupControl3.Controls.Add(textModel);
            groupControl3.Controls.Add(textCurrency);
            groupControl3.Controls.Add(textSerial);
            groupControl3.Controls.Add(labelControl14);
            groupControl3.Controls.Add(labelControl21);
            groupControl3.Controls.Add(labelControl13);
            groupControl3.Controls.Add(labelControl1);
            groupControl3.Controls.Add(labelControl12);
            groupControl3.Controls.Add(labelControl20);
            groupControl3.Controls.Add(labelControl19);
            groupControl3.Controls.Add(venLookUp);
            groupControl3.Controls.Add(labelControl18);
            groupControl3.Controls.Add(installDateEdit);
            groupControl3.Controls.Add(labelControl17);
            groupControl3.Controls.Add(textPurchaseVal1);
            groupControl3.Controls.Add(textPurchaseVal2);
            groupControl3.Controls.Add(textPurchaseRef);
            groupControl3.Controls.Add(purchaseDateEdit);
            groupControl3.Controls.Add(currencyLookup);
            groupControl3.Location = new System.Drawing.Point(11, 18);
            groupControl3.Name = "groupControl3";
            groupControl3.ShowCaption = false;
            groupControl3.Size = new System.Drawing.Size(619, 232);
            groupControl3.TabIndex = 218;
            // 
            // labelControl48
            // 
            labelControl48.Appearance.ForeColor = System.Drawing.Color.Red;
            labelControl48.Location = new System.Drawing.Point(293, 19);
            labelControl48.Name = "labelControl48";
            labelControl48.Size = new System.Drawing.Size(6, 13);
            labelControl48.TabIndex = 240;
            labelControl48.Text = "*";
            // 
            // pictureEdit12
            // 
            pictureEdit12.EditValue = global::easyTrack.Properties.Resources.refresh1;
            pictureEdit12.Location = new System.Drawing.Point(269, 16);
            pictureEdit12.Name = "pictureEdit12";
            pictureEdit12.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit12.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit12.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit12.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit12.Size = new System.Drawing.Size(20, 20);
            pictureEdit12.TabIndex = 232;
            pictureEdit12.Tag = "vendor";
            pictureEdit12.ToolTip = "Refresh";
            pictureEdit12.Click += new System.EventHandler(RefreshMasters);
            // 
            // labelControl11
            // 
            labelControl11.Location = new System.Drawing.Point(20, 20);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new System.Drawing.Size(34, 13);
            labelControl11.TabIndex = 218;
            labelControl11.Text = "Vendor";
            // 
            // textWarranty
            // 
            textWarranty.Location = new System.Drawing.Point(445, 191);
            textWarranty.Name = "textWarranty";
            textWarranty.Properties.AllowMouseWheel = false;
            textWarranty.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textWarranty.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textWarranty.Properties.Mask.BeepOnError = true;
            textWarranty.Properties.Mask.EditMask = "d";
            textWarranty.Properties.Mask.IgnoreMaskBlank = false;
            textWarranty.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textWarranty.Properties.Mask.UseMaskAsDisplayFormat = true;
            textWarranty.Properties.NullText = "0";
            textWarranty.Properties.NullValuePromptShowForEmptyValue = true;
            textWarranty.Size = new System.Drawing.Size(159, 20);
            textWarranty.TabIndex = 27;
            textWarranty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // textLife
            // 
            textLife.EditValue = "0";
            textLife.Location = new System.Drawing.Point(445, 157);
            textLife.Name = "textLife";
            textLife.Properties.AllowMouseWheel = false;
            textLife.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textLife.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textLife.Properties.Mask.EditMask = "f3";
            textLife.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textLife.Properties.Mask.ShowPlaceHolders = false;
            textLife.Properties.MaxLength = 50;
            textLife.Size = new System.Drawing.Size(159, 20);
            textLife.TabIndex = 26;
            textLife.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // textManufacturer
            // 
            textManufacturer.Location = new System.Drawing.Point(445, 121);
            textManufacturer.Name = "textManufacturer";
            textManufacturer.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textManufacturer.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textManufacturer.Properties.Mask.EditMask = "[a-zA-Z0-9 ]+";
            textManufacturer.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textManufacturer.Properties.Mask.ShowPlaceHolders = false;
            textManufacturer.Properties.MaxLength = 50;
            textManufacturer.Size = new System.Drawing.Size(159, 20);
            textManufacturer.TabIndex = 26;
            textManufacturer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // labelControl16
            // 
            labelControl16.Location = new System.Drawing.Point(20, 90);
            labelControl16.Name = "labelControl16";
            labelControl16.Size = new System.Drawing.Size(78, 13);
            labelControl16.TabIndex = 223;
            labelControl16.Text = "Date Put To Use";
            // 
            // textMake
            // 
            textMake.Location = new System.Drawing.Point(445, 86);
            textMake.Name = "textMake";
            textMake.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textMake.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textMake.Properties.Mask.EditMask = "[a-zA-Z0-9 ]+";
            textMake.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textMake.Properties.Mask.ShowPlaceHolders = false;
            textMake.Properties.MaxLength = 50;
            textMake.Size = new System.Drawing.Size(159, 20);
            textMake.TabIndex = 25;
            textMake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // labelControl15
            // 
            labelControl15.Location = new System.Drawing.Point(20, 160);
            labelControl15.Name = "labelControl15";
            labelControl15.Size = new System.Drawing.Size(52, 13);
            labelControl15.TabIndex = 222;
            labelControl15.Text = "Book Value";
            // 
            // textModel
            // 
            textModel.Location = new System.Drawing.Point(445, 51);
            textModel.Name = "textModel";
            textModel.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textModel.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textModel.Properties.Mask.EditMask = "[a-zA-Z0-9 ]+";
            textModel.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textModel.Properties.Mask.ShowPlaceHolders = false;
            textModel.Properties.MaxLength = 50;
            textModel.Size = new System.Drawing.Size(159, 20);
            textModel.TabIndex = 24;
            textModel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // textCurrency
            // 
            textCurrency.Location = new System.Drawing.Point(272, 156);
            textCurrency.Name = "textCurrency";
            textCurrency.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textCurrency.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textCurrency.Properties.ReadOnly = true;
            textCurrency.Size = new System.Drawing.Size(54, 20);
            textCurrency.TabIndex = 21;
            // 
            // textSerial
            // 
            textSerial.Location = new System.Drawing.Point(445, 16);
            textSerial.Name = "textSerial";
            textSerial.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textSerial.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textSerial.Properties.Mask.EditMask = "[a-zA-Z0-9]+";
            textSerial.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textSerial.Properties.Mask.ShowPlaceHolders = false;
            textSerial.Properties.MaxLength = 50;
            textSerial.Size = new System.Drawing.Size(159, 20);
            textSerial.TabIndex = 23;
            textSerial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // labelControl14
            // 
            labelControl14.Location = new System.Drawing.Point(20, 125);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new System.Drawing.Size(73, 13);
            labelControl14.TabIndex = 221;
            labelControl14.Text = "Purchase Value";
            // 
            // labelControl21
            // 
            labelControl21.Location = new System.Drawing.Point(346, 195);
            labelControl21.Name = "labelControl21";
            labelControl21.Size = new System.Drawing.Size(92, 13);
            labelControl21.TabIndex = 213;
            labelControl21.Text = "Warranty (Months)";
            // 
            // labelControl13
            // 
            labelControl13.Location = new System.Drawing.Point(20, 194);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(50, 13);
            labelControl13.TabIndex = 220;
            labelControl13.Text = "Reference";
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(346, 161);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(52, 13);
            labelControl1.TabIndex = 212;
            labelControl1.Text = "Life(Years)";
            // 
            // labelControl12
            // 
            labelControl12.Location = new System.Drawing.Point(20, 55);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(70, 13);
            labelControl12.TabIndex = 219;
            labelControl12.Text = "Purchase Date";
            // 
            // labelControl20
            // 
            labelControl20.Location = new System.Drawing.Point(346, 125);
            labelControl20.Name = "labelControl20";
            labelControl20.Size = new System.Drawing.Size(65, 13);
            labelControl20.TabIndex = 212;
            labelControl20.Text = "Manufacturer";
            // 
            // labelControl19
            // 
            labelControl19.Location = new System.Drawing.Point(346, 90);
            labelControl19.Name = "labelControl19";
            labelControl19.Size = new System.Drawing.Size(25, 13);
            labelControl19.TabIndex = 211;
            labelControl19.Text = "Make";
            // 
            // venLookUp
            // 
            venLookUp.EditValue = "0";
            venLookUp.Location = new System.Drawing.Point(124, 16);
            venLookUp.Name = "venLookUp";
            venLookUp.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            venLookUp.Properties.AppearanceDisabled.Options.UseForeColor = true;
            venLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            venLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name10", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("vendor_name", "Name")});
            venLookUp.Properties.NullText = "Select";
            venLookUp.Properties.ShowFooter = false;
            venLookUp.Properties.ShowHeader = false;
            venLookUp.Size = new System.Drawing.Size(144, 20);
            venLookUp.TabIndex = 15;
            venLookUp.Tag = "vendor";
            venLookUp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // labelControl18
            // 
            labelControl18.Location = new System.Drawing.Point(346, 55);
            labelControl18.Name = "labelControl18";
            labelControl18.Size = new System.Drawing.Size(48, 13);
            labelControl18.TabIndex = 210;
            labelControl18.Text = "Model No.";
            // 
            // installDateEdit
            // 
            installDateEdit.EditValue = null;
            installDateEdit.Location = new System.Drawing.Point(124, 87);
            installDateEdit.Name = "installDateEdit";
            installDateEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            installDateEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            installDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            installDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            installDateEdit.Size = new System.Drawing.Size(144, 20);
            installDateEdit.TabIndex = 22;
            // 
            // labelControl17
            // 
            labelControl17.Location = new System.Drawing.Point(346, 20);
            labelControl17.Name = "labelControl17";
            labelControl17.Size = new System.Drawing.Size(46, 13);
            labelControl17.TabIndex = 209;
            labelControl17.Text = "Serial No.";
            // 
            // textPurchaseVal1
            // 
            textPurchaseVal1.Location = new System.Drawing.Point(124, 156);
            textPurchaseVal1.Name = "textPurchaseVal1";
            textPurchaseVal1.Properties.AllowMouseWheel = false;
            textPurchaseVal1.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textPurchaseVal1.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textPurchaseVal1.Properties.Mask.EditMask = "f3";
            textPurchaseVal1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textPurchaseVal1.Properties.Mask.UseMaskAsDisplayFormat = true;
            textPurchaseVal1.Properties.NullText = "0";
            textPurchaseVal1.Properties.ReadOnly = true;
            textPurchaseVal1.Size = new System.Drawing.Size(144, 20);
            textPurchaseVal1.TabIndex = 20;
            // 
            // textPurchaseVal2
            // 
            textPurchaseVal2.Location = new System.Drawing.Point(124, 121);
            textPurchaseVal2.Name = "textPurchaseVal2";
            textPurchaseVal2.Properties.AllowMouseWheel = false;
            textPurchaseVal2.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textPurchaseVal2.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textPurchaseVal2.Properties.Mask.BeepOnError = true;
            textPurchaseVal2.Properties.Mask.EditMask = "f3";
            textPurchaseVal2.Properties.Mask.IgnoreMaskBlank = false;
            textPurchaseVal2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textPurchaseVal2.Properties.Mask.UseMaskAsDisplayFormat = true;
            textPurchaseVal2.Properties.MaxLength = 12;
            textPurchaseVal2.Properties.NullText = "0";
            textPurchaseVal2.Properties.NullValuePromptShowForEmptyValue = true;
            textPurchaseVal2.Size = new System.Drawing.Size(144, 20);
            textPurchaseVal2.TabIndex = 18;
            textPurchaseVal2.Validating += new System.ComponentModel.CancelEventHandler(textPurchaseVal2_Validating);
            textPurchaseVal2.EditValueChanged += new System.EventHandler(textPurchaseVal2_EditValueChanged);
            textPurchaseVal2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // textPurchaseRef
            // 
            textPurchaseRef.Location = new System.Drawing.Point(124, 192);
            textPurchaseRef.Name = "textPurchaseRef";
            textPurchaseRef.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textPurchaseRef.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textPurchaseRef.Properties.Mask.EditMask = "[a-zA-Z0-9_ ]+";
            textPurchaseRef.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textPurchaseRef.Properties.Mask.ShowPlaceHolders = false;
            textPurchaseRef.Properties.MaxLength = 50;
            textPurchaseRef.Size = new System.Drawing.Size(144, 20);
            textPurchaseRef.TabIndex = 17;
            textPurchaseRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // purchaseDateEdit
            // 
            purchaseDateEdit.EditValue = null;
            purchaseDateEdit.Location = new System.Drawing.Point(124, 51);
            purchaseDateEdit.Name = "purchaseDateEdit";
            purchaseDateEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            purchaseDateEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            purchaseDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            purchaseDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            purchaseDateEdit.Size = new System.Drawing.Size(144, 20);
            purchaseDateEdit.TabIndex = 16;
            purchaseDateEdit.EditValueChanged += new System.EventHandler(purchaseDateEdit_EditValueChanged);
            purchaseDateEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // currencyLookup
            // 
            currencyLookup.Location = new System.Drawing.Point(272, 121);
            currencyLookup.Name = "currencyLookup";
            currencyLookup.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            currencyLookup.Properties.AppearanceDisabled.Options.UseForeColor = true;
            currencyLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            currencyLookup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Currency_Code", "Currency")});
            currencyLookup.Properties.NullText = "Select";
            currencyLookup.Properties.PopupWidth = 46;
            currencyLookup.Properties.ShowFooter = false;
            currencyLookup.Properties.ShowHeader = false;
            currencyLookup.Size = new System.Drawing.Size(54, 20);
            currencyLookup.TabIndex = 19;
            currencyLookup.Tag = "currency";
            currencyLookup.EditValueChanged += new System.EventHandler(currencyLookup_EditValueChanged);
            currencyLookup.Click += new System.EventHandler(currencyLookup_EditValueChanged);
            // 
            // othersTab
            // 
            othersTab.Controls.Add(groupControl4);
            othersTab.Name = "othersTab";
            othersTab.Size = new System.Drawing.Size(925, 259);
            othersTab.Text = "Others";
            // 
            // groupControl4
            // 
            groupControl4.Appearance.BackColor = System.Drawing.Color.Transparent;
            groupControl4.Appearance.Options.UseBackColor = true;
            groupControl4.Controls.Add(mainAssetLookup);
            groupControl4.Controls.Add(pictureEdit14);
            groupControl4.Controls.Add(pictureEdit13);
            groupControl4.Controls.Add(statusLookup);
            groupControl4.Controls.Add(textRemarks);
            groupControl4.Controls.Add(labelControl28);
            groupControl4.Controls.Add(textProject);
            groupControl4.Controls.Add(panelControl1);
            groupControl4.Controls.Add(textRFID);
            groupControl4.Controls.Add(labelControl26);
            groupControl4.Controls.Add(labelControl25);
            groupControl4.Controls.Add(labelControl27);
            groupControl4.Controls.Add(labelControl24);
            groupControl4.Controls.Add(labelControl23);
            groupControl4.Controls.Add(textAccessories);
            groupControl4.Location = new System.Drawing.Point(11, 18);
            groupControl4.Name = "groupControl4";
            groupControl4.ShowCaption = false;
            groupControl4.Size = new System.Drawing.Size(620, 232);
            groupControl4.TabIndex = 220;
            // 
            // mainAssetLookup
            // 
            mainAssetLookup.EditValue = "";
            mainAssetLookup.Location = new System.Drawing.Point(100, 51);
            mainAssetLookup.Name = "mainAssetLookup";
            mainAssetLookup.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            mainAssetLookup.Properties.AppearanceDisabled.Options.UseForeColor = true;
            mainAssetLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            mainAssetLookup.Properties.NullText = "Select";
            mainAssetLookup.Properties.PopupSizeable = false;
            mainAssetLookup.Properties.ShowFooter = false;
            mainAssetLookup.Properties.View = gridLookUpEdit1View;
            mainAssetLookup.Size = new System.Drawing.Size(201, 20);
            mainAssetLookup.TabIndex = 31;
            mainAssetLookup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // gridLookUpEdit1View
            // 
            gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            gridColumn1,
            gridColumn2});
            gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            gridLookUpEdit1View.OptionsBehavior.Editable = false;
            gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridLookUpEdit1View.OptionsView.ShowColumnHeaders = false;
            gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            gridLookUpEdit1View.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            gridLookUpEdit1View.OptionsView.ShowIndicator = false;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Asset Code";
            gridColumn1.FieldName = "asset_code";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Asset Name";
            gridColumn2.FieldName = "asset_name";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            // 
            // pictureEdit14
            // 
            pictureEdit14.EditValue = global::easyTrack.Properties.Resources.no;
            pictureEdit14.Location = new System.Drawing.Point(307, 50);
            pictureEdit14.Name = "pictureEdit14";
            pictureEdit14.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit14.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit14.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit14.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit14.Size = new System.Drawing.Size(20, 20);
            pictureEdit14.TabIndex = 233;
            pictureEdit14.Tag = "parent";
            pictureEdit14.ToolTip = "Refresh";
            pictureEdit14.Click += new System.EventHandler(RefreshMasters);
            // 
            // pictureEdit13
            // 
            pictureEdit13.EditValue = global::easyTrack.Properties.Resources.refresh1;
            pictureEdit13.Location = new System.Drawing.Point(306, 16);
            pictureEdit13.Name = "pictureEdit13";
            pictureEdit13.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit13.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit13.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit13.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit13.Size = new System.Drawing.Size(20, 20);
            pictureEdit13.TabIndex = 232;
            pictureEdit13.Tag = "status";
            pictureEdit13.ToolTip = "Refresh";
            pictureEdit13.Click += new System.EventHandler(RefreshMasters);
            // 
            // statusLookup
            // 
            statusLookup.EditValue = "0";
            statusLookup.Location = new System.Drawing.Point(100, 16);
            statusLookup.Name = "statusLookup";
            statusLookup.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            statusLookup.Properties.AppearanceDisabled.Options.UseForeColor = true;
            statusLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            statusLookup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("status_id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Status_name", "Name")});
            statusLookup.Properties.NullText = "Select";
            statusLookup.Properties.ShowFooter = false;
            statusLookup.Properties.ShowHeader = false;
            statusLookup.Size = new System.Drawing.Size(201, 20);
            statusLookup.TabIndex = 30;
            statusLookup.Tag = "status";
            statusLookup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // textRemarks
            // 
            textRemarks.Location = new System.Drawing.Point(100, 187);
            textRemarks.Name = "textRemarks";
            textRemarks.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textRemarks.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textRemarks.Size = new System.Drawing.Size(202, 40);
            textRemarks.TabIndex = 35;
            textRemarks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // labelControl28
            // 
            labelControl28.Location = new System.Drawing.Point(20, 187);
            labelControl28.Name = "labelControl28";
            labelControl28.Size = new System.Drawing.Size(41, 13);
            labelControl28.TabIndex = 207;
            labelControl28.Text = "Remarks";
            // 
            // textProject
            // 
            textProject.Location = new System.Drawing.Point(100, 86);
            textProject.Name = "textProject";
            textProject.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textProject.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textProject.Properties.Mask.EditMask = "[a-zA-Z0-9 ]+";
            textProject.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textProject.Properties.Mask.ShowPlaceHolders = false;
            textProject.Properties.MaxLength = 50;
            textProject.Size = new System.Drawing.Size(202, 20);
            textProject.TabIndex = 32;
            textProject.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.Controls.Add(renewalCheck);
            panelControl1.Controls.Add(textInsuredAmount);
            panelControl1.Controls.Add(labelControl31);
            panelControl1.Controls.Add(textInsuredValue);
            panelControl1.Controls.Add(labelControl32);
            panelControl1.Controls.Add(toDateEdit);
            panelControl1.Controls.Add(labelControl29);
            panelControl1.Controls.Add(fromDateEdit);
            panelControl1.Controls.Add(labelControl30);
            panelControl1.Controls.Add(insuranceCheck);
            panelControl1.Controls.Add(labelControl22);
            panelControl1.Controls.Add(insuranceLookup);
            panelControl1.Location = new System.Drawing.Point(352, 3);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(263, 224);
            panelControl1.TabIndex = 205;
            // 
            // renewalCheck
            // 
            renewalCheck.Location = new System.Drawing.Point(192, 11);
            renewalCheck.Name = "renewalCheck";
            renewalCheck.Properties.AutoWidth = true;
            renewalCheck.Properties.Caption = "Renewal";
            renewalCheck.Size = new System.Drawing.Size(64, 19);
            renewalCheck.TabIndex = 40;
            // 
            // textInsuredAmount
            // 
            textInsuredAmount.Location = new System.Drawing.Point(104, 181);
            textInsuredAmount.Name = "textInsuredAmount";
            textInsuredAmount.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textInsuredAmount.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textInsuredAmount.Properties.Mask.BeepOnError = true;
            textInsuredAmount.Properties.Mask.EditMask = "f3";
            textInsuredAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textInsuredAmount.Properties.Mask.UseMaskAsDisplayFormat = true;
            textInsuredAmount.Properties.MaxLength = 12;
            textInsuredAmount.Size = new System.Drawing.Size(153, 20);
            textInsuredAmount.TabIndex = 42;
            textInsuredAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // labelControl31
            // 
            labelControl31.Location = new System.Drawing.Point(7, 187);
            labelControl31.Name = "labelControl31";
            labelControl31.Size = new System.Drawing.Size(87, 13);
            labelControl31.TabIndex = 161;
            labelControl31.Text = "Insurance amount";
            // 
            // textInsuredValue
            // 
            textInsuredValue.Location = new System.Drawing.Point(104, 153);
            textInsuredValue.Name = "textInsuredValue";
            textInsuredValue.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textInsuredValue.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textInsuredValue.Properties.Mask.BeepOnError = true;
            textInsuredValue.Properties.Mask.EditMask = "f3";
            textInsuredValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textInsuredValue.Properties.Mask.UseMaskAsDisplayFormat = true;
            textInsuredValue.Properties.MaxLength = 12;
            textInsuredValue.Size = new System.Drawing.Size(153, 20);
            textInsuredValue.TabIndex = 41;
            textInsuredValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // labelControl32
            // 
            labelControl32.Location = new System.Drawing.Point(28, 157);
            labelControl32.Name = "labelControl32";
            labelControl32.Size = new System.Drawing.Size(66, 13);
            labelControl32.TabIndex = 159;
            labelControl32.Text = "Insured value";
            // 
            // toDateEdit
            // 
            toDateEdit.EditValue = null;
            toDateEdit.Location = new System.Drawing.Point(104, 119);
            toDateEdit.Name = "toDateEdit";
            toDateEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            toDateEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            toDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            toDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            toDateEdit.Size = new System.Drawing.Size(152, 20);
            toDateEdit.TabIndex = 39;
            toDateEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // labelControl29
            // 
            labelControl29.Location = new System.Drawing.Point(59, 123);
            labelControl29.Name = "labelControl29";
            labelControl29.Size = new System.Drawing.Size(35, 13);
            labelControl29.TabIndex = 155;
            labelControl29.Text = "Valid to";
            // 
            // fromDateEdit
            // 
            fromDateEdit.EditValue = null;
            fromDateEdit.Location = new System.Drawing.Point(104, 81);
            fromDateEdit.Name = "fromDateEdit";
            fromDateEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            fromDateEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            fromDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            fromDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            fromDateEdit.Size = new System.Drawing.Size(152, 20);
            fromDateEdit.TabIndex = 38;
            fromDateEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // labelControl30
            // 
            labelControl30.Location = new System.Drawing.Point(47, 85);
            labelControl30.Name = "labelControl30";
            labelControl30.Size = new System.Drawing.Size(47, 13);
            labelControl30.TabIndex = 153;
            labelControl30.Text = "Valid from";
            // 
            // insuranceCheck
            // 
            insuranceCheck.Location = new System.Drawing.Point(5, 11);
            insuranceCheck.Name = "insuranceCheck";
            insuranceCheck.Properties.Caption = "Insurance";
            insuranceCheck.Size = new System.Drawing.Size(77, 19);
            insuranceCheck.TabIndex = 36;
            insuranceCheck.CheckedChanged += new System.EventHandler(insuranceCheck_CheckedChanged);
            // 
            // labelControl22
            // 
            labelControl22.Location = new System.Drawing.Point(7, 47);
            labelControl22.Name = "labelControl22";
            labelControl22.Size = new System.Drawing.Size(87, 13);
            labelControl22.TabIndex = 0;
            labelControl22.Text = "Insurance Agency";
            // 
            // insuranceLookup
            // 
            insuranceLookup.Location = new System.Drawing.Point(104, 43);
            insuranceLookup.Name = "insuranceLookup";
            insuranceLookup.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            insuranceLookup.Properties.AppearanceDisabled.Options.UseForeColor = true;
            insuranceLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            insuranceLookup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("vendor_id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("vendor_name", "Name")});
            insuranceLookup.Properties.NullText = "Select";
            insuranceLookup.Properties.ShowFooter = false;
            insuranceLookup.Properties.ShowHeader = false;
            insuranceLookup.Size = new System.Drawing.Size(152, 20);
            insuranceLookup.TabIndex = 37;
            insuranceLookup.Tag = "vendor";
            insuranceLookup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // textRFID
            // 
            textRFID.Location = new System.Drawing.Point(100, 121);
            textRFID.Name = "textRFID";
            textRFID.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textRFID.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textRFID.Properties.Mask.EditMask = "[a-zA-Z0-9]+";
            textRFID.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textRFID.Properties.Mask.ShowPlaceHolders = false;
            textRFID.Properties.MaxLength = 24;
            textRFID.Size = new System.Drawing.Size(202, 20);
            textRFID.TabIndex = 33;
            textRFID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // labelControl26
            // 
            labelControl26.Location = new System.Drawing.Point(20, 20);
            labelControl26.Name = "labelControl26";
            labelControl26.Size = new System.Drawing.Size(61, 13);
            labelControl26.TabIndex = 199;
            labelControl26.Text = "Asset Status";
            // 
            // labelControl25
            // 
            labelControl25.Location = new System.Drawing.Point(20, 55);
            labelControl25.Name = "labelControl25";
            labelControl25.Size = new System.Drawing.Size(62, 13);
            labelControl25.TabIndex = 200;
            labelControl25.Text = "Parent Asset";
            // 
            // labelControl27
            // 
            labelControl27.Location = new System.Drawing.Point(20, 160);
            labelControl27.Name = "labelControl27";
            labelControl27.Size = new System.Drawing.Size(56, 13);
            labelControl27.TabIndex = 203;
            labelControl27.Text = "Accessories";
            // 
            // labelControl24
            // 
            labelControl24.Location = new System.Drawing.Point(20, 90);
            labelControl24.Name = "labelControl24";
            labelControl24.Size = new System.Drawing.Size(62, 13);
            labelControl24.TabIndex = 201;
            labelControl24.Text = "Project Code";
            // 
            // labelControl23
            // 
            labelControl23.Location = new System.Drawing.Point(20, 125);
            labelControl23.Name = "labelControl23";
            labelControl23.Size = new System.Drawing.Size(24, 13);
            labelControl23.TabIndex = 202;
            labelControl23.Text = "RFID";
            // 
            // textAccessories
            // 
            textAccessories.Location = new System.Drawing.Point(100, 156);
            textAccessories.Name = "textAccessories";
            textAccessories.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            textAccessories.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textAccessories.Size = new System.Drawing.Size(202, 20);
            textAccessories.TabIndex = 34;
            textAccessories.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
            // 
            // galleryTab
            // 
            galleryTab.Controls.Add(groupControl7);
            galleryTab.Name = "galleryTab";
            galleryTab.Size = new System.Drawing.Size(925, 259);
            galleryTab.Text = "Image && Documents";
            // 
            // groupControl7
            // 
            groupControl7.Controls.Add(pictureEdit1);
            groupControl7.Controls.Add(labelControl10);
            groupControl7.Controls.Add(checkedListBoxControl1);
            groupControl7.Controls.Add(labelControl9);
            groupControl7.Controls.Add(sbPreview);
            groupControl7.Controls.Add(simpleButton2);
            groupControl7.Controls.Add(simpleButton1);
            groupControl7.Location = new System.Drawing.Point(11, 18);
            groupControl7.Name = "groupControl7";
            groupControl7.ShowCaption = false;
            groupControl7.Size = new System.Drawing.Size(320, 232);
            groupControl7.TabIndex = 52;
            // 
            // pictureEdit1
            // 
            pictureEdit1.Location = new System.Drawing.Point(11, 41);
            pictureEdit1.Name = "pictureEdit1";
            pictureEdit1.Properties.ContextMenuStrip = contextMenuStrip1;
            pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit1.Size = new System.Drawing.Size(147, 147);
            pictureEdit1.TabIndex = 44;
            pictureEdit1.ToolTip = "Right-click to get the preview of the image";
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            previewToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(113, 26);
            // 
            // previewToolStripMenuItem
            // 
            previewToolStripMenuItem.Name = "previewToolStripMenuItem";
            previewToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            previewToolStripMenuItem.Text = "Preview";
            previewToolStripMenuItem.Click += new System.EventHandler(previewToolStripMenuItem_Click);
            // 
            // labelControl10
            // 
            labelControl10.Location = new System.Drawing.Point(164, 21);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(83, 13);
            labelControl10.TabIndex = 50;
            labelControl10.Text = "Asset Documents";
            // 
            // checkedListBoxControl1
            // 
            checkedListBoxControl1.Location = new System.Drawing.Point(164, 41);
            checkedListBoxControl1.Name = "checkedListBoxControl1";
            checkedListBoxControl1.Size = new System.Drawing.Size(147, 147);
            checkedListBoxControl1.TabIndex = 46;
            // 
            // labelControl9
            // 
            labelControl9.Location = new System.Drawing.Point(20, 20);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(60, 13);
            labelControl9.TabIndex = 49;
            labelControl9.Text = "Asset Image";
            // 
            // sbPreview
            // 
            sbPreview.Location = new System.Drawing.Point(252, 194);
            sbPreview.Name = "sbPreview";
            sbPreview.Size = new System.Drawing.Size(59, 23);
            sbPreview.TabIndex = 47;
            sbPreview.Text = "Preview";
            sbPreview.Click += new System.EventHandler(sbPreview_Click);
            // 
            // simpleButton2
            // 
            simpleButton2.Location = new System.Drawing.Point(164, 194);
            simpleButton2.Name = "simpleButton2";
            simpleButton2.Size = new System.Drawing.Size(59, 23);
            simpleButton2.TabIndex = 45;
            simpleButton2.Text = "Add File";
            simpleButton2.Click += new System.EventHandler(simpleButton2_Click);
            // 
            // simpleButton1
            // 
            simpleButton1.Location = new System.Drawing.Point(100, 194);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(59, 23);
            simpleButton1.TabIndex = 43;
            simpleButton1.Text = "Add Photo";
            simpleButton1.Click += new System.EventHandler(simpleButton1_Click);
            // 
            // userdefinedTab
            // 
            userdefinedTab.Controls.Add(groupControl6);
            userdefinedTab.Name = "userdefinedTab";
            userdefinedTab.Size = new System.Drawing.Size(925, 259);
            userdefinedTab.Text = "User Defined";
            // 
            // groupControl6
            // 
            groupControl6.Appearance.BackColor = System.Drawing.Color.Transparent;
            groupControl6.Appearance.Options.UseBackColor = true;
            groupControl6.Location = new System.Drawing.Point(11, 19);
            groupControl6.Name = "groupControl6";
            groupControl6.ShowCaption = false;
            groupControl6.Size = new System.Drawing.Size(620, 219);
            groupControl6.TabIndex = 2;
            // 
            // xtraScrollableControl2
            // 
            xtraScrollableControl2.Controls.Add(gridControl1);
            xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            xtraScrollableControl2.Name = "xtraScrollableControl2";
            xtraScrollableControl2.Size = new System.Drawing.Size(931, 217);
            xtraScrollableControl2.TabIndex = 100;
            xtraScrollableControl2.TabStop = false;
            // 
            // gridControl1
            // 
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.Location = new System.Drawing.Point(0, 0);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(931, 217);
            gridControl1.TabIndex = 16;
            gridControl1.TabStop = false;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridView1});
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            asset_code,
            asset_name,
            major,
            minor,
            branch,
            division,
            department,
            building,
            room,
            custodian,
            vendor,
            purchase_date,
            purchase_value,
            purchase_value_fc,
            foreign_Currency,
            serial_no,
            model,
            make,
            Manufacturer,
            status,
            project,
            warranty,
            warranty_date,
            Exp_Req,
            sub_asset,
            RFID,
            Udf01,
            Udf02,
            Udf03,
            Udf04,
            Udf05,
            Udf06,
            Udf07,
            Udf08,
            Udf09,
            Udf10,
            Udf11,
            Udf12,
            Sub_SubCategory_Name,
            Sub_SubCategory4_Name,
            cat_id,
            subcat_id,
            Branch_Code,
            division_id,
            dept_id,
            building_id,
            room_id,
            custodian_id,
            vendor_id,
            status_id,
            Main_Asset_Code,
            Accessories,
            Purchase_Ref,
            Instalation_Date,
            Sub_SubCategory_ID,
            Cat4,
            remarks,
            Life,
            current_book_value});
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.DoubleClick += new System.EventHandler(gridView1_DoubleClick);
            // 
            // asset_code
            // 
            asset_code.AppearanceCell.Options.HighPriority = true;
            asset_code.Caption = "Asset Code";
            asset_code.FieldName = "asset_code";
            asset_code.Name = "asset_code";
            asset_code.OptionsColumn.AllowEdit = false;
            asset_code.OptionsColumn.ReadOnly = true;
            asset_code.UnboundType = DevExpress.Data.UnboundColumnType.String;
            asset_code.Visible = true;
            asset_code.VisibleIndex = 0;
            // 
            // asset_name
            // 
            asset_name.Caption = "Description";
            asset_name.FieldName = "asset_name";
            asset_name.Name = "asset_name";
            asset_name.OptionsColumn.AllowEdit = false;
            asset_name.OptionsColumn.ReadOnly = true;
            asset_name.UnboundType = DevExpress.Data.UnboundColumnType.String;
            asset_name.Visible = true;
            asset_name.VisibleIndex = 1;
            // 
            // major
            // 
            major.Caption = "Major Category";
            major.FieldName = "category_name";
            major.Name = "major";
            major.Visible = true;
            major.VisibleIndex = 2;
            // 
            // minor
            // 
            minor.Caption = "Minor Category";
            minor.FieldName = "SubCategory_Name";
            minor.Name = "minor";
            minor.Visible = true;
            minor.VisibleIndex = 3;
            // 
            // branch
            // 
            branch.Caption = "Branch";
            branch.FieldName = "Branch_Name";
            branch.Name = "branch";
            branch.Visible = true;
            branch.VisibleIndex = 4;
            // 
            // division
            // 
            division.Caption = "Division";
            division.FieldName = "division_name";
            division.Name = "division";
            division.Visible = true;
            division.VisibleIndex = 5;
            // 
            // department
            // 
            department.Caption = "Department";
            department.FieldName = "department_name";
            department.Name = "department";
            department.Visible = true;
            department.VisibleIndex = 6;
            // 
            // building
            // 
            building.Caption = "Building";
            building.FieldName = "building_name";
            building.Name = "building";
            building.Visible = true;
            building.VisibleIndex = 7;
            // 
            // room
            // 
            room.Caption = "Room";
            room.FieldName = "room_name";
            room.Name = "room";
            room.Visible = true;
            room.VisibleIndex = 8;
            // 
            // custodian
            // 
            custodian.Caption = "Custodian";
            custodian.FieldName = "custodian_name";
            custodian.Name = "custodian";
            custodian.Visible = true;
            custodian.VisibleIndex = 9;
            // 
            // vendor
            // 
            vendor.Caption = "Vendor";
            vendor.FieldName = "vendor_name";
            vendor.Name = "vendor";
            vendor.Visible = true;
            vendor.VisibleIndex = 10;
            // 
            // purchase_date
            // 
            purchase_date.Caption = "Purchase date";
            purchase_date.FieldName = "purchase_date";
            purchase_date.Name = "purchase_date";
            purchase_date.OptionsColumn.AllowEdit = false;
            purchase_date.OptionsColumn.ReadOnly = true;
            purchase_date.Visible = true;
            purchase_date.VisibleIndex = 11;
            // 
            // purchase_value
            // 
            purchase_value.Caption = "Purchase value";
            purchase_value.FieldName = "purchase_value";
            purchase_value.Name = "purchase_value";
            purchase_value.Visible = true;
            purchase_value.VisibleIndex = 12;
            // 
            // purchase_value_fc
            // 
            purchase_value_fc.Caption = "Purchase Value Fc";
            purchase_value_fc.FieldName = "purchase_value_fc";
            purchase_value_fc.Name = "purchase_value_fc";
            purchase_value_fc.Visible = true;
            purchase_value_fc.VisibleIndex = 13;
            // 
            // foreign_Currency
            // 
            foreign_Currency.Caption = "Currency";
            foreign_Currency.FieldName = "f_currency";
            foreign_Currency.Name = "foreign_Currency";
            foreign_Currency.Visible = true;
            foreign_Currency.VisibleIndex = 14;
            // 
            // serial_no
            // 
            serial_no.Caption = "Serial No.";
            serial_no.FieldName = "serial_no";
            serial_no.Name = "serial_no";
            serial_no.Visible = true;
            serial_no.VisibleIndex = 15;
            // 
            // model
            // 
            model.Caption = "Model";
            model.FieldName = "model";
            model.Name = "model";
            model.Visible = true;
            model.VisibleIndex = 16;
            // 
            // make
            // 
            make.Caption = "Make";
            make.FieldName = "make";
            make.Name = "make";
            make.Visible = true;
            make.VisibleIndex = 17;
            // 
            // Manufacturer
            // 
            Manufacturer.Caption = "Manufacturer";
            Manufacturer.FieldName = "Manufacturer";
            Manufacturer.Name = "Manufacturer";
            Manufacturer.Visible = true;
            Manufacturer.VisibleIndex = 18;
            // 
            // status
            // 
            status.Caption = "Status";
            status.FieldName = "Status_name";
            status.Name = "status";
            status.Visible = true;
            status.VisibleIndex = 19;
            // 
            // project
            // 
            project.Caption = "Project";
            project.FieldName = "project";
            project.Name = "project";
            project.Visible = true;
            project.VisibleIndex = 20;
            // 
            // warranty
            // 
            warranty.Caption = "Warranty";
            warranty.FieldName = "warranty";
            warranty.Name = "warranty";
            warranty.Visible = true;
            warranty.VisibleIndex = 21;
            // 
            // warranty_date
            // 
            warranty_date.Caption = "Expiry Date";
            warranty_date.FieldName = "warranty_date";
            warranty_date.Name = "warranty_date";
            warranty_date.OptionsColumn.ShowInCustomizationForm = false;
            warranty_date.Visible = true;
            warranty_date.VisibleIndex = 22;
            // 
            // Exp_Req
            // 
            Exp_Req.Caption = "Expiry";
            Exp_Req.FieldName = "Exp_Req";
            Exp_Req.Name = "Exp_Req";
            Exp_Req.Visible = true;
            Exp_Req.VisibleIndex = 23;
            // 
            // sub_asset
            // 
            sub_asset.Caption = "Sub Asset";
            sub_asset.FieldName = "sub_asset";
            sub_asset.Name = "sub_asset";
            sub_asset.Visible = true;
            sub_asset.VisibleIndex = 24;
            // 
            // RFID
            // 
            RFID.Caption = "RFID";
            RFID.FieldName = "RFID";
            RFID.Name = "RFID";
            RFID.Visible = true;
            RFID.VisibleIndex = 25;
            // 
            // Udf01
            // 
            Udf01.Caption = "Udf01";
            Udf01.FieldName = "Udf01";
            Udf01.Name = "Udf01";
            Udf01.Visible = true;
            Udf01.VisibleIndex = 26;
            // 
            // Udf02
            // 
            Udf02.Caption = "Udf02";
            Udf02.FieldName = "Udf02";
            Udf02.Name = "Udf02";
            Udf02.Visible = true;
            Udf02.VisibleIndex = 27;
            // 
            // Udf03
            // 
            Udf03.Caption = "Udf03";
            Udf03.FieldName = "Udf03";
            Udf03.Name = "Udf03";
            Udf03.Visible = true;
            Udf03.VisibleIndex = 28;
            // 
            // Udf04
            // 
            Udf04.Caption = "Udf04";
            Udf04.FieldName = "Udf04";
            Udf04.Name = "Udf04";
            Udf04.Visible = true;
            Udf04.VisibleIndex = 29;
            // 
            // Udf05
            // 
            Udf05.Caption = "Udf05";
            Udf05.FieldName = "Udf05";
            Udf05.Name = "Udf05";
            Udf05.Visible = true;
            Udf05.VisibleIndex = 30;
            // 
            // Udf06
            // 
            Udf06.Caption = "Udf06";
            Udf06.FieldName = "Udf06";
            Udf06.Name = "Udf06";
            Udf06.Visible = true;
            Udf06.VisibleIndex = 31;
            // 
            // Udf07
            // 
            Udf07.Caption = "Udf07";
            Udf07.FieldName = "Udf07";
            Udf07.Name = "Udf07";
            Udf07.Visible = true;
            Udf07.VisibleIndex = 32;
            // 
            // Udf08
            // 
            Udf08.Caption = "Udf08";
            Udf08.FieldName = "Udf08";
            Udf08.Name = "Udf08";
            Udf08.Visible = true;
            Udf08.VisibleIndex = 33;
            // 
            // Udf09
            // 
            Udf09.Caption = "Udf09";
            Udf09.FieldName = "Udf09";
            Udf09.Name = "Udf09";
            Udf09.Visible = true;
            Udf09.VisibleIndex = 34;
            // 
            // Udf10
            // 
            Udf10.Caption = "Udf10";
            Udf10.FieldName = "Udf10";
            Udf10.Name = "Udf10";
            Udf10.Visible = true;
            Udf10.VisibleIndex = 35;
            // 
            // Udf11
            // 
            Udf11.Caption = "Udf11";
            Udf11.FieldName = "Udf11";
            Udf11.Name = "Udf11";
            Udf11.Visible = true;
            Udf11.VisibleIndex = 36;
            // 
            // Udf12
            // 
            Udf12.Caption = "Udf12";
            Udf12.FieldName = "Udf12";
            Udf12.Name = "Udf12";
            Udf12.Visible = true;
            Udf12.VisibleIndex = 37;
            // 
            // Sub_SubCategory_Name
            // 
            Sub_SubCategory_Name.Caption = "Category 3 Name";
            Sub_SubCategory_Name.FieldName = "Sub_SubCategory_Name";
            Sub_SubCategory_Name.Name = "Sub_SubCategory_Name";
            Sub_SubCategory_Name.Visible = true;
            Sub_SubCategory_Name.VisibleIndex = 38;
            // 
            // Sub_SubCategory4_Name
            // 
            Sub_SubCategory4_Name.Caption = "Category4 Name";
            Sub_SubCategory4_Name.FieldName = "Sub_SubCategory4_Name";
            Sub_SubCategory4_Name.Name = "Sub_SubCategory4_Name";
            Sub_SubCategory4_Name.Visible = true;
            Sub_SubCategory4_Name.VisibleIndex = 39;
            // 
            // cat_id
            // 
            cat_id.Caption = "cat_id";
            cat_id.FieldName = "asset_cat_id";
            cat_id.Name = "cat_id";
            cat_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // subcat_id
            // 
            subcat_id.Caption = "subcat_id";
            subcat_id.FieldName = "asset_subcat_id";
            subcat_id.Name = "subcat_id";
            subcat_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Branch_Code
            // 
            Branch_Code.Caption = "gridColumn5";
            Branch_Code.FieldName = "Branch_Code";
            Branch_Code.Name = "Branch_Code";
            Branch_Code.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // division_id
            // 
            division_id.Caption = "gridColumn7";
            division_id.FieldName = "division_id";
            division_id.Name = "division_id";
            division_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // dept_id
            // 
            dept_id.Caption = "gridColumn9";
            dept_id.FieldName = "dept_id";
            dept_id.Name = "dept_id";
            dept_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // building_id
            // 
            building_id.Caption = "gridColumn11";
            building_id.FieldName = "building_id";
            building_id.Name = "building_id";
            building_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // room_id
            // 
            room_id.Caption = "gridColumn13";
            room_id.FieldName = "room_id";
            room_id.Name = "room_id";
            room_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // custodian_id
            // 
            custodian_id.Caption = "gridColumn15";
            custodian_id.FieldName = "custodian_id";
            custodian_id.Name = "custodian_id";
            custodian_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // vendor_id
            // 
            vendor_id.Caption = "gridColumn6";
            vendor_id.FieldName = "vendor_id";
            vendor_id.Name = "vendor_id";
            vendor_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // status_id
            // 
            status_id.Caption = "gridColumn8";
            status_id.FieldName = "Status";
            status_id.Name = "status_id";
            status_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Main_Asset_Code
            // 
            Main_Asset_Code.Caption = "gridColumn10";
            Main_Asset_Code.FieldName = "Main_Asset_Code";
            Main_Asset_Code.Name = "Main_Asset_Code";
            Main_Asset_Code.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Accessories
            // 
            Accessories.Caption = "gridColumn29";
            Accessories.FieldName = "Accessories";
            Accessories.Name = "Accessories";
            Accessories.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Purchase_Ref
            // 
            Purchase_Ref.Caption = "gridColumn32";
            Purchase_Ref.FieldName = "Purchase_Ref";
            Purchase_Ref.Name = "Purchase_Ref";
            Purchase_Ref.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Instalation_Date
            // 
            Instalation_Date.Caption = "Instalation Date";
            Instalation_Date.FieldName = "Instalation_Date";
            Instalation_Date.Name = "Instalation_Date";
            Instalation_Date.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Sub_SubCategory_ID
            // 
            Sub_SubCategory_ID.Caption = "Sub_SubCategory_ID";
            Sub_SubCategory_ID.FieldName = "Sub_SubCategory_ID";
            Sub_SubCategory_ID.Name = "Sub_SubCategory_ID";
            Sub_SubCategory_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Cat4
            // 
            Cat4.Caption = "Cat4";
            Cat4.FieldName = "Cat4";
            Cat4.Name = "Cat4";
            Cat4.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // remarks
            // 
            remarks.Caption = "remarks";
            remarks.FieldName = "remarks";
            remarks.Name = "remarks";
            remarks.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // Life
            // 
            Life.FieldName = "Life";
            Life.Name = "Life";
            // 
            // current_book_value
            // 
            current_book_value.Caption = "Book Value";
            current_book_value.FieldName = "current_book_value";
            current_book_value.Name = "current_book_value";
            current_book_value.Visible = true;
            current_book_value.VisibleIndex = 40;
            // 
            // gridColumn23
            // 
            gridColumn23.Caption = "Building";
            gridColumn23.FieldName = "building_name";
            gridColumn23.Name = "gridColumn23";
            gridColumn23.Visible = true;
            gridColumn23.VisibleIndex = 0;
            // 
            // gridColumn24
            // 
            gridColumn24.FieldName = "building_id";
            gridColumn24.Name = "gridColumn24";
            // 
            // gridColumn25
            // 
            gridColumn25.FieldName = "room_id";
            gridColumn25.Name = "gridColumn25";
            // 
            // gridColumn26
            // 
            gridColumn26.Caption = "Room";
            gridColumn26.FieldName = "room_name";
            gridColumn26.Name = "gridColumn26";
            gridColumn26.Visible = true;
            gridColumn26.VisibleIndex = 0;
            // 
            // gridColumn27
            // 
            gridColumn27.Caption = "Custodian";
            gridColumn27.FieldName = "custodian_name";
            gridColumn27.Name = "gridColumn27";
            gridColumn27.Visible = true;
            gridColumn27.VisibleIndex = 0;
            // 
            // gridColumn28
            // 
            gridColumn28.FieldName = "custodian_id";
            gridColumn28.Name = "gridColumn28";
            // 
            // groupControl5
            // 
            groupControl5.Appearance.BackColor = System.Drawing.Color.Transparent;
            groupControl5.Appearance.Options.UseBackColor = true;
            groupControl5.Location = new System.Drawing.Point(0, 0);
            groupControl5.Name = "groupControl5";
            groupControl5.Size = new System.Drawing.Size(200, 100);
            groupControl5.TabIndex = 0;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            tableLayoutPanel6.Controls.Add(labelControl36, 0, 0);
            tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 1;
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel6.Size = new System.Drawing.Size(200, 100);
            tableLayoutPanel6.TabIndex = 0;
            // 
            // labelControl36
            // 
            labelControl36.Dock = System.Windows.Forms.DockStyle.Left;
            labelControl36.Location = new System.Drawing.Point(3, 3);
            labelControl36.Name = "labelControl36";
            labelControl36.Size = new System.Drawing.Size(33, 94);
            labelControl36.TabIndex = 61;
            labelControl36.Text = "Branch";
            // 
            // labelControl37
            // 
            labelControl37.Location = new System.Drawing.Point(3, 22);
            labelControl37.Name = "labelControl37";
            labelControl37.Size = new System.Drawing.Size(48, 13);
            labelControl37.TabIndex = 228;
            labelControl37.Text = "Custodian";
            // 
            // frmAssetMaster
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(931, 509);
            Controls.Add(splitContainerControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmAssetMaster";
            Tag = "Asset Master";
            Text = "Asset Master";
            Load += new System.EventHandler(frmAssetMaster_Load);
            Activated += new System.EventHandler(frmAssetMaster_Activated);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmAssetMaster_FormClosing);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            generalTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit11.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit10.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cat4Lookup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cat3Lookup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbformat.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)barcodePrintCheck.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)minorLookup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)majorLookup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textQty.Properties).EndInit();
            locationTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit9.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit8.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit7.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit6.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)branchLookUp.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)custLookUp.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)divLookUp.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)roomLookUp.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)deptLookUp.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buildLookUp.Properties).EndInit();
            purchaseTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl3).EndInit();
            groupControl3.ResumeLayout(false);
            groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit12.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textWarranty.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textLife.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textManufacturer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textMake.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textModel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textCurrency.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textSerial.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)venLookUp.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)installDateEdit.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)installDateEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textPurchaseVal1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textPurchaseVal2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textPurchaseRef.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)purchaseDateEdit.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)purchaseDateEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)currencyLookup.Properties).EndInit();
            othersTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl4).EndInit();
            groupControl4.ResumeLayout(false);
            groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)mainAssetLookup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridLookUpEdit1View).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit14.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit13.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)statusLookup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textRemarks.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textProject.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)renewalCheck.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textInsuredAmount.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textInsuredValue.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)toDateEdit.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)toDateEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)fromDateEdit.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)fromDateEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)insuranceCheck.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)insuranceLookup.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textRFID.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textAccessories.Properties).EndInit();
            galleryTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl7).EndInit();
            groupControl7.ResumeLayout(false);
            groupControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkedListBoxControl1).EndInit();
            userdefinedTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl6).EndInit();
            xtraScrollableControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl5).EndInit();
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            ResumeLayout(false);
        }
    }
}
