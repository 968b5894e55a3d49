/*
 * Loads rows from an Excel sheet and imports them as asset, custodian or vendor records, showing
 * each row's outcome in a grid. The Browse button opens the workbook through ImportClass and lists
 * its sheets. Choosing a master reads the chosen sheet into excelData and sets up the grid
 * columns. The Import button runs SaveData, which checks the choices and calls ExportData to
 * insert the rows one by one, writing each row's status into its "UpdateMsg" column. Browse must
 * run before a master is chosen, because the ImportClass instance in ic is created there and used
 * by the sheet load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraSplashScreen;

namespace easyTrack
{
    public partial class frmImport : DevExpress.XtraEditors.XtraForm,IAction
    {
       /// <summary>
       /// Shared by every instance of the form as an open flag: LoadForm sets it to 1 when it shows
       /// the form, and FormClosing sets it back to 0.
       /// </summary>
       static int i;
        /// <summary>
        /// Holds the sheet rows. Each master selection replaces it, ResetForm clears it, and
        /// ExportData adds the status column to it and binds it to the grid.
        /// </summary>
        volatile DataTable excelData = new DataTable();
        /// <summary>
        /// Created by the Browse handler for the chosen file. Later reads of the selected sheet go
        /// through it.
        /// </summary>
        ImportClass ic;
        /// <summary>
        /// Asset-code settings, copied from DataCon when the form is built. GetAssetCode reads them
        /// and may change cgacompdigit and cgacatdigit, and those changes last for later calls on
        /// this instance.
        /// </summary>
        int cgacomp = DataCon.CompanyGenerate;
        int cgacompdigit = DataCon.ComDigit;
        int cgacatabbr = DataCon.CatAbbr;
        int cgacatdigit = DataCon.CatDigit;
        int cgacata = DataCon.CategoryGenerate;
        int cgaseqdigit = DataCon.CatSeqDigit;
     

        /// <summary>
        /// Static helpers for data access, so every instance of the form shares the same objects.
        /// </summary>
        private static readonly ClsAsset clsasst = new ClsAsset();
        private static readonly ClsVendor clsvendor = new ClsVendor();
        private static readonly ClsCustodian clscustodian = new ClsCustodian();
        private static readonly DataCon dc = new DataCon();


        #region UserMethods
        /// <summary>
        /// Runs the designer setup, then replaces the designer's Tag with the value the caller
        /// passes.
        /// </summary>
        public frmImport( string tag)
        {

            InitializeComponent();
            Tag = tag;
        }

        public frmImport()
        {
        }
        #endregion


        #region ControlEvents
        /// <summary>
        /// Browse handler. It resets the form, asks for an .xls or .xlsx file, and fills the sheet
        /// list from that workbook.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            
            // Clears any earlier file, sheet list, grid and counts, so nothing is left over when
            // the dialog is cancelled or a different file is picked.
            ResetForm();
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel Files(*.xls;*.xlsx)|*.xls;*.xlsx";

            try
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    textFile.Text = dlg.FileName;
                    List<string> sheetNames;


                    #region Import Sheet - to know about sheet and add in combobox
                    try
                    {
                        // Replaces ic for the new file. The master-change handler later reads the
                        // chosen sheet through this object.
                        ic = new ImportClass(textFile.Text, true);
                        sheetNames = ic.GetExcelSheetNames();
                        sheetNames.ForEach(sheet =>
                        {
                            // Only names containing "$" go into the sheet combo, and every other
                            // name the workbook returns is skipped.
                            if (sheet.Contains("$"))
                                cmbSheets.Properties.Items.Add(sheet);
                        });   
                    }
                    catch (Exception excep)
                    {
                        // The path stays in textFile, but the sheet list stays empty, so no sheet
                        // can be chosen and no import can start.
                        XtraMessageBox.Show(excep.Message, "Import Master");
                        return;
                    }
                    #endregion

                   

                }
            }
            finally
            {
                // Runs whether or not a file was chosen or the sheet read failed.
                dlg.Dispose();
            }



        }
        #endregion

        #region IAction Members
        /// <summary>
        /// When the form is not open yet, it shows it as an MDI child of the main form. If it is
        /// already open, it looks up the open form by this form's Name and sets it as
        /// DataCon.ActiveForm, so there is only one import window.
        /// </summary>
        public void LoadForm()
        {
            if (i == 0)
            {
                i = 1;
                MdiParent = DataCon.MainForm;
                Show();
            }
            else
                DataCon.ActiveForm = (XtraForm)Application.OpenForms[Name];
        }
        /// <summary>
        /// A new entry here means clearing the form back to its empty state.
        /// </summary>
        public void NewData()
        {
            ResetForm();
        }
        public void LoadGrid()
        {
        }
        public void CloneData()
        {
        }
        /// <summary>
        /// Resets the table's columns and rows along with the controls. After this, ExportData has
        /// to add "UpdateMsg" again, and a new master selection is needed before anything can be
        /// imported.
        /// </summary>
        public void ResetForm()
        {
            excelData.Reset();
            cmbSheets.Properties.Items.Clear();
            cmbMasters.SelectedIndex = -1;
            gridView1.Columns.Clear();
            textFile.Text = "";
            labelControl3.Text = "";
            labelControl5.Text = "";
        }
        /// <summary>
        /// Runs when Import is clicked. It checks in order that a master, a sheet and at least one
        /// data row are present, and shows the first problem it finds.
        /// </summary>
        public void SaveData()
        {

            // ExportData clears both combos when it finishes, so a second click right after an
            // import stops here with "Select a master".
            if (cmbMasters.Text.Equals(""))
            {
                XtraMessageBox.Show("Select a master", "Import Master");
                return;
            }
            else if (cmbSheets.Text.Equals(""))
            {
                XtraMessageBox.Show("Select a sheet", "Import Master");
                return;
            }

            if (excelData == null || excelData.Rows.Count < 1)
            {
                XtraMessageBox.Show("No data to import", "Import Master");
                return;
            }
            try
            {
                // Shows the wait form only if none is already up. The finally block closes it even
                // when ExportData throws.
                if (SplashScreenManager.Default == null)
                    SplashScreenManager.ShowForm(DataCon.MainForm, typeof(wfMain), false, true);

                ExportData();

            }
            catch (Exception ex)
            {
                // Only errors that escape ExportData get here. Per-row errors are caught inside it
                // and written on the row.
                XtraMessageBox.Show(ex.Message, "Import Master");
            }
            finally
            {
                if (SplashScreenManager.Default != null)
                    SplashScreenManager.CloseForm();
            }
        }
        public void DeleteData()
        {
        }
        public void SelectData()
        {
        }
        #endregion

      

        #region FormEvents
        /// <summary>
        /// Loading, activating and closing the form each call DataCon.DisableMainButtons.
        /// </summary>
        private void frmImport_Load(object sender, EventArgs e)
        {
            DataCon.DisableMainButtons();
        }

        private void frmImport_Activated(object sender, EventArgs e)
        {
            DataCon.DisableMainButtons();
        }

        private void frmImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataCon.DisableMainButtons();
            // Clears the shared flag, so the next LoadForm call opens a new window.
            i = 0;
        }
        #endregion
        /// <summary>
        /// Inserts each row of excelData for the chosen master. It sets every row's UpdateMsg,
        /// shows the rows in the grid, and puts the number inserted in labelControl5. An error on
        /// one row becomes that row's message, and the loop moves on to the next row.
        /// </summary>
        public void ExportData()
        {
            // Goes up once for each successful insert. An asset row with a count in column 40 can
            // add more than one.
            int count = 0;
            int newId;
            // Today's date with the time of day removed, made by formatting the date as day, month
            // and year and parsing it back. It is used as the default for empty date cells.
            DateTime currentDate = Convert.ToDateTime(DateTime.Now.ToString("dd/MMM/yyyy"));
            // Added here rather than at load time, so the status column exists only once an import
            // has been started. An import run again on the same rows keeps the column it has.
            if (!excelData.Columns.Contains("UpdateMsg"))
                excelData.Columns.Add("UpdateMsg", typeof(string));
            // The cases match the three items in the master combo. Any other text returns at once
            // and leaves the form as it is.
            switch (cmbMasters.Text)
            {
                #region Import Asset
                case "Asset":
                    {
                        // A value of 1 means each code is built by GetAssetCode. Any other value
                        // takes the code from column 0 of the sheet.
                        int autoCodeGeneration = DataCon.AutoGenerate;
                        string assetCode = string.Empty;
      
                        foreach (DataRow excelRow in excelData.Rows)
                        {
                            // The asset sheet is read by column position, not by name: 0 code, 1
                            // name, 2 category, 3 sub category, 4 branch, 5 division, 6
                            // department, 7 building, 8 room, 9 custodian, 10 vendor, then
                            // purchase and other details up to the count in column 40.
                            excelRow.BeginEdit();
                            try
                            {
                                // The category id converted directly and used for code generation.
                                // If the lookup returns DBNull.Value, Convert.ToInt32 throws, and
                                // the catch below writes that message on the row.
                                int catId = Convert.ToInt32(GetCategoryId(excelRow[2].ToString()));
                                // Each name is looked up twice, once to test for DBNull.Value and
                                // once to convert, so every column costs two queries. A name that
                                // finds nothing becomes 0.
                                int catID = (GetCategoryId(excelRow[2].ToString()) == DBNull.Value ? 0 : Convert.ToInt32(GetCategoryId(excelRow[2].ToString())));
                                int subCatId = (GetMinorCategoryId(excelRow[3].ToString()) == DBNull.Value ? 0 : Convert.ToInt32(GetMinorCategoryId(excelRow[3].ToString())));
                                int branchId = (GetBranchId(excelRow[4].ToString()) == DBNull.Value ? 0 : Convert.ToInt32(GetBranchId(excelRow[4].ToString())));
                                int divisionId = (GetDivisionId(excelRow[5].ToString()) == DBNull.Value ? 0 : Convert.ToInt32(GetDivisionId(excelRow[5].ToString())));
                                int departmentId = (GetDepartmentId(excelRow[6].ToString()) == DBNull.Value ? 0 : Convert.ToInt32(GetDepartmentId(excelRow[6].ToString())));
                                int buildingId = (GetBuildingId(excelRow[7].ToString()) == DBNull.Value ? 0 : Convert.ToInt32(GetBuildingId(excelRow[7].ToString())));
                                int roomId = (GetRoomId(excelRow[8].ToString()) == DBNull.Value ? 0 : Convert.ToInt32(GetRoomId(excelRow[8].ToString())));
                                int custodianId = (GetCustodianId(excelRow[9].ToString()) == DBNull.Value ? 0 : Convert.ToInt32(GetCustodianId(excelRow[9].ToString())));
                                int vendorId = (GetVendorId(excelRow[10].ToString()) == DBNull.Value ? 0 : Convert.ToInt32(GetVendorId(excelRow[10].ToString())));
                               
                                if (autoCodeGeneration == 1)
                                {
                                    // This is only a placeholder that passes the non-empty check.
                                    // The real code is made for each asset inside the loop below.
                                    assetCode = "New";
                                }
                                else
                                {
                                    // A missing code in manual mode leaves the code empty, so
                                    // the row gets "Assetcode cannot be created" below.
                                    if (excelRow[0] == DBNull.Value)
                                        assetCode = string.Empty;
                                    else
                                        assetCode = excelRow[0].ToString();
                                }
                                // Every lookup must resolve to a non-zero id before anything is
                                // inserted.
                                if (assetCode != "" && catID != 0 && subCatId != 0 && branchId != 0 && divisionId != 0 && departmentId != 0 && buildingId != 0 &&
                                    roomId != 0 && custodianId != 0 && vendorId != 0)
                                {
                                   
                                    // Keeps the code that was in use before the loop ("New" in
                                    // auto mode, the sheet's code otherwise) and passes it to
                                    // InsertAsset next to the code for each asset.
                                    var firstAssetCode = assetCode;
                                    var assetName = excelRow[1].ToString();
                                    // An empty cell gets a default: today for dates, "" for text,
                                    // 0 for amounts and the barcode, 1 for column 23, and 1 asset
                                    // for the count in column 40.
                                    var purDate = (excelRow[11] == DBNull.Value ? currentDate : Convert.ToDateTime(excelRow[11]));
                                    var pono = (excelRow[12] == DBNull.Value ? "" : excelRow[12].ToString());
                                    var purVal = (excelRow[13] == DBNull.Value ? 0.0 : Convert.ToDouble(excelRow[13]));
                                    var grncost = (excelRow[14] == DBNull.Value ? 0.0 : Convert.ToDouble(excelRow[14]));
                                    var invNo = (excelRow[15] == DBNull.Value ? "" : excelRow[15].ToString());
                                    var docdate = (excelRow[16] == DBNull.Value ? currentDate : Convert.ToDateTime(excelRow[16]));
                                    var grnno = (excelRow[17] == DBNull.Value ? "" : excelRow[17].ToString());
                                    var capdate = (excelRow[18] == DBNull.Value ? "" : excelRow[18].ToString());
                                    var locdesc = (excelRow[19] == DBNull.Value ? "" : excelRow[19].ToString());
                                    var Equipid = (excelRow[20] == DBNull.Value ? "" : excelRow[20].ToString());
                                    var barcode = (excelRow[21] == DBNull.Value ? 0 : Convert.ToInt32(excelRow[21]));
                                    var addDate = (excelRow[22] == DBNull.Value ? currentDate : Convert.ToDateTime(excelRow[22]));
                                    var antype = (excelRow[23] == DBNull.Value ? 1 : Convert.ToInt32(excelRow[23]));
                                    var reason = (excelRow[24] == DBNull.Value ? "" : excelRow[24].ToString());
                                    var FixAssetNo = (excelRow[25] == DBNull.Value ? "" : excelRow[25].ToString());
                                    var serialNo = (excelRow[26] == DBNull.Value ? "" : excelRow[26].ToString());
                                    var section = (excelRow[27] == DBNull.Value ? "" : excelRow[27].ToString());
                                    var Account = (excelRow[28] == DBNull.Value ? "" : excelRow[28].ToString());
                                    var costCenter = (excelRow[29] == DBNull.Value ? "" : excelRow[29].ToString());
                                    var WBSCode = (excelRow[30] == DBNull.Value ? "" : excelRow[30].ToString());
                                    var profitCenter = (excelRow[31] == DBNull.Value ? "" : excelRow[31].ToString());
                                    var condition = (excelRow[32] == DBNull.Value ? "" : excelRow[32].ToString());
                                    var consittransflag = (excelRow[33] == DBNull.Value ? "" : excelRow[33].ToString());
                                    var custodianTransDate = (excelRow[34] == DBNull.Value ? "" : excelRow[34].ToString());
                                    var grounddate = (excelRow[35] == DBNull.Value ? "" : excelRow[35].ToString());
                                    var Retiredate = (excelRow[36] == DBNull.Value ? "" : excelRow[36].ToString());
                                    var reqno = (excelRow[37] == DBNull.Value ? "" : excelRow[37].ToString());
                                    var reqdate = (excelRow[38] == DBNull.Value ? "" : excelRow[38].ToString());
                                    var resolutno = (excelRow[39] == DBNull.Value ? "" : excelRow[39].ToString());
                                    var noOfAssets = (excelRow[40] == DBNull.Value ? 1 : Convert.ToInt32(excelRow[40]));

                                    // A row with no name gets this message and inserts nothing,
                                    // even though all its lookups resolved.
                                    if (excelRow[1] == DBNull.Value)
                                        excelRow["UpdateMsg"] = "Asset Name is Null";
                                    else
                                    {
                                        // Column 40 gives how many assets the row stands for. A
                                        // failed insert ends the loop with its message.
                                        for (int i = 0; i < noOfAssets; i++)
                                        {
                                            if (autoCodeGeneration == 1)
                                            {
                                                // Runs once for each asset. The next code comes from
                                                // the highest matching code already stored, so each
                                                // insert moves the sequence on for the next one.
                                                assetCode = GetAssetCode(catId);
                                             
                                       }
                                            else
                                            {
                                                if (excelRow[0] == DBNull.Value)
                                                    return;
                                                assetCode = excelRow[0].ToString();
                                            }
                                            // Checks the licence for each asset, not once per row.
                                            // It counts the stored assets for this customer and
                                            // company and throws once the count reaches
                                            // DataCon.NoOfAssets. The catch below records that
                                            // message on the row.
                                            int result = (int)new DataCon().RunScalar(string.Format("select count(*) from tbl_fa_asset where" +
                                                "  Customer_ID='{0}' and Company_ID='{1}'", DataCon.CustomerId, DataCon.CompanyId));
                                            if (result >= DataCon.NoOfAssets)
                                                throw new Exception("Number of assets exceeded as per the license!");

                                        string resulti = clsasst.InsertAsset(assetCode, assetName, catID, subCatId, "Y", divisionId, departmentId, buildingId, roomId, vendorId, barcode, addDate, 0.0, purDate, purVal, grncost, 0.0, purVal,
                                                "A", "N", custodianId.ToString(), locdesc, capdate, grnno, docdate, 0.0, section, reason, DataCon.UserId, currentDate, DataCon.CustomerId, DataCon.CompanyId, 
                                                branchId, serialNo, Equipid, antype, 0, 0, firstAssetCode, FixAssetNo, 0, purDate, pono, "", invNo, Account,
                                                costCenter, WBSCode, profitCenter, condition, consittransflag, custodianTransDate, grounddate, Retiredate, reqno, reqdate, resolutno, 1, 0.0);
                                           
                                            // An empty string from InsertAsset means success. If a
                                            // row asks for 3 assets and the third insert fails,
                                            // the first two stay inserted, count goes up by 2, and
                                            // the row shows the failure text.
                                            if (resulti.Equals(""))
                                            {
                                                count++;
                                                excelRow["UpdateMsg"] = "Inserted";
                                            }
                                            else
                                            {
                                                excelRow["UpdateMsg"] = resulti;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The order here sets which single message a row gets when
                                    // several names fail to resolve.
                                    if (assetCode == string.Empty)
                                    {
                                        // The continue skips EndEdit and the grid rebind below for
                                        // this row, and the loop moves to the next row.
                                        excelRow["UpdateMsg"] = "Assetcode cannot be created";
                                        continue;
                                    }
                                    else if (catId == 0)
                                    {
                                        excelRow["UpdateMsg"] = "Please check category name";
                                        continue;
                                    }
                                    else if (subCatId == 0)
                                    {
                                        excelRow["UpdateMsg"] = "Please check sub category name";
                                        continue;
                                    }
                                    else if (branchId == 0)
                                    {
                                        excelRow["UpdateMsg"] = "Please check branch name";
                                        continue;
                                    }
                                    else if (divisionId == 0)
                                    {
                                        excelRow["UpdateMsg"] = "Please check division name";
                                        continue;
                                    }
                                    else if (buildingId == 0)
                                    {
                                        excelRow["UpdateMsg"] = "Please check building name";
                                        continue;
                                    }
                                    else if (departmentId == 0)
                                    {
                                        excelRow["UpdateMsg"] = "Please check department name";
                                        continue;
                                    }
                                    else if (roomId == 0)
                                    {
                                        excelRow["UpdateMsg"] = "Please check room name";
                                        continue;
                                    }
                                    else if (custodianId == 0)
                                    {
                                        excelRow["UpdateMsg"] = "Please check custodian name";
                                        continue;
                                    }
                                    else if (vendorId == 0)
                                    {
                                        excelRow["UpdateMsg"] = "Please check vendor name";
                                        continue;
                                    }
                                    
                                  }
                                }
                            
                            catch (Exception ex)
                            {
                                // The row keeps whatever was inserted before the exception, and
                                // the loop moves to the next row.
                                excelRow["UpdateMsg"] = ex.Message;
                            }
                            excelRow.EndEdit();
                            // Binds the same table again after each row, so the grid shows the
                            // status values as they are written.
                            gridControl1.DataSource = excelData;
                         
                        }
                    }
                    break;
                #endregion
                #region Import Custodian
                case "Custodian":
                    {
                     
                        foreach (DataRow excelRow in excelData.Rows)
                        {
                            excelRow.BeginEdit();
                            try
                            {
                           // Gets the next custodian id from the database for each row, before the
                           // duplicate check, so a row that turns out to be a duplicate still uses
                           // up a read.
                           using (SqlDataReader sdr = clscustodian.GetAutoCustodianId(DataCon.CustomerId))
                            {
                                sdr.Read();
                                newId = Convert.ToInt32(sdr[0]); 
                            }
                               // Custodian columns by position: 0 employee id, 1 salutation, 2
                               // name, 3 department id (defaults to 1 when empty), 4 contact, 5
                               // email, 6 add date (defaults to today), 7 remarks.
                               var empId = excelRow[0].ToString();
                                var salutation= excelRow[1].ToString();
                                var custName=excelRow[2].ToString();
                               int  deptId = (excelRow[3] == DBNull.Value?1: Convert.ToInt32(excelRow[3]));
                                var contact = excelRow[4].ToString();
                                var email = excelRow[5].ToString();
                                var adddate = excelRow[6]==DBNull.Value?currentDate:Convert.ToDateTime(excelRow[6]);
                                var remarks = excelRow[7].ToString();

                                // A row counts as a duplicate when an existing custodian for this
                                // customer has the same Short_Name as the employee id.
                                int check = (int)dc.RunScalar(string.Format("select count(*) from tbl_fa_custodian where Customer_ID='{0}' and Short_Name='{1}'",
                                    EscapeSql(DataCon.CustomerId), EscapeSql(empId)));
                            if (check == 0)
                            {
                                    // As with assets, an empty return means the insert succeeded,
                                    // and any other text is shown as the row's status.
                                    string resulti = clscustodian.InsertCustodian(newId, empId, custName, deptId, DataCon.UserId, adddate, DataCon.CustomerId, remarks,salutation,contact,email);
                                    if (resulti.Equals(""))
                                    {
                                        count++;
                                        excelRow["UpdateMsg"] = "Inserted";
                                    }
                                    else excelRow["UpdateMsg"] = resulti;
                                }
                                else
                                {
                                    excelRow["UpdateMsg"] = "Already Inserted";
                                }
                            }
                            catch (Exception ex)
                            {
                                // As for assets, the message is stored on the row and the import
                                // goes on with the next row.
                                excelRow["UpdateMsg"] = ex.Message;
                            }
                            excelRow.EndEdit();
                            gridControl1.DataSource = excelData;
                        }
                    }
                    break;
                #endregion
                #region Import vendor
                case "Vendor":
                    {
                         foreach (DataRow excelRow in excelData.Rows)
                        {
                            excelRow.BeginEdit();
                            try
                            {
                            // Gets a new vendor id for each row, in the same way as for
                            // custodians.
                            using (SqlDataReader sdr = clsvendor.GetAutoVendorId(DataCon.CustomerId))
                            {
                                sdr.Read();
                                newId = Convert.ToInt32(sdr[0]); 
                            }
                                // Vendor columns are read by position, not in sheet order: 0 name,
                                // 1 address, 2 city, 4 country, 5 postal code, 7 state, 8 web
                                // address, 9 contact, 10 email, 11 area, 12 add date (defaults to
                                // today), 13 remarks.
                                var vendorName = excelRow[0].ToString();
                                var address = excelRow[1].ToString();
                                var country = excelRow[4].ToString();
                                var state = excelRow[7].ToString();
                                var city = excelRow[2].ToString();
                                var postal = excelRow[5].ToString();
                                var contact = excelRow[9].ToString();
                                var fax = excelRow[3].ToString();
                                var email = excelRow[10].ToString();
                                var web = excelRow[8].ToString();
                                var modUser = excelRow[6].ToString();
                                var userId = DataCon.UserId;
                                var customerId = DataCon.CustomerId;
                                var area =excelRow[11].ToString();
                                var adddate = excelRow[12]==DBNull.Value?currentDate:Convert.ToDateTime(excelRow[12]);
                                var remarks = excelRow[13].ToString();
                               
                            // A row counts as a duplicate when this customer already has a vendor
                            // with the same name.
                            int check = (int)dc.RunScalar(string.Format("select count(*) from  tbl_fa_vendor where Customer_ID='{0}' and vendor_name='{1}'",
                                       EscapeSql(DataCon.CustomerId), EscapeSql(vendorName)));
                            if (check == 0)
                             {
                                    string resulti = clsvendor.InsertVendor(newId, vendorName, address, city, "", email, userId, adddate, customerId,
                                        remarks, country, postal, "", web, state, contact, "");
                                    if (resulti.Equals(""))
                                    {
                                        count++;
                                        excelRow["UpdateMsg"] = "Inserted";
                                    }
                                    else excelRow["UpdateMsg"] = resulti;
                                }
                                else
                                {
                                    excelRow["UpdateMsg"] = "Already Inserted"; 
                                }
                            }
                            catch (Exception ex)
                            {
                                // As for assets, the message is stored on the row and the import
                                // goes on with the next row.
                                excelRow["UpdateMsg"] = ex.Message;
                            }
                            excelRow.EndEdit();
                            gridControl1.DataSource = excelData;
                        }
                        
                    }
                    break;
                #endregion
             
                // Returning here skips the reset and the count label below.
                default: return;
            }
            // Clears the file and both combos after any of the three imports. excelData stays
            // bound, so the status column can still be read in the grid.
            textFile.Text = "";
            cmbSheets.Properties.Items.Clear();
            cmbSheets.SelectedIndex = -1;
            cmbMasters.SelectedIndex = -1;
            labelControl5.Text = count.ToString() + " records imported";
        }

        #region Data Import
        /// <summary>
        /// Builds the next free asset code from optional parts: a company part, a category part,
        /// then a sequence of cgaseqdigit digits. A failure is thrown to the caller, which writes
        /// its message on the row.
        /// </summary>
        public string GetAssetCode(int cat)
        {
            // Example with a company part, a numeric category part and a sequence width of 3:
            // company id 7 with width 2 gives "07", category 5 with width 3 gives "005", so the
            // prefix is "07005". If the highest stored code is "07005012", the digits after the
            // five prefix characters are "012", and the result is "07005013".
            string code = string.Empty;
            try
            {
                // When the company part is off, its width is set to 0, so it adds nothing to the
                // prefix length worked out below.
                if (cgacomp == 1)
                {
                    if (DataCon.CompanyPrefix != "")
                    {
                        var compPrefix = DataCon.CompanyPrefix;
                        // PadLeft only adds zeros on the left up to cgacompdigit characters. A
                        // prefix that is already that long or longer stays as it is.
                        code += compPrefix.PadLeft(cgacompdigit, '0');
                    }
                    else
                    {
                        // Reloads the width from DataCon before padding the company id, because an
                        // earlier call may have set the field to 0.
                        cgacompdigit = DataCon.ComDigit;
                        code += DataCon.CompanyId.ToString().PadLeft(cgacompdigit, '0');
                    }
                }
                else
                    cgacompdigit = 0;
 
                if (cgacata == 1)
                {
                    if (cgacatabbr == 1)
                    {
                        ClsAssetCategory clsassetcategory = new ClsAssetCategory();
                        DataTable dt1 = new DataTable();
                        dt1 = clsassetcategory.GetCategoryAbbreviationByCatid(cat, DataCon.CustomerId);
                        // Abbreviations are padded to three characters, and three is then used as
                        // the category width. For example "IT" becomes "IT0". A missing category
                        // row throws.
                        string catabbreviation = dt1.Rows[0]["Abbreviation"].ToString();
                        code += catabbreviation.PadRight(3, '0');
                        cgacatdigit = 3;
                    }
                    else if (cgacata == 1)
                    {
                        // The category id, padded on the left with zeros to cgacatdigit digits.
                        // For example, id 5 with width 3 gives "005".
                        code += cat.ToString().PadLeft(cgacatdigit, '0');
                    }
                }
                else
                    cgacatdigit = 0;
                // Finds the highest stored code for this customer that starts with the prefix
                // built so far. With no prefix the pattern is just "%".
                DataTable dt = clsasst.GetMaxassetCode(string.Format("select MAX(asset_code) from tbl_fa_asset where asset_code like '{0}%' and Customer_ID='{1}'", EscapeSql(code), DataCon.CustomerId));

                // The number of prefix characters to skip before the sequence digits are read.
                int len = cgacompdigit + cgacatdigit;
                // With no prefix, the search is limited to codes exactly cgaseqdigit characters
                // long. For example, with width 5 and "00041" as the highest, the next code is
                // "00042".
                if (len == 0)
                    dt = clsasst.GetMaxassetCode("select MAX(asset_code) from tbl_fa_asset where asset_code like '" + EscapeSql(code) + "%' and Customer_ID='" + EscapeSql(DataCon.CustomerId) + "' and Len(asset_code)=" + cgaseqdigit);
                string maxCode = dt.Rows[0][0].ToString();
                // No existing code gives sequence 1. Otherwise the digits right after the prefix
                // are parsed. A non-numeric part or a code that is too short throws.
                int AssetCode = string.Compare(maxCode, "", false) == 0 ? 1 : Convert.ToInt32(maxCode.Substring(len, cgaseqdigit)) + 1;
                // Pads the new sequence number with zeros to cgaseqdigit digits. For example, 13
                // with width 3 becomes "013".
                code += AssetCode.ToString().PadLeft(cgaseqdigit, '0');
            }
            catch (Exception)
            {
                throw;
            }
            return code;
        }
        #endregion
     
        /// <summary>
        /// Runs when a master is picked. It needs a sheet chosen already, then reads that sheet
        /// through ic, resets the grid to read-only, and adds columns for the chosen master.
        /// </summary>
        private void cmbMasters_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSheets.EditValue == null || cmbMasters.EditValue == null)
                return;
            string sheetName = cmbSheets.Text;
            // Replaces the whole table, which drops any status column from an earlier import.
            excelData = ic.ImportExcelXLS(sheetName);
            gridView1.Columns.Clear();
            gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsCustomization.AllowColumnMoving = false;
            gridView1.OptionsFilter.AllowFilterEditor = false;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ColumnAutoWidth = true;
            gridView1.OptionsView.ShowIndicator = false;

            switch (cmbMasters.Text)
            {
                case "Asset":
                    // The grid shows asset fields by name, while ExportData reads cells by
                    // position. The sheet's column order therefore has to match both.
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Asset Code", FieldName = "asset_code", Name = "gridColumn1", Visible = true, VisibleIndex = 0 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Description", FieldName = "asset_name", Name = "gridColumn2", Visible = true, VisibleIndex = 1 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Major Category", FieldName = "Major_cat_id", Name = "gridColumn3", Visible = true, VisibleIndex = 2 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Minor Category", FieldName = "Minor_cat_id", Name = "gridColumn4", Visible = true, VisibleIndex = 3 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Purchase Date", FieldName = "purchase_date", Name = "gridColumn5", Visible = true, VisibleIndex = 4 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Purchase Value", FieldName = "purchase_value", Name = "gridColumn6", Visible = true, VisibleIndex = 5 });
                   
                    break;

                case "Custodian":
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Employee No", FieldName = "Emp_Id", Name = "gridColumn1", Visible = true, VisibleIndex = 0 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Salutation", FieldName = "Salutation", Name = "gridColumn2", Visible = true, VisibleIndex = 1 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Employee Name", FieldName = "custodian_name", Name = "gridColumn3", Visible = true, VisibleIndex = 2 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Department Id", FieldName = "dept_id", Name = "gridColumn4", Visible = true, VisibleIndex = 3 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Contact Number", FieldName = "Contact_number", Name = "gridColumn5", Visible = true, VisibleIndex = 4 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Email", FieldName = "Email", Name = "gridColumn6", Visible = true, VisibleIndex = 5 });
                   
                    // Select returns an array that stays the same while rows are removed, so rows
                    // can be removed from excelData inside the loop. Rows with no employee id are
                    // dropped before the count is shown.
                    DataRow[] rows1 = excelData.Select("Emp_Id is null");
                   for (int i = 0; i < rows1.Length; i++)
                    {
                        DataRow dr = rows1[i];
                        excelData.Rows.Remove(dr);
                    }
                   
                    break;

                case "Vendor":
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Vendor Name", FieldName = "vendor_name", Name = "gridColumn1", Visible = true, VisibleIndex = 0 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Address", FieldName = "address1", Name = "gridColumn2", Visible = true, VisibleIndex = 1 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Country", FieldName = "Country", Name = "gridColumn3", Visible = true, VisibleIndex = 2 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "State", FieldName = "State", Name = "gridColumn4", Visible = true, VisibleIndex = 3 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Web Address", FieldName = "webaddress", Name = "gridColumn5", Visible = true, VisibleIndex = 4 });
                    gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Caption = "Email", FieldName = "email", Name = "gridColumn6", Visible = true, VisibleIndex = 5 });
                    // Rows with no vendor name are dropped in the same way. The asset case keeps
                    // every row and checks each one during import.
                    DataRow[] rows2 = excelData.Select("vendor_name is null");
                   for (int i = 0; i < rows2.Length; i++)
                    {
                        DataRow dr = rows2[i];
                        excelData.Rows.Remove(dr);
                    }
                    break;
               

                default: return;
            }
            // Binds the loaded rows so they show before any import runs.
            gridControl1.DataSource = excelData;

            gridView1.BeginUpdate();
            // Adds a visible "Import Status" column for the UpdateMsg field. Its cells stay empty
            // until ExportData adds that column to the table and binds the table again.
            DevExpress.XtraGrid.Columns.GridColumn  infoGroup =gridView1.Columns.AddVisible("UpdateMsg");
            infoGroup.Caption = "Import Status";
            gridView1.EndUpdate();

            // Counts only the rows left after the empty rows are removed.
            labelControl3.Text = excelData.Rows.Count.ToString() + " records found";
        }
        #region IAction Members


        public void EditData()
        {
        }

       

        /// <summary>
        /// Import button. It runs the same checks and import as the main toolbar's save.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Doubles each single quote so a value can go inside a quoted SQL string, for example "St.
        /// John's" becomes "St. John''s". A null value stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Each lookup below builds a select on one table by an exact name match and returns
        /// dc.RunGetValue's result as it is. ExportData turns a DBNull.Value result into 0.
        /// </summary>
        public object GetCategoryId(string categoryName)
        {
            string qs = "select category_id from dbo.tbl_fa_asset_category where category_name='" + EscapeSql(categoryName) + "'";
            return dc.RunGetValue(qs);
        }
        public object GetMinorCategoryId(string MinorcategoryName)
        {
            string qs = "select SubCategory_ID  from dbo.tbl_fa_SubCategory where SubCategory_Name='" + EscapeSql(MinorcategoryName) + "'";
            return dc.RunGetValue(qs);
        }
        /// <summary>
        /// Works like the other lookups, against the third category level.
        /// </summary>
        public object GetCategory3Id(string category3Name)
        {
            string qs = "select Sub_SubCategory_ID from dbo.tbl_fa_Sub_SubCategory where Sub_SubCategory_Name='" + EscapeSql(category3Name) + "'";
            return dc.RunGetValue(qs);
        }
        public object GetCategory4Id(string category4Name)
        {
            string qs = "select Sub_SubCategory4_ID from dbo.tbl_fa_Sub_SubCategory4 where Sub_SubCategory4_Name='" + EscapeSql(category4Name) + "'";
            return dc.RunGetValue(qs);
        }
        /// <summary>
        /// The id for a branch comes from its Branch_Code column.
        /// </summary>
        public object GetBranchId(string branchName)
        {
            string qs = "select Branch_Code from dbo.tbl_fa_Branch where Branch_Name='" + EscapeSql(branchName) + "'";
            return dc.RunGetValue(qs);
        }
        public object GetBuildingId(string buildName)
        {
            string qs = "select building_id from dbo.tbl_fa_building where building_name='" + EscapeSql(buildName) + "'";
            return dc.RunGetValue(qs);
        }
        public object GetDivisionId(string divisionName)
        {
            string qs = "select division_id from dbo.tbl_fa_division where division_name='" + EscapeSql(divisionName) + "'";
            return dc.RunGetValue(qs);
        }
        public object GetDepartmentId(string departmentName)
        {
            string qs = "select department_id from dbo.tbl_fa_department where department_name='" + EscapeSql(departmentName) + "'";
            return dc.RunGetValue(qs);
        }
        public object GetRoomId(string roomName)
        {
            string qs = "select room_id from dbo.tbl_fa_room where room_name='" + EscapeSql(roomName) + "'";
            return dc.RunGetValue(qs);
        }
        /// <summary>
        /// Matches custodians by full name. The custodian import checks for duplicates on
        /// Short_Name instead.
        /// </summary>
        public object GetCustodianId(string custName)
        {
            string qs = "select custodian_id from dbo.tbl_fa_custodian where custodian_name='" + EscapeSql(custName) + "'";
            return dc.RunGetValue(qs);
        }
        public object GetVendorId(string vendorName)
        {
            string qs = "select vendor_id from dbo.tbl_fa_vendor where vendor_name='" + EscapeSql(vendorName) + "'";
            return dc.RunGetValue(qs);
        }
        #endregion
    }
}
