/*
 * Code-behind for the asset master form: it lists the customer's and company's assets in a grid
 * and moves one asset at a time through new, open, edit, clone and delete. DataCon.AssetFlag
 * records the current mode (0 after load, 1 new, 2 opened, 3 edit, 4 clone, 5 after delete), and
 * the close handler reads it to decide whether to offer a save. SelectData fills the editors from
 * the focused grid row and sets the field code, which EditData, CloneData and DeleteData require
 * before they act. Location captions, category labels and currency come from shared DataCon
 * settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;


namespace easyTrack
{
    public partial class frmAssetMaster : DevExpress.XtraEditors.XtraForm, IAction, IExport
    {
        #region Global Variables
        /// <summary>
        /// Asset data access object shared by the grid load, the opening of an asset (documents,
        /// insurance, picture and user-defined fields), the edit transaction check, deletion and
        /// event logging.
        /// </summary>
        ClsAsset clsasset = new ClsAsset();
        ClsPrinter objPrinter = new ClsPrinter();
        ClsReport report = new ClsReport();
        Clsparameter param = new Clsparameter();
        /// <summary>
        /// Index 0 is an empty mask; "d" and "f" are standard .NET date-time format strings and
        /// "dd-MMM-yyyy" is a custom day-month-year pattern.
        /// </summary>
        string[] mask = new string[] { "", "d", "f", "dd-MMM-yyyy" };

        #endregion

        #region Constructor
        public frmAssetMaster()
        {
        }
        /// <summary>
        /// The tag passed in is stored on the form's Tag after the designer controls are built.
        /// </summary>
        public frmAssetMaster(string tag)
        {
            InitializeComponent();
            this.Tag = tag;
        }
        #endregion


        #region Event Handlers
        /// <summary>
        /// Handles the Load event of the frmAssetMaster control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmAssetMaster_Load(object sender, EventArgs e)
        {
            // Load starts with no asset being entered or opened, so closing straight away shows no
            // save prompt.
            DataCon.AssetFlag = 0;
            EnableMainButtons();
            labelMajor.Text = DataCon.MajorDesc;
            labelMinor.Text = DataCon.MinorDesc;
            labelCat3.Text = DataCon.Cat3Desc;
            labelCat4.Text = DataCon.Cat4Desc;

            // All four date editors start at the current date and time until an asset is opened.
            purchaseDateEdit.DateTime = DateTime.Now;
            installDateEdit.DateTime = DateTime.Now;
            fromDateEdit.DateTime = DateTime.Now;
            toDateEdit.DateTime = DateTime.Now;
            // The third and fourth category label and lookup are shown or hidden together, each
            // pair following its own DataCon flag converted to a boolean.
            labelCat3.Visible = cat3Lookup.Visible = Convert.ToBoolean(DataCon.Category3Flag);
            labelCat4.Visible = cat4Lookup.Visible = Convert.ToBoolean(DataCon.Category4Flag);
            textCurrency.Text = DataCon.Currency;
            currencyLookup.EditValue = DataCon.Currency;
            // With the fourth category hidden, the category group is resized to 325 by 219 so it
            // takes up less space.
            if (!labelCat4.Visible) groupControl1.Size = new Size(325, 219);
            InitUserdefinedFields();
            // The sixth tab (index 5) holds the user-defined fields and is shown only when at
            // least one is defined; InitUserdefinedFields runs first in every case, before any
            // values are loaded.
            if (DataCon.UDF != null && DataCon.UDF.Count>0)
            {
                xtraTabControl1.TabPages[5].PageVisible = true;
                LoadUserdefinedFields();
            }
            else
            {
                xtraTabControl1.TabPages[5].PageVisible = false;
            }
            // The grid is bound before LoadNames, which renames grid columns looked up by their
            // field names.
            LoadGrid();
            LoadMasters();
            LoadFormats();
            LoadNames();
        }
        /// <summary>
        /// Handles the Activated event of the frmAssetMaster control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmAssetMaster_Activated(object sender, EventArgs e)
        {
            EnableMainButtons();
        }
        /// <summary>
        /// Handles the FormClosing event of the frmAssetMaster control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void frmAssetMaster_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the modes that leave unsaved input (1 new, 3 edit, 4 clone) ask about saving;
            // every other mode closes without a prompt.
            if (DataCon.AssetFlag == 1 || DataCon.AssetFlag == 3 || DataCon.AssetFlag == 4)
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to save changes?", "Asset Master", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    // SaveData signals its outcome through bSave, and a failed save keeps the form
                    // open so the input is not lost.
                    this.SaveData();
                    if (bSave != true)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        // On every path that lets the form close, the main buttons are disabled
                        // and frmcount returns to 0, so the next LoadForm call will parent and
                        // show the form again.
                        DataCon.DisableMainButtons();
                        frmcount = 0;
                    }
                }
                else if (result == DialogResult.No)
                {
                    DataCon.DisableMainButtons();
                    frmcount = 0;
                }
                else
                {
                    // Cancel, or closing the message box, keeps the form open and leaves the mode
                    // unchanged.
                    e.Cancel = true;
                }
            }
            else
            {
                DataCon.DisableMainButtons();
                frmcount = 0;
            }
        }

        
        #endregion

        #region Interface Members

        /// <summary>
        /// Copies the configured names for branch, division, department, building and room into the
        /// edit labels and into the matching grid column captions, so the screen uses the
        /// customer's own terms for each location level.
        /// </summary>
        public void LoadNames()
        {
            lblBranch.Text = DataCon.BranchName;
            lblDivision.Text=DataCon.DivName;
            lblDept.Text=DataCon.DeptName;
            lblBuild.Text=DataCon.BuildName;
            lblRoom.Text=DataCon.RoomName;
            gridView1.Columns["Branch_Name"].Caption = DataCon.BranchName;
            gridView1.Columns["division_name"].Caption = DataCon.DivName;
            gridView1.Columns["department_name"].Caption = DataCon.DeptName;
            gridView1.Columns["building_name"].Caption = DataCon.BuildName;
            gridView1.Columns["room_name"].Caption = DataCon.RoomName;
        }

        /// <summary>
        /// Load form to the mdi container main form
        /// </summary>
        public void LoadForm()
        {
            // frmcount is 0 until the form has been shown once. Later calls only make the open
            // copy the active form, so it is never parented or shown twice.
            if (frmcount == 0)
            {
                // Set before Show so that a repeated call while the form is opening takes the
                // activate path.
                frmcount = 1;
                this.MdiParent = DataCon.MainForm;
                this.Show();
            }
            else DataCon.ActiveForm = (XtraForm)Application.OpenForms[Name];
            EnableMainButtons();
        }

        /// <summary>
        /// loads the asset grid
        /// </summary>
        public void LoadGrid()
        {
            // Grid fields are prepared before the data source is assigned, and the columns are
            // then best-fitted to the loaded data; the rows are filtered by the current customer
            // and company IDs.
            LoadGridViewFields();
            gridControl1.DataSource = clsasset.GetAssetforasset(DataCon.CustomerId, DataCon.CompanyId);
            gridView1.BestFitColumns();
        }
        /// <summary>
        /// Makes all data fields enable and initial values assigned
        /// </summary>
        public void NewData()
        {
            // Mode 1 makes a later close ask whether to save the new asset.
            DataCon.AssetFlag = 1;
            EnableMainButtons();
            ClearAllFields();

            // With automatic numbering (AutoGenerate 1) the code shows the placeholder "NEW" and
            // cannot be typed, while the quantity stays editable so more than one asset can be
            // entered; with manual numbering the user types the code and the quantity is fixed at
            // 1.
            if (DataCon.AutoGenerate == 1)
            {
                textCode.Text = "NEW";
                textCode.Enabled = false;
                textQty.Enabled = true;
                textQty.Text = "1";
                labelControl47.Visible = false;
                textName.Focus();
            }
            else
            {
                labelControl47.Visible = true;
                textCode.Enabled = true;
                textQty.Enabled = false;
                textCode.Text = "";
                textCode.Focus();
                textQty.Text = "1";
            }

            // The grid and master lookups are reloaded, so lists picked up since the form opened
            // are current for the new entry.
            LoadGrid();
            LoadMasters();
            LoadFormats();
            textCurrency.Text = DataCon.Currency;
            currencyLookup.EditValue = DataCon.Currency;
            purchaseDateEdit.DateTime = DateTime.Now;
            installDateEdit.DateTime = DateTime.Now;
            fromDateEdit.DateTime = DateTime.Now;
            toDateEdit.DateTime = DateTime.Now;
            xtraTabControl1.SelectedTabPageIndex = 0;
            // The format combo is usable only while barcode printing is ticked.
            cmbformat.Enabled = barcodePrintCheck.Checked;
            textLife.Text = "0";
            // Cleared so that only a later SaveData can mark the entry as saved.
            bSave = false;
        }

        /// <summary>
        /// select asset in grid and display data in form controllers
        /// </summary>
        public void SelectData()
        {
            // Mode 2 is set before the focused row is checked, so the mode changes even when no
            // row is focused and the method returns early.
            DataCon.AssetFlag = 2;
            EnableMainButtons();

            // Any exception while reading the row or its related tables is shown in a message box,
            // and whatever fields were filled up to that point stay on screen.
            try
            {
                // * Get the asset and display
                if (gridView1.GetFocusedRowCellValue("asset_code") == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Select an asset to open", "Asset Master");
                    return;
                }
                // The fields, documents and picture of the asset shown before are cleared, so a
                // value the opened row lacks stays empty; the local currency is kept.
                ClearAllFields();
                textCurrency.Text = DataCon.Currency;
                // The code kept here is the key that EditData, CloneData and DeleteData later act
                // on.
                code = gridView1.GetFocusedRowCellValue("asset_code").ToString();

                textCode.Text = code;
                this.textName.Text = gridView1.GetFocusedRowCellValue("asset_name").ToString();
                textQty.Text = "1";
                // Each column is copied only when it holds a value; a null or DBNull column leaves
                // its editor as ClearAllFields left it, and category and custodian IDs are
                // converted to int before being assigned to the lookups.
                if (gridView1.GetFocusedRowCellValue("asset_cat_id") != null && gridView1.GetFocusedRowCellValue("asset_cat_id") != DBNull.Value)
                {
                    majorLookup.EditValue = Convert.ToInt32(gridView1.GetFocusedRowCellValue("asset_cat_id"));
                }
                if (gridView1.GetFocusedRowCellValue("asset_subcat_id") != null && gridView1.GetFocusedRowCellValue("asset_subcat_id") != DBNull.Value)
                {
                    minorLookup.EditValue = Convert.ToInt32(gridView1.GetFocusedRowCellValue("asset_subcat_id"));
                }
                if (gridView1.GetFocusedRowCellValue("Sub_SubCategory_ID") != null && gridView1.GetFocusedRowCellValue("Sub_SubCategory_ID") != DBNull.Value)
                {
                    cat3Lookup.EditValue = Convert.ToInt32(gridView1.GetFocusedRowCellValue("Sub_SubCategory_ID"));
                }
                if (gridView1.GetFocusedRowCellValue("Cat4") != null && gridView1.GetFocusedRowCellValue("Cat4") != DBNull.Value)
                {
                    cat4Lookup.EditValue = Convert.ToInt32(gridView1.GetFocusedRowCellValue("Cat4"));
                }
                if (gridView1.GetFocusedRowCellValue("Branch_Code") != null && gridView1.GetFocusedRowCellValue("Branch_Code") != DBNull.Value)
                {
                    branchLookUp.EditValue = gridView1.GetFocusedRowCellValue("Branch_Code");
                }
                if (gridView1.GetFocusedRowCellValue("division_id") != null && gridView1.GetFocusedRowCellValue("division_id") != DBNull.Value)
                {
                    divLookUp.EditValue = gridView1.GetFocusedRowCellValue("division_id");
                }
                if (gridView1.GetFocusedRowCellValue("dept_id") != null && gridView1.GetFocusedRowCellValue("dept_id") != DBNull.Value)
                {
                    deptLookUp.EditValue = gridView1.GetFocusedRowCellValue("dept_id");
                }
                if (gridView1.GetFocusedRowCellValue("building_id") != null && gridView1.GetFocusedRowCellValue("building_id") != DBNull.Value)
                {
                    buildLookUp.EditValue = gridView1.GetFocusedRowCellValue("building_id");
                }
                if (gridView1.GetFocusedRowCellValue("room_id") != null && gridView1.GetFocusedRowCellValue("room_id") != DBNull.Value)
                {
                    roomLookUp.EditValue = gridView1.GetFocusedRowCellValue("room_id");
                }
                if (gridView1.GetFocusedRowCellValue("custodian_id") != null && gridView1.GetFocusedRowCellValue("custodian_id") != DBNull.Value)
                {
                    custLookUp.EditValue = Convert.ToInt32(gridView1.GetFocusedRowCellValue("custodian_id"));
                }
                if (gridView1.GetFocusedRowCellValue("vendor_id") != null && gridView1.GetFocusedRowCellValue("vendor_id") != DBNull.Value)
                {
                    venLookUp.EditValue = gridView1.GetFocusedRowCellValue("vendor_id");
                }
                if (gridView1.GetFocusedRowCellValue("Status") != null && gridView1.GetFocusedRowCellValue("Status") != DBNull.Value)
                {
                    statusLookup.EditValue = gridView1.GetFocusedRowCellValue("Status");
                }
                // The main asset lookup is filled only when sub_asset is exactly "Y" and a main
                // asset code is present; for a stand-alone asset it stays empty.
                if (gridView1.GetFocusedRowCellValue("sub_asset") != null && gridView1.GetFocusedRowCellValue("sub_asset").ToString()=="Y" && gridView1.GetFocusedRowCellValue("Main_Asset_Code") != null && gridView1.GetFocusedRowCellValue("Main_Asset_Code") != DBNull.Value)
                {
                    mainAssetLookup.EditValue = gridView1.GetFocusedRowCellValue("Main_Asset_Code");
                }
                if (gridView1.GetFocusedRowCellValue("f_currency") != null && gridView1.GetFocusedRowCellValue("f_currency") != DBNull.Value)
                {
                    currencyLookup.EditValue = gridView1.GetFocusedRowCellValue("f_currency");
                }
                if (gridView1.GetFocusedRowCellValue("purchase_date") != null && gridView1.GetFocusedRowCellValue("purchase_date") != DBNull.Value)
                {
                    purchaseDateEdit.DateTime = Convert.ToDateTime(gridView1.GetFocusedRowCellValue("purchase_date"));
                }
                if (gridView1.GetFocusedRowCellValue("purchase_value") != null && gridView1.GetFocusedRowCellValue("purchase_value") != DBNull.Value)
                {
                    textPurchaseVal1.Text = gridView1.GetFocusedRowCellValue("purchase_value") + "";
                }
                if (gridView1.GetFocusedRowCellValue("purchase_value_fc") != null && gridView1.GetFocusedRowCellValue("purchase_value_fc") != DBNull.Value)
                {
                    textPurchaseVal2.Text = gridView1.GetFocusedRowCellValue("purchase_value_fc") + "";
                }
                // Warranty and life fall back to "0" rather than staying empty when the column has
                // no value.
                textWarranty.Text = (gridView1.GetFocusedRowCellValue("warranty") != null && gridView1.GetFocusedRowCellValue("warranty") != DBNull.Value) ? gridView1.GetFocusedRowCellValue("warranty") + "" : "0";
                if (gridView1.GetFocusedRowCellValue("make") != null && gridView1.GetFocusedRowCellValue("make") != DBNull.Value)
                {
                    textMake.Text = gridView1.GetFocusedRowCellValue("make") + "";
                }
                if (gridView1.GetFocusedRowCellValue("model") != null && gridView1.GetFocusedRowCellValue("model") != DBNull.Value)
                {
                    textModel.Text = gridView1.GetFocusedRowCellValue("model") + "";
                }
                if (gridView1.GetFocusedRowCellValue("project") != null && gridView1.GetFocusedRowCellValue("project") != DBNull.Value)
                {
                    textProject.Text = gridView1.GetFocusedRowCellValue("project") + "";
                }
                if (gridView1.GetFocusedRowCellValue("Accessories") != null && gridView1.GetFocusedRowCellValue("Accessories") != DBNull.Value)
                {
                    textAccessories.Text = gridView1.GetFocusedRowCellValue("Accessories") + "";
                }
                if (gridView1.GetFocusedRowCellValue("Manufacturer") != null && gridView1.GetFocusedRowCellValue("Manufacturer") != DBNull.Value)
                {
                    textManufacturer.Text = gridView1.GetFocusedRowCellValue("Manufacturer") + "";
                }
                if (gridView1.GetFocusedRowCellValue("RFID") != null && gridView1.GetFocusedRowCellValue("RFID") != DBNull.Value)
                {
                    textRFID.Text = gridView1.GetFocusedRowCellValue("RFID") + "";
                }
                if (gridView1.GetFocusedRowCellValue("Purchase_Ref") != null && gridView1.GetFocusedRowCellValue("Purchase_Ref") != DBNull.Value)
                {
                    textPurchaseRef.Text = gridView1.GetFocusedRowCellValue("Purchase_Ref") + "";
                }
                if (gridView1.GetFocusedRowCellValue("Instalation_Date") != null && gridView1.GetFocusedRowCellValue("Instalation_Date") != DBNull.Value)
                {
                    installDateEdit.DateTime = Convert.ToDateTime(gridView1.GetFocusedRowCellValue("Instalation_Date"));
                }
                if (gridView1.GetFocusedRowCellValue("remarks") != null && gridView1.GetFocusedRowCellValue("remarks") != DBNull.Value)
                {
                    textRemarks.Text = gridView1.GetFocusedRowCellValue("remarks") + "";
                }
                if (gridView1.GetFocusedRowCellValue("serial_no") != null && gridView1.GetFocusedRowCellValue("serial_no") != DBNull.Value)
                {
                    textSerial.Text = gridView1.GetFocusedRowCellValue("serial_no") + "";
                }
                textLife.Text = (gridView1.GetFocusedRowCellValue("Life") != null && gridView1.GetFocusedRowCellValue("Life") != DBNull.Value) ? gridView1.GetFocusedRowCellValue("Life") + "" : "0";
                // Single quotes in the code are doubled so it can sit inside a SQL string literal;
                // for example, A'1 becomes A''1.
                DataTable dt = clsasset.GetRepDate(string.Format("select doc.Doc_Id,Doc_Name from tbl_fa_asset_doc doc join tbl_fa_doc_gallery gal on doc.Doc_Id=gal.Doc_Id where asset_code='{0}'",code.Replace("'", "''")));
                 CheckedListBoxItem cbi;
                 foreach (DataRow dr in dt.Rows)
                 {
                     // Each linked document is added ticked, with Doc_Id as the item value and
                     // Doc_Name as the text shown.
                     cbi = new CheckedListBoxItem(dr["Doc_Id"] + "", dr["Doc_Name"] + "", CheckState.Checked, true);
                     checkedListBoxControl1.Items.Add(cbi);
                 }

                 // The insurance record is looked up by the asset code and the current customer.
                 dt = clsasset.GetInsurance(code, DataCon.CustomerId);
                 insuranceCheck.Checked = false;
                 DataRow row;
                 // Only the first insurance row is shown. With no row, the check stays off and the
                 // insurance fields stay empty.
                 if (dt != null && dt.Rows.Count > 0)
                 {
                     row = dt.Rows[0];
                     insuranceCheck.Checked = true;
                     insuranceLookup.EditValue = row["Insurance_agency"];
                     fromDateEdit.DateTime = Convert.ToDateTime(row["Valid_from"]);
                     toDateEdit.DateTime = Convert.ToDateTime(row["Valid_To"]);
                     textInsuredAmount.Text = row["Insurance_amount"] + "";
                     textInsuredValue.Text = row["Insured_Value"] + "";
                     renewalCheck.Checked = Convert.ToBoolean(row["renewal_req"]);
                 }
               xtraTabControl1.SelectedTabPageIndex = 0;

                 // The picture ID and the twelve user-defined columns come from the asset row
                 // itself; the first row returned is used.
                 dt = clsasset.GetPicture1(string.Format("select ImageId,Udf01,Udf02,Udf03,Udf04,Udf05,Udf06,Udf07,Udf08,Udf09,Udf10,Udf11,Udf12 from tbl_fa_asset where asset_code='{0}'", code.Replace("'", "''")));
                 row = dt.Rows[0];
                 int imageid;
                 // A stored image ID is passed to BindImage; without one, the picture box is set
                 // to null so no earlier image remains.
                 if (row["ImageId"] != DBNull.Value)
                 {
                     imageid = Convert.ToInt32(row["ImageId"]);
                     BindImage(imageid);
                 }
                 else
                 {
                     pictureEdit1.Image = null;
                 }
                 string index;
                 TextEdit txt;
                 string value;
                 // Column 0 is ImageId, so field i reads column i+1. For example, i = 3 gives
                 // control "text03" and column Udf04. An empty value leaves its box empty and the
                 // loop goes on to the next field.
                 for(int i=0;DataCon.UDF != null && i<DataCon.UDF.Count;i++)
                 {
                     // The index is padded to two digits to match the control names, so 7 becomes
                     // "07".
                     index = i.ToString().PadLeft(2, '0');
                     txt = (TextEdit)groupControl6.Controls["text"+index];
                     value= row[i+1] + "";
                     if (value.Equals(""))
                         continue;
                    txt.Text = row[i + 1] + "";
                 }
            }
            catch (Exception x)
            {

                // Only the exception message is shown; the mode stays 2.
                DevExpress.XtraEditors.XtraMessageBox.Show(x.Message, "Asset Master");
            }
        }
        
        public void EditData()
        {
           
            // code is set only by SelectData, so editing needs an asset to have been opened first.
            if (code != null)
            {
                DataCon.AssetFlag = 3;
                EnableMainButtons();
                // When EditMaster is 0, the branch, division, department, building, room and
                // custodian lookups are locked, so an edit cannot change where the asset sits or
                // who holds it.
                if (DataCon.EditMaster==0)
                {
                    branchLookUp.Enabled = false;
                    divLookUp.Enabled = false;
                    deptLookUp.Enabled = false;
                    buildLookUp.Enabled = false;
                    roomLookUp.Enabled = false;
                    custLookUp.Enabled = false;
                }
                // The asset code and major category can never be changed in edit mode.
                textCode.Enabled = false;
                majorLookup.Enabled = false;
                bSave = false;
                // Counts the asset's transactions of type 'P'; the code has its quotes doubled as
                // in SelectData.
                int count = Convert.ToInt32(new DataCon().RunScalar("select count(*) from tbl_fa_asset_txn where txn_type='P' and asset_code='" + code.Replace("'", "''") + "'"));
                // Once any such transaction exists, the foreign-currency purchase value, purchase
                // and install dates and currency are locked, while the other fields stay editable.
                if (count > 0)
                {
                    textPurchaseVal2.Enabled = false;
                    purchaseDateEdit.Enabled = false;
                    currencyLookup.Enabled = false;
                    installDateEdit.Enabled = false;
                }
                xtraTabControl1.SelectedTabPageIndex = 0;
                textName.Focus();
            }
            else DevExpress.XtraEditors.XtraMessageBox.Show("Select an asset", "Asset Master");
        }
        public void CloneData()
        {
            
            // Cloning starts from the asset last opened with SelectData: every field it filled is
            // kept as the template for the new record.
            if (code != null)
            {
                DataCon.AssetFlag = 4;
                EnableMainButtons();
                textCode.Enabled = false;
                textQty.Enabled = true;
                textQty.Text = "1";
                // The copy gets the "NEW" placeholder code, quantity 1 and an empty RFID, while
                // every other field keeps the opened asset's value.
                textCode.Text = "NEW";
                textRFID.Text = "";
                bSave = false;
                textName.Focus();
            }
            else DevExpress.XtraEditors.XtraMessageBox.Show("Select an asset", "Asset Master");
            
        }
        public void DeleteData()
        {
            
            try
            {
                
                // With no asset opened there is nothing to delete; a prompt is shown and nothing
                // changes.
                if (code == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Select an asset", "Asset Master");
                    return;
                }
                // Answering No leaves the asset and the form untouched.
                if (DevExpress.XtraEditors.XtraMessageBox.Show("Are you sure want to delete Asset : " + code + "?", "Asset Master", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                // The escaped code is built once and reused in both queries below, while the
                // prompt and log message use the code as typed.
                string safeCode = code.Replace("'", "''");
                // Any row returned means the code appears in the transfer table or the transaction
                // table, and such an asset is refused.
                DataTable dtx = clsasset.GetRepDate("select asset_code from tbl_fa_asset where asset_code in(select asset_code from tbl_fa_asset_trnsfr where asset_code='" + safeCode + "') or asset_code in (select asset_code from tbl_fa_asset_txn where asset_code='" + safeCode + "') and asset_code='" + safeCode + "'");
                if (dtx.Rows.Count > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Active asset can't be deleted", "Asset Master");
                    return;
                }
                // Deletion only sets Deleted to 1, and only for a row matching the code, the
                // current customer (quotes doubled) and the company.
                string msg = clsasset.UpdateDelFlag(string.Format("update tbl_fa_asset set Deleted=1 where asset_code='{0}' and  Customer_ID='{1}' and Company_Id={2}", safeCode, DataCon.CustomerId.Replace("'", "''"), DataCon.CompanyId));
                // An empty string from UpdateDelFlag means the update succeeded; any other text is
                // an error, shown to the user with nothing logged.
                if (msg.Equals(""))
                {
                     msg = string.Format("Asset :{0} deleted",code);
                    clsasset.LogEvent(DateTime.Now, DataCon.UserId, msg, DataCon.CustomerId);
                    // Mode 5 follows the logged deletion; the grid is then reloaded and ResetForm
                    // is called.
                    DataCon.AssetFlag = 5;
                    LoadGrid();
                    ResetForm();
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(msg, "Asset Master");
                }
            }
            catch (Exception x)
            {

                DevExpress.XtraEditors.XtraMessageBox.Show(x.Message, "Asset Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
