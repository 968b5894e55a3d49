/*
 * Fills the asset form's lookup editors from per-customer master data, builds the next free asset
 * code, sets up user-defined text fields and converts the purchase value between currencies. The
 * category lookups form a chain: a new major value reloads minor, minor reloads cat3, and cat3
 * reloads cat4, each filtered by its parent's id when that level's link setting is nonzero.
 * InitUserdefinedFields must run before LoadUserdefinedFields, because the second finds the
 * controls by the names the first gives them. ChangeCurrency runs when the currency changes or the
 * second purchase value is validated, and writes its result into the first purchase value box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using pis;

namespace easyTrack
{
    public partial class frmAssetMaster : DevExpress.XtraEditors.XtraForm, IAction,IExport
    {
        #region Local Methods

        /// <summary>
        /// Rebinds the one lookup that matches type; a key matching no case does nothing. The
        /// DisplayMember and ValueMember strings must name columns in the table each query returns,
        /// or the editor cannot show or resolve values.
        /// </summary>
        private void LoadMasters(string type)
        {
            switch(type)
            {
                case "major":
                    
                    // When code holds a value, the major list is not rebound, so its data source
                    // and current selection stay as they are.
                    if(code!=null) break;

                   
                    majorLookup.Properties.DataSource = new ClsAssetCategory().GetAssetCategory(DataCon.CustomerId);
                    majorLookup.Properties.DisplayMember = "category_name";
                    majorLookup.Properties.ValueMember = "category_id";
                    majorLookup.EditValue = null;
                    break;


                case "minor":
                    // The selection is saved before the data source is replaced and put back
                    // afterwards, so a refresh does not clear what the user picked.
                    object minorValue = null;
                    if (minorLookup.EditValue != null) minorValue = minorLookup.EditValue;
                    // With Category2Link at 0 every subcategory of the customer is listed;
                    // otherwise only those under the selected major id. A null major value
                    // converts to 0 through Convert.ToInt32.
                    minorLookup.Properties.DataSource = DataCon.Category2Link == 0 ? new ClsAssetSubcategory().GetAssetSubCategory(DataCon.CustomerId) : new ClsAssetSubcategory().GetAssetSubCategoryChange(DataCon.CustomerId, Convert.ToInt32(majorLookup.EditValue));
                    minorLookup.Properties.DisplayMember = "SubCategory_Name";
                    minorLookup.Properties.ValueMember = "SubCategory_ID";
                    minorLookup.EditValue = minorValue;

                    break;

                case "cat3":
                    object cat3Value = null;
                    if (cat3Lookup.EditValue != null) cat3Value = cat3Lookup.EditValue;
                    // Same rule one level down: Category3Link at 0 lists all, otherwise filter by
                    // the selected minor id.
                    cat3Lookup.Properties.DataSource = DataCon.Category3Link == 0 ? new ClsCat3().GetAssetSubCategory(DataCon.CustomerId) : new ClsCat3().GetAssetSubCategoryChange(DataCon.CustomerId, Convert.ToInt32(minorLookup.EditValue));
                    cat3Lookup.Properties.DisplayMember = "Sub_SubCategory_Name";
                    cat3Lookup.Properties.ValueMember = "Sub_SubCategory_ID";

                    cat3Lookup.EditValue = cat3Value;

                    break;

                case "cat4":
                    object cat4Value = null;
                    if (cat4Lookup.EditValue != null) cat4Value = cat4Lookup.EditValue;
                    // Category4Link at 0 lists all, otherwise filter by the selected cat3 id.
                    cat4Lookup.Properties.DataSource = DataCon.Category4Link == 0 ? new ClsCat4().GetAssetSubCategory(DataCon.CustomerId) : new ClsCat4().GetAssetSubCategoryChange(DataCon.CustomerId, Convert.ToInt32(cat3Lookup.EditValue));
                    cat4Lookup.Properties.DisplayMember = "Sub_SubCategory4_Name";
                    cat4Lookup.Properties.ValueMember = "Sub_SubCategory4_ID";

                    cat4Lookup.EditValue = cat4Value;
                    
                    break;

                case "branch":
                    object branchValue = null;
                    if (branchLookUp.EditValue != null) branchValue = branchLookUp.EditValue;
                    branchLookUp.Properties.DataSource = new ClsBranch().GetBranch(DataCon.CustomerId);
                    branchLookUp.Properties.DisplayMember = "Branch_Name";
                    branchLookUp.Properties.ValueMember = "Branch_Code";

                    branchLookUp.EditValue = branchValue;
                    
                    break;

                case "division":
                    object divisionValue = null;
                    if (divLookUp.EditValue != null) divisionValue = divLookUp.EditValue;
                    divLookUp.Properties.DataSource = new ClsDivision().GetDivision(DataCon.CustomerId);
                    divLookUp.Properties.DisplayMember = "division_name";
                    divLookUp.Properties.ValueMember = "division_id";

                    divLookUp.EditValue = divisionValue;
                    
                    break;

                case "department":
                    object departmentValue = null;
                    if (deptLookUp.EditValue != null) departmentValue = deptLookUp.EditValue;
                    deptLookUp.Properties.DataSource = new ClsDepartment().GetDepartment(DataCon.CustomerId);
                    deptLookUp.Properties.DisplayMember = "department_name";
                    deptLookUp.Properties.ValueMember = "department_id";

                    deptLookUp.EditValue = departmentValue;
                    
                    break;

                case "building":
                    object buildingValue = null;
                    if (buildLookUp.EditValue != null) buildingValue = buildLookUp.EditValue;
                    buildLookUp.Properties.DataSource = new ClsBuilding().GetBuilding(DataCon.CustomerId);
                    buildLookUp.Properties.DisplayMember = "building_name";
                    buildLookUp.Properties.ValueMember = "building_id";

                    buildLookUp.EditValue = buildingValue;
                    
                    break;

                case "room":
                    object roomValue = null;
                    if (roomLookUp.EditValue != null) roomValue = roomLookUp.EditValue;
                    roomLookUp.Properties.DataSource = new ClsRoom().GetRoom(DataCon.CustomerId);
                    roomLookUp.Properties.DisplayMember = "room_name";
                    roomLookUp.Properties.ValueMember = "room_id";
                    roomLookUp.EditValue = roomValue;
                    
                    break;

                case "custodian":
                    object custodianValue = null;
                    if (custLookUp.EditValue != null) custodianValue = custLookUp.EditValue;
                    custLookUp.Properties.DataSource = new ClsCustodian().GetCustodian(DataCon.CustomerId);
                    custLookUp.Properties.DisplayMember = "custodian_name";
                    custLookUp.Properties.ValueMember = "custodian_id";

                    custLookUp.EditValue = custodianValue;
                    
                    break;

                case "vendor":
                    object vendorValue = null;
                    if (venLookUp.EditValue != null) vendorValue = venLookUp.EditValue;
                    venLookUp.Properties.DataSource = new ClsVendor().GetVendor(DataCon.CustomerId);
                    venLookUp.Properties.DisplayMember = "vendor_name";
                    venLookUp.Properties.ValueMember = "vendor_id";

                    venLookUp.EditValue = vendorValue;
                    
                    break;

                case "status":
                    object statusValue = null;
                    if (statusLookup.EditValue != null) statusValue = statusLookup.EditValue;
                    // Status is the only list read through the shared clsasset instance rather
                    // than a new helper object.
                    statusLookup.Properties.DataSource = clsasset.GetAssetStatus(DataCon.CustomerId);
                    statusLookup.Properties.DisplayMember = "Status_name";
                    statusLookup.Properties.ValueMember = "status_id";

                    statusLookup.EditValue = statusValue;
                    
                    break;


                case "parent":
                    // Parent gets no data source here; it is only cleared.
                    mainAssetLookup.EditValue = null;
                    break;

                case "currency":
                    // Currency_Code is both display and value member, so Text and EditValue hold
                    // the same code, which ChangeCurrency relies on when it queries by Text.
                    currencyLookup.Properties.DataSource = new Clsparameter().GetCurrency(DataCon.CustomerId);
                    currencyLookup.Properties.DisplayMember = "Currency_Code";
                    currencyLookup.Properties.ValueMember = "Currency_Code";
                    // Unlike most lists, currency does not keep its previous selection after a
                    // reload.
                    currencyLookup.EditValue = null;

                    break;
                
            }
        }


        /// <summary>
        /// Binds the label formats from report to cmbformat by LabelId. The empty DataTable created
        /// first is replaced at once by the query result.
        /// </summary>
        private void LoadFormats()
        {
            DataTable dt = new DataTable();
            dt = report.GetLabelFormat();
            cmbformat.Properties.DataSource = dt;
            cmbformat.Properties.DisplayMember = "LabelName";
            cmbformat.Properties.ValueMember = "LabelId";
        }
        
        /// <summary>
        /// Builds a code from an optional company part, an optional category part and a zero-padded
        /// sequence one above the highest existing code with that prefix for the customer. Example:
        /// CompanyGenerate 1, prefix "7", ComDigit 3 gives "007"; CategoryGenerate 1, CatAbbr 0,
        /// cat 12, CatDigit 4 gives "0012"; if the highest code is "00700120045" and CatSeqDigit is
        /// 4, digits 7 to 10 give 45, so the result is "00700120046".
        /// </summary>
        public string GetAssetCode(int cat)
        {
            int pre = DataCon.CompanyGenerate;
            int comdigit = DataCon.ComDigit;
            int catabbr = DataCon.CatAbbr;
            int catdigit = DataCon.CatDigit;
            int category = DataCon.CategoryGenerate;
            int sequence = DataCon.CatSeqDigit;

            string autoassetcode = string.Empty;

            if (pre == 1)
            {
                // An empty company prefix falls back to the company id, padded to the same width.
                if (DataCon.CompanyPrefix != "")
                {
                    autoassetcode += DataCon.CompanyPrefix.PadLeft(comdigit, '0');
                }
                else
                {
                    comdigit = DataCon.ComDigit;
                    autoassetcode += DataCon.CompanyId.ToString().PadLeft(comdigit, '0');
                }
            }

            else
                comdigit = 0;

            if (category == 1)
            {
                // In abbreviation mode the category is written as its abbreviation padded with '0'
                // to three characters, and the category width becomes 3 to match.
                if (catabbr == 1)
                {
                    ClsAssetCategory objAssetCat = new ClsAssetCategory();
                    DataTable dtCatAbbr = new DataTable();
                    // Rows[0] needs the category to have a row for this customer; an empty result
                    // raises an exception here.
                    dtCatAbbr = objAssetCat.GetCategoryAbbreviationByCatid(cat, DataCon.CustomerId);
                    string abb = dtCatAbbr.Rows[0]["Abbreviation"].ToString();
                    autoassetcode += abb.PadRight(3, '0');
                    catdigit = 3;
                }
                else if (category == 1)
                {
                    // Otherwise the numeric category id is padded to CatDigit characters.
                    autoassetcode += cat.ToString().PadLeft(catdigit, '0');
                }
            }

            else
                catdigit = 0;
                   
            // Quotes in the prefix and the customer id are doubled so they stay inside the SQL
            // string literals.
            DataTable dt = clsasset.GetMaxassetCode("select MAX(asset_code) from tbl_fa_asset where asset_code like '" + autoassetcode.Replace("'", "''") + "%' and Customer_ID='" + DataCon.CustomerId.Replace("'", "''") + "'");

            // total is where the sequence digits start in an existing code, the combined width of
            // the company and category parts.
            int total = comdigit + catdigit;

            // With no prefix, the LIKE pattern is just '%' and matches every code, so the search
            // is narrowed to codes exactly sequence characters long.
            if (total == 0)
            {
                dt = clsasset.GetMaxassetCode("select MAX(asset_code) from tbl_fa_asset where asset_code like '" + autoassetcode.Replace("'", "''") + "%' and Customer_ID='" + DataCon.CustomerId.Replace("'", "''") + "' and Len(asset_code)=" + sequence);
            }

            // MAX over no rows yields NULL, which reads back as an empty string, so the first code
            // of a prefix gets number 1. MAX compares the codes as strings.
            string autocode = dt.Rows[0][0].ToString();
            // The sequence digits are cut from position total for sequence characters and
            // incremented; a code shorter than total plus sequence makes Substring throw.
            int number = string.Compare(autocode, "", false) == 0 ? 1 : Convert.ToInt32(autocode.Substring(total, sequence)) + 1;
            // PadLeft never truncates, so with sequence 4 a next number of 10000 makes the code
            // one character longer.
            autoassetcode += number.ToString().PadLeft(sequence, '0');
            return autoassetcode;
        }

        /// <summary>
        /// Enables or disables the six insurance editors together to match the checkbox.
        /// </summary>
        private void insuranceCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (insuranceCheck.Checked)
            {
                insuranceLookup.Enabled = true;
                fromDateEdit.Enabled = true;
                toDateEdit.Enabled = true;
                renewalCheck.Enabled = true;
                textInsuredValue.Enabled = true;
                textInsuredAmount.Enabled = true;
            }
            else
            {
                insuranceLookup.Enabled = false;
                fromDateEdit.Enabled = false;
                toDateEdit.Enabled = false;
                renewalCheck.Enabled = false;
                textInsuredValue.Enabled = false;
                textInsuredAmount.Enabled = false;
            }
        }
        
               
        
        /// <summary>
        /// The null check keeps a cleared major value from reloading the minor list.
        /// </summary>
        private void majorLookup_EditValueChanged(object sender, EventArgs e)
        {
            if (majorLookup.EditValue != null)
                LoadMasters("minor");
        }

        /// <summary>
        /// Only a non-null minor value reloads cat3.
        /// </summary>
        private void minorLookup_EditValueChanged(object sender, EventArgs e)
        {
            if (minorLookup.EditValue != null)
                LoadMasters("cat3");
        }

        /// <summary>
        /// Only a non-null cat3 value reloads cat4.
        /// </summary>
        private void cat3Lookup_EditValueChanged(object sender, EventArgs e)
        {
            if (cat3Lookup.EditValue != null)
                LoadMasters("cat4");
        }

        /// <summary>
        /// Creates twelve label and text pairs in groupControl6. Their Names run from 00 to 11
        /// while the fields run from 01 to 12, and LoadUserdefinedFields uses those Names. The text
        /// boxes start hidden.
        /// </summary>
        private void InitUserdefinedFields()
        {
            label01 = new DevExpress.XtraEditors.LabelControl() { Name = "label00" };
            label02 = new DevExpress.XtraEditors.LabelControl() { Name = "label01" };
            label03 = new DevExpress.XtraEditors.LabelControl() { Name = "label02" };
            label04 = new DevExpress.XtraEditors.LabelControl() { Name = "label03" };
            label05 = new DevExpress.XtraEditors.LabelControl() { Name = "label04" };
            label06 = new DevExpress.XtraEditors.LabelControl() { Name = "label05" };
            label07 = new DevExpress.XtraEditors.LabelControl() { Name = "label06" };
            label08 = new DevExpress.XtraEditors.LabelControl() { Name = "label07" };
            label09 = new DevExpress.XtraEditors.LabelControl() { Name = "label08" };
            label10 = new DevExpress.XtraEditors.LabelControl() { Name = "label09" };
            label11 = new DevExpress.XtraEditors.LabelControl() { Name = "label10" };
            label12 = new DevExpress.XtraEditors.LabelControl() { Name = "label11" };

            text01 = new DevExpress.XtraEditors.TextEdit() { Name = "text00", Visible = false };
            text02 = new DevExpress.XtraEditors.TextEdit() { Name = "text01", Visible = false };
            text03 = new DevExpress.XtraEditors.TextEdit() { Name = "text02", Visible = false };
            text04 = new DevExpress.XtraEditors.TextEdit() { Name = "text03", Visible = false };
            text05 = new DevExpress.XtraEditors.TextEdit() { Name = "text04", Visible = false };
            text06 = new DevExpress.XtraEditors.TextEdit() { Name = "text05", Visible = false };
            text07 = new DevExpress.XtraEditors.TextEdit() { Name = "text06", Visible = false };
            text08 = new DevExpress.XtraEditors.TextEdit() { Name = "text07", Visible = false };
            text09 = new DevExpress.XtraEditors.TextEdit() { Name = "text08", Visible = false };
            text10 = new DevExpress.XtraEditors.TextEdit() { Name = "text09", Visible = false };
            text11 = new DevExpress.XtraEditors.TextEdit() { Name = "text10", Visible = false };
            text12 = new DevExpress.XtraEditors.TextEdit() { Name = "text11", Visible = false };

            groupControl6.Controls.Add(this.label01);
            groupControl6.Controls.Add(this.text01);
            // The first six pairs sit in a left column with labels at x 20 and text at x 110. Rows
            // are 35 pixels apart, and each text box is 4 pixels higher than its label so the two
            // line up.
            this.label01.Location = new System.Drawing.Point(20, 20);
            this.text01.Location = new System.Drawing.Point(110, 16);

            groupControl6.Controls.Add(this.label02);
            groupControl6.Controls.Add(this.text02);
            this.label02.Location = new System.Drawing.Point(20, 55);
            this.text02.Location = new System.Drawing.Point(110, 51);

            groupControl6.Controls.Add(this.label03);
            groupControl6.Controls.Add(this.text03);
            this.label03.Location = new System.Drawing.Point(20, 90);
            this.text03.Location = new System.Drawing.Point(110, 86);

            groupControl6.Controls.Add(this.label04);
            groupControl6.Controls.Add(this.text04);
            this.label04.Location = new System.Drawing.Point(20, 125);
            this.text04.Location = new System.Drawing.Point(110, 121);

            groupControl6.Controls.Add(this.label05);
            groupControl6.Controls.Add(this.text05);
            this.label05.Location = new System.Drawing.Point(20, 160);
            this.text05.Location = new System.Drawing.Point(110, 156);

            groupControl6.Controls.Add(this.label06);
            groupControl6.Controls.Add(this.text06);
            this.label06.Location = new System.Drawing.Point(20, 195);
            this.text06.Location = new System.Drawing.Point(110, 191);

            groupControl6.Controls.Add(this.label07);
            groupControl6.Controls.Add(this.text07);
            // The last six pairs form a right column, with labels at x 275 and text at x 350, on
            // the same row heights.
            this.label07.Location = new System.Drawing.Point(275, 20);
            this.text07.Location = new System.Drawing.Point(350, 16);

            groupControl6.Controls.Add(this.label08);
            groupControl6.Controls.Add(this.text08);
            this.label08.Location = new System.Drawing.Point(275, 55);
            this.text08.Location = new System.Drawing.Point(350, 51);

            groupControl6.Controls.Add(this.label09);
            groupControl6.Controls.Add(this.text09);
            this.label09.Location = new System.Drawing.Point(275, 90);
            this.text09.Location = new System.Drawing.Point(350, 86);

            groupControl6.Controls.Add(this.label10);
            groupControl6.Controls.Add(this.text10);
            this.label10.Location = new System.Drawing.Point(275, 125);
            this.text10.Location = new System.Drawing.Point(350, 121);

            groupControl6.Controls.Add(this.label11);
            groupControl6.Controls.Add(this.text11);
            this.label11.Location = new System.Drawing.Point(275, 160);
            this.text11.Location = new System.Drawing.Point(350, 156);

            groupControl6.Controls.Add(this.label12);
            groupControl6.Controls.Add(this.text12);
            this.label12.Location = new System.Drawing.Point(275, 195);
            this.text12.Location = new System.Drawing.Point(350, 191);

        }

        /// <summary>
        /// Turns one created pair into a visible field for each UDF entry, using the key as caption
        /// and the value as mask id. Entry i finds its controls by the zero-padded index, so entry
        /// 0 uses "text00" and "label00". Only names 00 to 11 exist, so at most twelve entries can
        /// be shown.
        /// </summary>
        private void LoadUserdefinedFields()
        {
            for (int i = 0; i < DataCon.UDF.Count; i++)
            {
                String index = i.ToString().PadLeft(2, '0');

                DevExpress.XtraEditors.TextEdit txt = (DevExpress.XtraEditors.TextEdit)groupControl6.Controls["text" + index];
                DevExpress.XtraEditors.LabelControl lbl = (DevExpress.XtraEditors.LabelControl)groupControl6.Controls["label" + index];

                txt.Size = new System.Drawing.Size(150, 20);
                txt.Properties.ReadOnly = false;
                txt.Properties.MaxLength = 30;
                // A mask id of 0 leaves the box as plain text with no mask and no starting value.
                int maskid = Convert.ToInt32(DataCon.UDF[i].Value);

                if (maskid != 0)
                {
                    txt.Properties.Mask.MaskType = Mask(maskid);
                    // The edit mask text is taken from the mask table at the same id, and
                    // UseMaskAsDisplayFormat shows it even when the box is not being edited.
                    txt.Properties.Mask.EditMask = mask[maskid];
                    txt.Properties.Mask.UseMaskAsDisplayFormat = true;
                    txt.Text = GetText(maskid);
                }

                lbl.Text = DataCon.UDF[i].Key;
                lbl.Visible = true;
                txt.Visible = true;
                // Every shown box gets the same text_KeyPress handler.
                txt.KeyPress += new KeyPressEventHandler(text_KeyPress);
            }
        }

        /// <summary>
        /// Maps a mask id to a DevExpress mask type: 1 and 2 are both numeric, 3 is a date, and any
        /// other id gets no mask.
        /// </summary>
        public static MaskType Mask(int i)
        {
            if (i == 1)
                return MaskType.Numeric;
            else if (i == 2)
                return MaskType.Numeric;
            else if (i == 3)
                return MaskType.DateTime;
            else
                return MaskType.None;
        }

        /// <summary>
        /// Gives the starting text for a mask id: "0" for the numeric ids 1 and 2, today's date as
        /// day, short month name and four-digit year for 3, and an empty string for any other id.
        /// </summary>
        public static String GetText(int i)
        {
            if (i == 1 || i == 2)
                return "0";
            else if (i == 3)
                return DateTime.Now.ToString("dd-MMM-yyyy");
            else
                return "";
        }

        /// <summary>
        /// Fills the first purchase value from the second, using the rate and decimal places stored
        /// for the selected currency. Example: 100 at rate 3.75 with 2 decimals gives 375, written
        /// as "375".
        /// </summary>
        public void ChangeCurrency()
        {
            try
            {
                // Nothing is done with no currency selected or when the value is empty or exactly
                // "0"; other zero forms such as "0.00" still pass.
                if (currencyLookup.EditValue == null || string.Compare(textPurchaseVal2.Text, "", false) == 0 || string.Compare(textPurchaseVal2.Text, "0", false) == 0) return;

                double rate = 0;
                double value;
                int decimals = 0;
                // The currency code's quotes are doubled so it stays inside the SQL string
                // literal.
                DataTable dt = clsasset.GetCurrencyDecimal(string.Format("select Currency_Rate,Currency_dec from tbl_Currency where Currency_Code='{0}'", currencyLookup.Text.Replace("'", "''")));

                // If no row is found, rate and decimals stay 0, so any foreign amount comes out as
                // 0.
                if (dt.Rows.Count > 0)
                {
                    rate = Convert.ToDouble(dt.Rows[0]["Currency_Rate"]);
                    decimals = Convert.ToInt32(dt.Rows[0]["Currency_dec"]);
                }

                // When the selected currency matches textCurrency, the value is only rounded, with
                // no rate applied.
                if (string.Compare(currencyLookup.Text, textCurrency.Text, false) == 0)
                {
                    // Math.Round rounds halves to even by default, so 2.5 with 0 decimals becomes
                    // 2.
                    value = Math.Round(Convert.ToDouble(textPurchaseVal2.Text), decimals);
                    textPurchaseVal1.Text = string.Concat(value);
                }
                else
                {
                    value = Math.Round((Convert.ToDouble(textPurchaseVal2.Text) * rate), decimals);
                    textPurchaseVal1.Text = string.Concat(value);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        
        /// <summary>
        /// Recomputes the converted value whenever a new currency is picked.
        /// </summary>
        private void currencyLookup_EditValueChanged(object sender, EventArgs e)
        {
            ChangeCurrency();
        }

        /// <summary>
        /// Recomputes when the second purchase value is validated. The event is never cancelled, so
        /// bad input does not stop focus from leaving the box.
        /// </summary>
        private void textPurchaseVal2_Validating(object sender, CancelEventArgs e)
        {
            ChangeCurrency();
        }

        #endregion
    }
}
