/*
 * Saves the asset entered on the form, resets the form afterwards, and fills the form's lookup
 * editors from master tables. SaveData validates required fields and dates, reads the editors, and
 * then takes one of two paths: with DataCon.AssetFlag 1 or 4 it inserts one or more new assets,
 * and otherwise it updates the asset held in the code field. Each insert or update is followed by
 * the insurance record and SaveDoc, and any non-empty message from these calls is thrown and
 * shown. On success it prints labels, sets the flag to 3 and calls ResetForm, which switches on
 * that flag. LoadMasters binds the lookups in an order where each linked category level filters on
 * the one above.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using PrintLabel; 
using pis;

namespace easyTrack
{
    public partial class frmAssetMaster : XtraForm, IAction,IExport
    {
        #region "Functions"

        /// <summary>
        /// Runs the whole save in one try block. Each validation failure closes the splash screen,
        /// focuses the empty editor where there is one, shows a message and returns. Any exception
        /// from conversion, the license check or the data calls lands in the catch. A non-empty
        /// string returned by InsertAsset, UpdateAsset1, InsertInsurance or SaveDoc counts as
        /// failure and is rethrown, so the same catch shows it.
        /// </summary>
        public void SaveData()
        {
            try
            {
                // The splash screen is shown only when none is already open. Each early return
                // below closes it before showing its message box.
                if (SplashScreenManager.Default == null) SplashScreenManager.ShowForm(DataCon.MainForm, typeof(wfMain), false, true);
                string rfidno = string.Empty;
                int major = 0;
                int minor = 0;
                int cat3 = 0;
                int cat4 = 0;
                int branch = 0;
                int division = 0;
                int department = 0;
                int building = 0;
                int room = 0;
                int vendor = 0;
                int status=0;
                int custodian = 0;
                int insurance = 0;
                int imageId = 0;
                double warranty = 0;
                double insuredAmount = 0;
                double insuredValue = 0;
                double purchaseValue1 = 0;
                double purchaseValue2 = 0;
                double lifeYears = 0;
                List<string> assets = new List<string>();
                string currency = string.Empty;
                string renewal = "N";
                string primaryAsset = null;
                string msg = string.Empty;


                // The code is trimmed before the empty check, so a code of spaces is rejected. The
                // name check below compares the raw text, so there only an empty name is rejected.
                if (textCode.Text.Trim().Equals(""))
                {
                    if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                    textCode.Focus();
                    XtraMessageBox.Show("Please fill in all required fields", "Asset Master");
                    return;
                }

                if (textName.Text == "")
                {
                    if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                    textName.Focus();
                    XtraMessageBox.Show("Please fill in all required fields", "Asset Master");
                    return;
                }

                if (majorLookup.EditValue == null)
                {
                    if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                    majorLookup.Focus();
                    XtraMessageBox.Show("Please fill in all required fields", "Asset Master");
                    return;
                }

                

                if (minorLookup.EditValue == null)
                {
                    if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                    minorLookup.Focus();
                    XtraMessageBox.Show("Please fill in all required fields", "Asset Master");
                    return;
                }

                // Insurance fields are checked only when the insurance box is ticked. Equal from
                // and to dates pass; only a from date later than the to date is rejected.
                if (insuranceCheck.Checked == true)
                {
                    if (insuranceLookup.EditValue == null)
                    {
                        if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                        XtraMessageBox.Show("Please select an insurance agent", "Asset Master");
                        return;
                    }

                    if (this.fromDateEdit.DateTime > this.toDateEdit.DateTime)
                    {
                        if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                        XtraMessageBox.Show("From Date should be less than To Date", "Asset Master");
                        return;
                    }
                }

                // Location and custodian editors sit on tab 1 and the vendor on tab 2, so the tab
                // is switched before Focus to bring the empty editor into view.
                if (branchLookUp.EditValue == null)
                {
                    if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                    xtraTabControl1.SelectedTabPageIndex = 1;
                    branchLookUp.Focus();
                    XtraMessageBox.Show("Please fill in all required fields", "Asset Master");
                    return;
                }

                if (divLookUp.EditValue == null)
                {
                    if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                    xtraTabControl1.SelectedTabPageIndex = 1;
                    divLookUp.Focus();
                    XtraMessageBox.Show("Please fill in all required fields", "Asset Master");
                    return;
                }

                if (deptLookUp.EditValue == null)
                {
                    if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                    xtraTabControl1.SelectedTabPageIndex = 1;
                    deptLookUp.Focus();
                    XtraMessageBox.Show("Please fill in all required fields", "Asset Master");
                    return;
                }

                if (buildLookUp.EditValue == null)
                {
                    if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                    xtraTabControl1.SelectedTabPageIndex = 1;
                    buildLookUp.Focus();
                    XtraMessageBox.Show("Please fill in all required fields", "Asset Master");
                    return;
                }

                if (roomLookUp.EditValue == null)
                {
                    if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                    xtraTabControl1.SelectedTabPageIndex = 1;
                    roomLookUp.Focus();
                    XtraMessageBox.Show("Please fill in all required fields", "Asset Master");
                    return;
                }

                if (custLookUp.EditValue == null)
                {
                    if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                    xtraTabControl1.SelectedTabPageIndex = 1;
                    custLookUp.Focus();
                    XtraMessageBox.Show("Please fill in all required fields", "Asset Master");
                    return;
                }

                if (venLookUp.EditValue == null)
                {
                    if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                    xtraTabControl1.SelectedTabPageIndex = 2;
                    venLookUp.Focus();
                    XtraMessageBox.Show("Please fill in all required fields", "Asset Master");
                    return;
                }

                // An installation date equal to the purchase date passes; only an earlier one is
                // rejected. The check compares whatever DateTime each editor holds, edited or not.
                if (this.installDateEdit.DateTime < this.purchaseDateEdit.DateTime)
                {
                    if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                    XtraMessageBox.Show("Installation Date should not be less than Purchase Date", "Asset Master");
                    return;
                }



                // By this point the required lookups are known to be non-null, so the zero
                // fallback only takes effect for the optional ones: cat3, cat4, status and
                // insurance.
                major = majorLookup.EditValue == null ? 0 : Convert.ToInt32(majorLookup.EditValue);
                minor = minorLookup.EditValue == null ? 0 : Convert.ToInt32(minorLookup.EditValue);
                cat3 = cat3Lookup.EditValue == null ? 0 : Convert.ToInt32(cat3Lookup.EditValue);
                cat4 = cat4Lookup.EditValue == null ? 0 : Convert.ToInt32(cat4Lookup.EditValue);
                branch = branchLookUp.EditValue == null ? 0 : Convert.ToInt32(branchLookUp.EditValue);
                division = divLookUp.EditValue == null ? 0 : Convert.ToInt32(divLookUp.EditValue);
                department = deptLookUp.EditValue == null ? 0 : Convert.ToInt32(deptLookUp.EditValue);
                building = buildLookUp.EditValue == null ? 0 : Convert.ToInt32(buildLookUp.EditValue);
                room = roomLookUp.EditValue == null ? 0 : Convert.ToInt32(roomLookUp.EditValue);
                custodian = custLookUp.EditValue == null ? 0 : Convert.ToInt32(custLookUp.EditValue);
                vendor = venLookUp.EditValue == null ? 0 : Convert.ToInt32(venLookUp.EditValue);
                status = statusLookup.EditValue == null ? 0 : Convert.ToInt32(statusLookup.EditValue);
                // The picture's Tag carries the image id. A null or empty Tag gives 0, and a
                // non-numeric Tag makes Convert.ToInt32 throw into the catch.
                imageId = pictureEdit1.Tag != null && pictureEdit1.Tag.ToString() != "" ? Convert.ToInt32(pictureEdit1.Tag) : 0;
                insurance = insuranceLookup.EditValue == null ? 0 : Convert.ToInt32(insuranceLookup.EditValue);
                // With no currency chosen, the string form of DBNull.Value is passed on in place
                // of a currency code.
                currency = currencyLookup.EditValue == null ? DBNull.Value.ToString() : Convert.ToString(currencyLookup.EditValue);
                // TryParse sets its out value to 0 on failure, so blank or unparsable numbers are
                // saved as 0. For example "abc" in the warranty box gives warranty 0, while "12.5"
                // gives 12.5 under a culture that uses a dot as decimal separator.
                double.TryParse(textWarranty.Text, out warranty);
                double.TryParse(textPurchaseVal1.Text, out purchaseValue1);
                double.TryParse(textPurchaseVal2.Text, out purchaseValue2);
                double.TryParse(textInsuredAmount.Text, out insuredAmount);
                double.TryParse(textInsuredValue.Text, out insuredValue);
                double.TryParse(textLife.Text, out lifeYears);
                rfidno = textRFID.Text;
                // A typed RFID is padded to 24 characters with '0': on the right when
                // DataCon.RfidPadding is "R", otherwise on the left. Under "R", "A12" becomes
                // "A12" followed by 21 zeros. The pad methods never truncate, so a value of 24 or
                // more characters is kept as typed. An empty RFID stays empty here and is filled
                // from the asset code later.
                if (rfidno.Length > 0)
                {
                    if (DataCon.RfidPadding == "R")
                    {
                        rfidno = rfidno.PadRight(24, '0');
                    }
                    else
                    {
                        rfidno = rfidno.PadLeft(24, '0');
                    }
                }

                // Picking a main asset marks this asset as a renewal ("Y") and passes the chosen
                // asset's code as its primary. With no selection, renewal stays "N" and
                // primaryAsset stays null.
                if (mainAssetLookup.EditValue!=null)
                {
                    renewal = "Y";
                    primaryAsset = Convert.ToString(mainAssetLookup.EditValue);
                }

                //*****SAVE First time
                if (DataCon.AssetFlag == 1 || DataCon.AssetFlag == 4)
                {
                    // The quantity box sets how many assets one save inserts. A non-numeric value
                    // throws before any insert. Zero or a negative value skips the loop, so
                    // nothing is inserted and the label list stays empty.
                    int noOFCopies = Convert.ToInt32(textQty.Text);
                    for (int ctr = 0; ctr < noOFCopies; ctr++)
                    {
                        // code is a field, not a local. After the loop it holds the last saved
                        // code, which is what ends up in textCode. A code typed under manual
                        // coding is kept; a clone always gets a generated one.
                        code = DataCon.AutoGenerate == 1 || DataCon.AssetFlag == 4 ? GetAssetCode(major) : textCode.Text.Trim();
                        // With no typed RFID, the asset code itself is padded the same way and
                        // used as the RFID.
                        if (rfidno == "")
                        {
                            rfidno = code;
                            if (rfidno.Length > 0)
                            {
                                if (DataCon.RfidPadding == "R")
                                {
                                    rfidno = rfidno.PadRight(24, '0');
                                }
                                else
                                {
                                    rfidno = rfidno.PadLeft(24, '0');
                                }
                            }
                        }

                        //Check asset count
                        int assetCount = (int)new DataCon().RunScalar("select count(*) from tbl_fa_asset where  Customer_ID='" + DataCon.CustomerId + "' and Company_ID='" + DataCon.CompanyId + "'");

                        // The license check runs before every copy and counts this customer's and
                        // company's rows in tbl_fa_asset. For example, with a limit of 100, 99
                        // existing assets and a quantity of 2, the first copy is inserted and the
                        // check before the second throws. The loop then stops, and label printing
                        // and ResetForm are skipped.
                        if (assetCount >= DataCon.NoOfAssets)
                            throw new Exception("Number of assets exceeded as per the license!");

                        //Insert Asset
                        msg = clsasset.InsertAsset(code,
                            textName.Text,
                            major,
                            minor,
                            "Y",
                            division,
                            department,
                            building,
                            room,
                            vendor,
                            warranty,
                            purchaseDateEdit.DateTime,
                            0,
                            purchaseDateEdit.DateTime,
                            purchaseValue1,
                            purchaseValue2,
                            0,
                            purchaseValue1,
                            "A",
                            renewal,
                            Convert.ToString(custodian),
                            textMake.Text,
                            textModel.Text, textSerial.Text,
                            purchaseDateEdit.DateTime, 0, textRemarks.Text, textProject.Text,
                            DataCon.UserId, DateTime.Now, DataCon.CustomerId, DataCon.CompanyId, branch, textAccessories.Text,
                            textManufacturer.Text, status, imageId,
                            0, primaryAsset, rfidno, cat3, installDateEdit.DateTime,textPurchaseRef.Text,null, currency
                            , text01.Text,text02.Text,text03.Text,text04.Text
                            , text05.Text,text06.Text,text07.Text,text08.Text
                            , text09.Text,text10.Text,text11.Text,text12.Text,cat4,lifeYears);

                        // Clearing the RFID after each insert makes the next copy fall back to its
                        // own code, so only the first copy gets the typed RFID. With quantity 3
                        // and RFID "ABC", copy 1 gets "ABC" padded, and copies 2 and 3 get their
                        // own codes padded.
                        rfidno = "";


                        // Each step runs only if the previous one returned an empty message. The
                        // first non-empty message is thrown, which ends the loop and skips the
                        // remaining copies.
                        if (msg.Equals(""))
                        {
                            if (msg.Equals(""))
                            {
                                // Insurance is replaced rather than edited: any record for this
                                // code is deleted, then a new one is inserted, with the renewal
                                // check passed as 1 or 0. When the box is unticked, msg keeps the
                                // empty result of the asset insert and the chain continues.
                                if (insuranceCheck.Checked == true)
                                {
                                    clsasset.DeleteInsurance(DataCon.CustomerId, code);
                                    msg = clsasset.InsertInsurance(DataCon.CustomerId,
                                            code, insurance,this.fromDateEdit.DateTime,this.toDateEdit.DateTime,
                                        insuredAmount,insuredValue,Convert.ToInt32(this.renewalCheck.Checked));
                                }

                                if (msg.Equals(""))
                                {
                                    // SaveDoc runs once the asset row has been written for this
                                    // code. Only when it also succeeds is the creation logged and
                                    // the code added to the list used for label printing.
                                    msg = SaveDoc(code);
                                    if (msg.Equals(""))
                                    {
                                        msg = string.Format("New Asset :{0} created", code);
                                        clsasset.LogEvent(DateTime.Now, DataCon.UserId, msg, DataCon.CustomerId);
                                        assets.Add(code);
                                    }
                                    else throw new Exception(msg);
                                }
                                else throw new Exception(msg);
                            }
                            else throw new Exception(msg);
                        }
                        else throw new Exception(msg);
                    }

                    msg = "New Asset[s] Created Successfully";
                    
                }
                else //*****Update
                {
                    // The update path works on the code field as it is when the save starts. As on
                    // insert, an empty RFID falls back to that code padded to 24 characters.
                    if (rfidno == "")
                    {
                        rfidno = code;
                        if (rfidno.Length > 0)
                        {
                            if (DataCon.RfidPadding == "R")
                            {
                                rfidno = rfidno.PadRight(24, '0');
                            }
                            else
                            {
                                rfidno = rfidno.PadLeft(24, '0');
                            }
                        }
                    }

                    //Update Asset
                    msg = clsasset.UpdateAsset1(code,
                        textName.Text, vendor,
                        warranty, purchaseDateEdit.DateTime,
                        purchaseDateEdit.DateTime,
                        purchaseValue1, purchaseValue2, 0, purchaseValue1,
                        textMake.Text,
                        textModel.Text, textSerial.Text,
                        purchaseDateEdit.DateTime, textRemarks.Text, textProject.Text
                        , DataCon.UserId, DataCon.CustomerId, DataCon.CompanyId, textAccessories.Text,
                        textManufacturer.Text, status, imageId,
                        0, rfidno, installDateEdit.DateTime,textPurchaseRef.Text,currency
                         ,text01.Text,text02.Text,text03.Text,text04.Text
                            ,text05.Text,text06.Text,text07.Text,text08.Text
                            ,text09.Text,text10.Text,text11.Text,text12.Text,division,department,building,room
                            ,custodian,branch,major,minor,cat3,cat4,primaryAsset,lifeYears);

                    rfidno = "";

                    // The update follows the same chain as an insert: insurance is replaced when
                    // ticked, then SaveDoc runs, then a log entry is written. Any non-empty
                    // message along the way is thrown to the catch.
                    if (msg.Equals(""))
                    {
                        if (insuranceCheck.Checked == true)
                        {
                            clsasset.DeleteInsurance(DataCon.CustomerId, code);
                            msg = clsasset.InsertInsurance(DataCon.CustomerId,
                                            code, insurance,this.fromDateEdit.DateTime,this.toDateEdit.DateTime,insuredAmount,insuredValue,Convert.ToInt32(this.renewalCheck.Checked));
                        }

                        if (msg.Equals(""))
                        {
                            msg = SaveDoc(code);
                            if (msg.Equals(""))
                            {

                                if (msg.Equals(""))
                                {
                                    msg = string.Format("Asset :{0} Updated Successfully", code);
                                    clsasset.LogEvent(DateTime.Now, DataCon.UserId, msg, DataCon.CustomerId);
                                    assets.Add(code);
                                }
                                else throw new Exception(msg);

                                
                            }
                            else throw new Exception(msg);
                        }
                        else throw new Exception(msg);
                    }
                    else throw new Exception(msg);
                    
                }

                // After an insert of several copies, code holds the last code saved, so that is
                // what textCode shows. The assets list holds every code saved in this call and is
                // handed to PrintLabelAsset.
                textCode.Text = code;
                PrintLabelAsset(assets);
                // bSave is set to true and the flag is forced to 3 so that ResetForm takes its
                // save branch. That branch refreshes the grid and sets the flag to 2, leaving the
                // entered values on screen instead of clearing the form.
                bSave = true;
                
                DataCon.AssetFlag = 3;
                ResetForm();
            }
            catch (Exception ex)
            {
                // The finally block also closes the splash screen, so it is closed on every path.
                // The check against Default stops the close call from running when the screen is
                // already gone.
                if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
                XtraMessageBox.Show(ex.Message, "Asset Master", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
            }
        }

        /// <summary>
        /// The action depends on DataCon.AssetFlag as it stands on entry. Values with no case, such
        /// as 0, skip the switch and only refresh the buttons, the tab and the format combo.
        /// </summary>
        public void ResetForm()
        {
            try
            {
                switch (DataCon.AssetFlag)
                {
                    case 1: //new
                    case 2: //lock - Modify
                    case 5: //Clone
                        // Full reset: the flag goes to 0, code and bSave are cleared, and the
                        // grid, lookups and label formats are reloaded.
                        DataCon.AssetFlag = 0;
                        ClearAllFields();
                        code = null;
                        bSave = null;
                        LoadGrid();
                        LoadMasters();
                        LoadFormats();
                        // The currency defaults must come after LoadMasters, because LoadMasters
                        // sets currencyLookup.EditValue to null; in the other order the default
                        // would be wiped. All four date editors restart at the current date and
                        // time.
                        textCurrency.Text = DataCon.Currency;
                        currencyLookup.EditValue = DataCon.Currency;
                        purchaseDateEdit.DateTime= DateTime.Now;
                        installDateEdit.DateTime= DateTime.Now;
                        fromDateEdit.DateTime=DateTime.Now;
                        toDateEdit.DateTime=DateTime.Now;
                        break;

                    case 3: //save
                        // SaveData always arrives here after a successful save. The entered values
                        // stay on screen, only the grid is refreshed, and the flag moves to 2.
                        LoadGrid();
                        DataCon.AssetFlag = 2;
                        break;

                    case 4: //Update
                        // Moves to flag 2 and reloads the current asset through SelectData only
                        // when a code is held. With a null code the form keeps what it shows.
                        DataCon.AssetFlag = 2;
                        if (code != null)
                        {
                            SelectData();
                        }
                        break;
                }

                EnableMainButtons();
                xtraTabControl1.SelectedTabPageIndex = 0;
                // The label format combo is usable only while barcode printing is ticked.
                cmbformat.Enabled = barcodePrintCheck.Checked;
            }
            catch (Exception ex)
            {
                // In cases 1, 2, 4 and 5 the flag is changed before the reload calls. It therefore
                // keeps its new value even when a reload throws and lands here.
                XtraMessageBox.Show(ex.Message, "Asset Master");
            }
        }



        #region "Lookup"

        /// <summary>
        /// Returns the row's ValueMember value as the edit value when the source holds exactly one
        /// row. Otherwise it returns null, leaving the lookup empty. The DataSource must already be
        /// a DataTable, or the cast yields null and Rows throws.
        /// </summary>
        private object SetSelection(LookUpEdit lookup)
        {
            if ((lookup.Properties.DataSource as System.Data.DataTable).Rows.Count == 1)
                return (lookup.Properties.DataSource as System.Data.DataTable).Rows[0][lookup.Properties.ValueMember];
            else return null;
        }
        /// <summary>
        /// Binds every lookup to its master data for DataCon.CustomerId. DisplayMember and
        /// ValueMember are set before each SetSelection call, because SetSelection reads
        /// ValueMember from the first row.
        /// </summary>
        private void LoadMasters()
        {
            //****Category1
            majorLookup.Properties.DataSource = new ClsAssetCategory().GetAssetCategory(DataCon.CustomerId);
            majorLookup.Properties.DisplayMember = "category_name";
            majorLookup.Properties.ValueMember = "category_id";
            // Major must be preselected before minor loads. When DataCon.Category2Link is 1, the
            // minor list is filtered by majorLookup.EditValue. If major has several rows, that
            // EditValue is null, which Convert.ToInt32 turns into 0, so the filter asks for
            // category id 0.
            majorLookup.EditValue = SetSelection(majorLookup);

            //***Sub_Category1
            minorLookup.Properties.DataSource = DataCon.Category2Link == 1 ? 
                new ClsAssetSubcategory().GetAssetSubCategoryChange(DataCon.CustomerId,
                Convert.ToInt32(majorLookup.EditValue)) : 
                new ClsAssetSubcategory().GetAssetSubCategory(DataCon.CustomerId) ;
            minorLookup.Properties.DisplayMember = "SubCategory_Name";
            minorLookup.Properties.ValueMember = "SubCategory_ID";
            minorLookup.EditValue = SetSelection(minorLookup);

            //***Sub_sub_Category3
            if (DataCon.Category3Flag == 1)
            {
                // Category 3 is loaded only when DataCon.Category3Flag is 1. When Category3Link is
                // not 0, its list is filtered by the minor value set just above. When the flag is
                // not 1, cat3Lookup keeps the source and read-only state it already had.
                cat3Lookup.Properties.DataSource = DataCon.Category3Link == 0 ? 
                    new ClsCat3().GetAssetSubCategory(DataCon.CustomerId) : 
                    new ClsCat3().GetAssetSubCategoryChange(DataCon.CustomerId,
                    Convert.ToInt32(minorLookup.EditValue));
                cat3Lookup.Properties.DisplayMember = "Sub_SubCategory_Name";
                cat3Lookup.Properties.ValueMember = "Sub_SubCategory_ID";
                cat3Lookup.Properties.ReadOnly = false;
                cat3Lookup.EditValue = SetSelection(cat3Lookup);
            }

            //***Sub_sub_Category4
            if (DataCon.Category4Flag == 1)
            {
                // Category 4 follows the same rule one level down: when Category4Link is non-zero
                // it filters on cat3Lookup.EditValue. If category 3 was not loaded above, that
                // value comes from the editor's earlier state.
                cat4Lookup.Properties.DataSource = DataCon.Category4Link == 0 ?
                    new ClsCat4().GetAssetSubCategory(DataCon.CustomerId) :
                    new ClsCat4().GetAssetSubCategoryChange(DataCon.CustomerId,
                    Convert.ToInt32(cat3Lookup.EditValue));
                cat4Lookup.Properties.DisplayMember = "Sub_SubCategory4_Name";
                cat4Lookup.Properties.ValueMember = "Sub_SubCategory4_ID";
                cat4Lookup.Properties.ReadOnly = false;
                cat4Lookup.EditValue = SetSelection(cat4Lookup);
            }

            //***Branch
            branchLookUp.Properties.DataSource = new ClsBranch().GetBranch(DataCon.CustomerId);
            branchLookUp.Properties.DisplayMember = "Branch_Name";
            branchLookUp.Properties.ValueMember = "Branch_Code";
            branchLookUp.EditValue = SetSelection(branchLookUp);

            //***Division
            divLookUp.Properties.DataSource = new ClsDivision().GetDivision(DataCon.CustomerId);
            divLookUp.Properties.DisplayMember = "division_name";
            divLookUp.Properties.ValueMember = "division_id";
            divLookUp.EditValue = SetSelection(divLookUp);

            //***Department
            deptLookUp.Properties.DataSource = new ClsDepartment().GetDepartment(DataCon.CustomerId);
            deptLookUp.Properties.DisplayMember = "department_name";
            deptLookUp.Properties.ValueMember = "department_id";
            deptLookUp.EditValue = SetSelection(deptLookUp); ;

            //***Building
            buildLookUp.Properties.DataSource = new ClsBuilding().GetBuilding(DataCon.CustomerId);
            buildLookUp.Properties.DisplayMember = "building_name";
            buildLookUp.Properties.ValueMember = "building_id";
            buildLookUp.EditValue = SetSelection(buildLookUp);

            //***Room
            roomLookUp.Properties.DataSource = new ClsRoom().GetRoom(DataCon.CustomerId);
            roomLookUp.Properties.DisplayMember = "room_name";
            roomLookUp.Properties.ValueMember = "room_id";
            roomLookUp.EditValue = SetSelection(roomLookUp);

            //***Custodian
            custLookUp.Properties.DataSource = new ClsCustodian().GetCustodian(DataCon.CustomerId);
            custLookUp.Properties.DisplayMember = "custodian_name";
            custLookUp.Properties.ValueMember = "custodian_id";
            custLookUp.EditValue = SetSelection(custLookUp);

            //***Vendor
            venLookUp.Properties.DataSource = new ClsVendor().GetVendor(DataCon.CustomerId);
            venLookUp.Properties.DisplayMember = "vendor_name";
            venLookUp.Properties.ValueMember = "vendor_id";
            venLookUp.EditValue = SetSelection(venLookUp);

            //SubVendor
            insuranceLookup.Properties.DataSource = new ClsVendor().GetVendor(DataCon.CustomerId);
            // The insurance agent list runs the same vendor query as the vendor lookup, fetched a
            // second time into its own table.
            insuranceLookup.Properties.DisplayMember = "vendor_name";
            insuranceLookup.Properties.ValueMember = "vendor_id";
            insuranceLookup.EditValue = SetSelection(insuranceLookup); ;


            //***Status
            statusLookup.Properties.DataSource = clsasset.GetAssetStatus(DataCon.CustomerId);
            statusLookup.Properties.DisplayMember = "Status_name";
            statusLookup.Properties.ValueMember = "status_id";
            statusLookup.EditValue = SetSelection(statusLookup);

            SqlCommand cmd = new SqlCommand(
                "select a.asset_code,a.asset_name,a.sub_asset from tbl_fa_asset a where a.sub_asset<>'Y' and a.Customer_ID=@tccustid and a.Company_ID=@tncompid");
            cmd.Parameters.AddWithValue("@tccustid", DataCon.CustomerId);
            cmd.Parameters.AddWithValue("@tncompid", DataCon.CompanyId);
            DataTable dtAssets = new DataCon().GetTable(cmd);
            // A blank first row with a null code lets the user choose no main asset. The query
            // lists only this customer's and company's assets whose sub_asset is not "Y".
            DataRow dr = dtAssets.NewRow();
            dr["asset_code"]=DBNull.Value;
            dr["asset_name"]="";
            dr["sub_asset"] = DBNull.Value;
            dtAssets.Rows.InsertAt(dr,0);

            mainAssetLookup.Properties.DataSource = dtAssets;
            // The main asset list both displays and returns asset_code, so
            // mainAssetLookup.EditValue is the code that SaveData passes on as primaryAsset.
            mainAssetLookup.Properties.DisplayMember = "asset_code";
            mainAssetLookup.Properties.ValueMember = "asset_code";
            // The main asset and currency lookups both start empty here. ResetForm's full reset
            // then restores the default currency after this method returns.
            mainAssetLookup.EditValue = null;

            currencyLookup.Properties.DataSource = new Clsparameter().GetCurrency(DataCon.CustomerId);
            currencyLookup.Properties.DisplayMember = "Currency_Code";
            currencyLookup.Properties.ValueMember = "Currency_Code";
            currencyLookup.EditValue = null;
            
        }

        #endregion

        #endregion
    }
}
