/*
 * Drives the asset screens end to end: each test opens a screen from the main window's menu as a
 * user would, sets its editors, presses toolbar items, then checks database rows, grid contents
 * and the texts of the message boxes the screens showed. The constructor signs in, sets the
 * auto-code and licence settings on DataCon, sends every message box to a responder that records
 * its text and answers it, seeds one division, one department and one stored document, and shows a
 * fresh MainForm; Dispose closes that form and signs in again. The Steps and helper regions hold
 * the sequences the tests share, such as adding assets, saving explorer layouts and exporting a
 * CSV.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static easyTrack.Tests.Db;
using static easyTrack.Tests.Gui;

namespace easyTrack.Tests
{
    /// <summary>
    /// The asset register with its pictures, documents, export and labels, the asset,
    /// transfer and verification explorers with their saved layouts, the label formats screen and
    /// check-in/out, through the program's screens opened from MainForm's menu, behind the
    /// licence check.
    /// </summary>
    [Collection("db")]
    public class AssetTests : IDisposable
    {
        /// <summary>
        /// Id given to the seeded division and department; AddAssets picks it in both lookups, and
        /// the transfer and stock-take rows inserted below use 51 for the same places.
        /// </summary>
        const int Place = 51;
        /// <summary>
        /// Static, so the seeding runs only for the first test in the process, even though xUnit
        /// creates a new instance of the class for every test; docId keeps the stored document's id
        /// for the later tests.
        /// </summary>
        static bool seeded;
        static int docId;
        readonly List<string> messages = new List<string>();
        readonly MainForm main;

        public AssetTests(DbFixture db)
        {
            DbFixture.SignIn("admin", 1);
            Utility.LoadParameters();
            // Auto codes of these tests begin with the company part "I5", apart from codes that
            // other tests give.
            DataCon.CompanyGenerate = 1;
            DataCon.CompanyPrefix = "I5";
            DataCon.ComDigit = 2;
            DataCon.NoOfAssets = 100000;
            // Each message text is kept in messages for the assertions; YesNo questions get Yes,
            // YesNoCancel gets No and every other box gets OK, so no test ever blocks on a modal
            // box.
            XtraMessageBox.Responder = (text, caption, buttons) =>
            {
                messages.Add(text);
                return buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : buttons == MessageBoxButtons.YesNoCancel ? DialogResult.No : DialogResult.OK;
            };
            if (!seeded)
            {
                foreach (string level in new[] { "division", "department" })
                    Sql("insert into tbl_fa_" + level + " (" + level + "_id, Customer_ID, " + level + "_name) values (@p1, '00', @p2)", Place, "I5 " + level);
                string doc = Path.Combine(Path.GetTempPath(), "i5-manual.txt");
                File.WriteAllText(doc, "manual");
                ClsFile file = new ClsFile();
                // The id for the new document is derived from what GetFileId returns, and
                // FileOperations with mode 1 must return an empty string for the seeding to count
                // as done.
                docId = Next(file.GetFileId("00"));
                Assert.Equal("", file.FileOperations(1, docId, "I5 Manual", doc, "admin", DateTime.Now, "00", "D"));
                seeded = true;
            }
            main = new MainForm();
            main.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            main.Close();
            main.Dispose();
            XtraMessageBox.Responder = null;
            DbFixture.SignIn("admin", 1);
            Utility.LoadParameters();
        }

        #region Jobs
        [Fact]
        public void New_asset_with_auto_code_copies_picture_and_document_opens_again()
        {
            string picture = Path.Combine(Path.GetTempPath(), "i5-photo.png");
            // A solid red picture, so after the round trip through the database one sampled pixel
            // proves the stored image is the one that was chosen.
            using (Bitmap b = new Bitmap(40, 30)) { using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Red); b.Save(picture, ImageFormat.Png); }
            DataCon.UDF = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("Colour", "0"), new KeyValuePair<string, string>("Wood", "0") };
            frmAssetMaster f = Open<frmAssetMaster>("Masters", "Asset Master");
            string[] codes = AddAssets(f, "I5 Laptop", 2, () =>
            {
                // The handler given to Answer types the picture path into the file dialog's
                // editable combo box and presses Open.
                Answer(d => d.GetType().Name == "DialogForm", d =>
                {
                    Descendants(d).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = picture;
                    Descendants(d).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                });
                Find<DevExpress.XtraTab.XtraTabControl>(f, "xtraTabControl1").SelectedTabPageIndex = 4;
                Click(f, "simpleButton1");
                // Ticks the seeded document's row in the document browser and confirms it, so both
                // new copies should be linked to docId.
                Dialog(() => Click(f, "simpleButton2"), (DocumentBrowserDialog d) => { Tick(d, "Doc_Id", docId.ToString()); Click(d, "simpleButton1"); });
            });

            Assert.Equal(2, codes.Length);
            Assert.Matches("^I5[0-9]{6}$", codes[0]);
            // The two copies take consecutive running numbers: for I5000041 the next copy must be
            // I5000042.
            Assert.Equal(int.Parse(codes[0].Substring(2)) + 1, int.Parse(codes[1].Substring(2)));
            Assert.Contains("New Asset :" + codes[1] + " created", Log());
            foreach (string code in codes)
            {
                Assert.Equal(docId, Field("select Doc_Id from tbl_fa_asset_doc where asset_code=@p1", code));
                Assert.NotEqual(DBNull.Value, Field("select ImageId from tbl_fa_asset where asset_code=@p1", code));
            }

            // Opening the second copy checks that the document link was stored for every copy, not
            // only the first.
            Focus(f, codes[1]);
            main.iOpen.PerformClick();
            Assert.Equal("I5 Laptop", Find<TextEdit>(f, "textName").Text);
            CheckedListBoxControl docs = Find<CheckedListBoxControl>(f, "checkedListBoxControl1");
            Assert.Equal("I5 Manual", docs.Items[0].Description);
            Focus(f, codes[0]);
            main.iOpen.PerformClick();
            Assert.Equal(1, docs.Items.Count);
            Image shown = null;
            Dialog(() => ((ToolStripMenuItem)Find<PictureEdit>(f, "pictureEdit1").Properties.ContextMenuStrip.Items[0]).PerformClick(), (ImagePreviewDialog d) => shown = Find<PictureEdit>(d, "pictureEdit1").Image);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)shown).GetPixel(5, 5).ToArgb());

            // The stool has no picture, and it is opened straight after the laptop that has one.
            string plain = AddAssets(f, "I5 Stool", 1, () => Find<TextEdit>(f, "text01").Text = "Oak").Single();
            foreach (string code in new[] { codes[0], plain })
            {
                Focus(f, code);
                main.iOpen.PerformClick();
            }
            // Saving the stool after it was opened over the laptop must leave its ImageId null, so
            // the laptop's picture is not carried over into the next opened asset.
            Assert.Equal("Oak", Find<TextEdit>(f, "text01").Text);
            main.iEdit.PerformClick();
            main.iSave.PerformClick();
            Assert.Equal(DBNull.Value, Field("select ImageId from tbl_fa_asset where asset_code=@p1", plain));
        }

        [Fact]
        public void Opened_asset_is_edited_and_cloned()
        {
            frmAssetMaster f = Open<frmAssetMaster>("Masters", "Asset Master");
            string code = AddAssets(f, "I5 Printer", 1, null).Single();
            Focus(f, code);
            // With UDF cleared, opening the asset must show no message box, which the unchanged
            // count of recorded messages proves.
            int shown = messages.Count;
            DataCon.UDF = null;
            main.iOpen.PerformClick();
            Assert.Equal(shown, messages.Count);
            main.iEdit.PerformClick();
            // The code cannot be changed once an asset is saved and opened for editing.
            Assert.False(Find<TextEdit>(f, "textCode").Enabled);
            Find<TextEdit>(f, "textName").Text = "I5 Colour Printer";
            Find<TextEdit>(f, "textModel").Text = "CP-2";
            Find<CheckEdit>(f, "insuranceCheck").Checked = true;
            Find<LookUpEdit>(f, "insuranceLookup").EditValue = 1;
            Find<DateEdit>(f, "toDateEdit").DateTime = DateTime.Today.AddYears(1);
            Find<TextEdit>(f, "textInsuredValue").Text = "900";
            main.iSave.PerformClick();
            Assert.Contains("Asset :" + code + " Updated Successfully", Log());
            Assert.Equal("CP-2", Field("select model from tbl_fa_asset where asset_code=@p1 and asset_name='I5 Colour Printer'", code));
            Assert.Equal(900.0, Convert.ToDouble(Field("select Insured_Value from tbl_fa_insurance where asset_code=@p1", code)));

            // Clone followed by Save writes a new asset with the same name and model under a fresh
            // code, and the form then shows that new code.
            main.iClone.PerformClick();
            main.iSave.PerformClick();
            DataRow copy = Row("select asset_code, model from tbl_fa_asset where asset_name='I5 Colour Printer' and asset_code<>@p1", code);
            Assert.Equal("CP-2", copy["model"]);
            Assert.Equal(copy["asset_code"], Find<TextEdit>(f, "textCode").Text);
        }

        [Fact]
        public void Delete_is_refused_while_the_asset_is_in_use()
        {
            frmAssetMaster f = Open<frmAssetMaster>("Masters", "Asset Master");
            string[] codes = AddAssets(f, "I5 Chair", 2, null);
            // A pending transfer row (Approval_Status 0) puts the first chair in use, so only the
            // second chair can be deleted.
            Sql("insert into tbl_fa_asset_trnsfr (ID, txn_ref, asset_code, txn_date, Approval_Status, Customer_ID, Company_ID) values (5001, 'TRI5', @p1, @p2, 0, '00', 1)", codes[0], DateTime.Today);
            foreach (string code in codes)
            {
                Focus(f, code);
                main.iOpen.PerformClick();
                main.iDelete.PerformClick();
            }
            Assert.Contains("Active asset can't be deleted", messages);
            // Deleting only sets the Deleted flag: the refused asset keeps 0, the other gets 1 and
            // drops out of the register grid.
            Assert.Equal(0, Convert.ToInt32(Field("select Deleted from tbl_fa_asset where asset_code=@p1", codes[0])));
            Assert.Equal(1, Convert.ToInt32(Field("select Deleted from tbl_fa_asset where asset_code=@p1", codes[1])));
            Assert.DoesNotContain(codes[1], Codes(f));
        }

        [Fact]
        public void Register_exports_its_rows_to_a_file()
        {
            frmAssetMaster f = Open<frmAssetMaster>("Masters", "Asset Master");
            string code = AddAssets(f, "I5 Projector", 1, null).Single();
            string file = Export(main.iExport);
            Assert.Contains(File.ReadAllLines(file), l => l.StartsWith(code + ",I5 Projector,"));
        }

        [Fact]
        public void Saved_assets_get_one_barcode_label_each_on_the_printer()
        {
            // Label output is looked for as PDF files under the PDF folder of HOME (or /root when
            // HOME is unset); the files already there are listed first so only a new one counts.
            string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];
            frmAssetMaster f = Open<frmAssetMaster>("Masters", "Asset Master");
            string[] codes = AddAssets(f, "I5 Scanner", 2, () =>
            {
                Find<CheckEdit>(f, "barcodePrintCheck").Checked = true;
                // Chooses label format 101 in the register's format list before saving.
                Find<LookUpEdit>(f, "cmbformat").EditValue = 101;
            });
            Assert.DoesNotContain(messages, m => m.StartsWith("Label printing failed"));

            string pdf = null;
            // Polls every 100 ms for up to 30 seconds for a new, non-empty PDF, since the labels
            // are written outside this call.
            for (int n = 0; n < 300 && pdf == null; n++, Thread.Sleep(100))
                pdf = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Except(before).FirstOrDefault(p => new FileInfo(p).Length > 0) : null;
            Assert.True(pdf != null, "no PDF in " + folder);
            // Waits a further half second before reading, because a non-empty size only shows that
            // writing has begun.
            Thread.Sleep(500);
            Assert.Matches(@"Pages:\s+2\s", Run("pdfinfo", pdf));
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(Run("pdftotext", pdf + " -"), "I5 Scanner").Count);
            string png = Path.Combine(Path.GetTempPath(), "i5-label");
            for (int n = 1; n <= 2; n++)
            {
                // Renders page n alone at 200 dpi; with -singlefile, pdftoppm writes the image to
                // png + ".png", which is the file opened next.
                Run("pdftoppm", string.Format("-r 200 -png -f {0} -l {0} -singlefile {1} {2}", n, pdf, png));
                using (Bitmap page = new Bitmap(png + ".png"))
                    Assert.Equal(codes[n - 1], new ZXing.BarcodeReader { Options = { TryHarder = true } }.Decode(page)?.Text);
            }
        }

        [Fact]
        public void Asset_explorer_shows_the_asset_and_its_saved_layout_opens_from_the_menu()
        {
            frmAssetMaster f = Open<frmAssetMaster>("Masters", "Asset Master");
            string code = AddAssets(f, "I5 Desk", 1, null).Single();
            f.Close();

            frmAsetsExplorer explorer = Open<frmAsetsExplorer>("Explorer", "Asset Explorer");
            Assert.Contains(code, Codes(explorer));
            // A random four-character suffix keeps the layout name apart from names saved in
            // earlier runs against the same database.
            string layout = "I5 Assets " + Guid.NewGuid().ToString("N").Substring(0, 4);
            SaveLayout(explorer, layout, "vendor_name");
            // Making vendor_name visible again before the second save gives the two layouts
            // opposite states: the first hides vendor_name, the second shows it and hides model.
            View(explorer).Columns["vendor_name"].Visible = true;
            SaveLayout(explorer, layout + " B", "model");
            explorer.Close();

            // A saved layout turns into its own entry in the Explorer menu, opened as a custom
            // form titled with the layout name.
            frmAssetscustom custom = Open<frmAssetscustom>("Explorer", layout);
            Assert.Equal(layout, custom.Text);
            Assert.False(View(custom).Columns["vendor_name"].Visible);
            Assert.True(View(custom).Columns["asset_name"].Visible);
            Assert.Contains(code, Codes(custom));
            Assert.Contains(File.ReadAllLines(Export(main.iExport)), l => l.StartsWith(code + ","));

            custom = Open<frmAssetscustom>("Explorer", layout + " B");
            Assert.Equal(layout + " B", custom.Text);
            Assert.True(View(custom).Columns["vendor_name"].Visible);
            Assert.False(View(custom).Columns["model"].Visible);
        }

        [Fact]
        public void Transfer_and_verification_explorers_save_layouts_that_open_from_the_menu()
        {
            frmAssetMaster f = Open<frmAssetMaster>("Masters", "Asset Master");
            string code = AddAssets(f, "I5 Cabinet", 1, null).Single();
            f.Close();
            // An approved transfer (Approval_Status 2) and a stock-take scan for the new cabinet,
            // on the seeded places, so both explorers have a row for it.
            Sql("insert into tbl_fa_asset_trnsfr (ID, txn_ref, asset_code, txn_date, branch_fr, branch_to, division_id_fr, division_id_to, dept_id_fr, dept_id_to, building_id_fr, building_id_to, room_id_fr, room_id_to, custodian_fr, custodian_to, Approval_Status, Customer_ID, Company_ID) " +
                "values (5002, 'TRI5B', @p1, @p2, 1, 1, 51, 51, 51, 51, 1, 1, 1, 1, 1, 1, 2, '00', 1)", code, DateTime.Today);
            Sql("insert into tbl_fa_stock_take (stockbarcode, Customer_ID, Company_ID, Status, branch, DIV, DEPT, BLDG, ROOM, CUSTODIAN, scan_user, scan_date) values (@p1, '00', 1, 1, 1, 51, 51, 1, 1, 1, 'pda5', @p2)", code, DateTime.Today);

            frmTransferExplorer transfers = Open<frmTransferExplorer>("Explorer", "Transfer Explorer");
            // Hides the first visible column other than asset_code, because Codes reads asset_code
            // from the report grid afterwards.
            string field = View(transfers).Columns.First(c => c.Visible && c.FieldName != "asset_code").FieldName;
            SaveLayout(transfers, "I5 Transfers", field);
            OpenAndSaveUnpicked(transfers, "I5 Transfers B");
            transfers.Close();
            frmTransfercustom transferReport = Open<frmTransfercustom>("Explorer", "I5 Transfers");
            Assert.False(View(transferReport).Columns[field].Visible);
            Assert.Contains(code, Codes(transferReport));

            frmVerificationExplorer verification = Open<frmVerificationExplorer>("Explorer", "Verification Explorer");
            SaveLayout(verification, "I5 Verified", "scan_user");
            OpenAndSaveUnpicked(verification, "I5 Verified B");
            verification.Close();
            frmVerificationcustom verificationReport = Open<frmVerificationcustom>("Explorer", "I5 Verified");
            Assert.False(View(verificationReport).Columns["scan_user"].Visible);
            // The verification grid names its code column ASSET_CODE, so Codes cannot be used
            // here.
            Assert.Contains(code, Column(verificationReport, "ASSET_CODE"));
        }

        [Fact]
        public void A_label_format_added_in_its_screen_is_offered_by_the_register()
        {
            frmBarcodelbl formats = Open<frmBarcodelbl>("Config", "Barcode Label Settings");
            main.iNew.PerformClick();
            Find<TextEdit>(formats, "txtLblName").Text = "I5 Small";
            main.iSave.PerformClick();
            object id = Field("select LabelId from dev_tbl_Label where LabelName='I5 Small'");
            // A new label format is assigned the file name LabelFormat followed by its LabelId and
            // ".tx".
            Assert.Equal("LabelFormat" + id + ".tx", Find<TextEdit>(formats, "textRem").Text);
            formats.Close();

            frmAssetMaster f = Open<frmAssetMaster>("Masters", "Asset Master");
            DataTable offered = (DataTable)Find<LookUpEdit>(f, "cmbformat").Properties.DataSource;
            Assert.Contains(offered.Rows.Cast<DataRow>(), r => r["LabelName"].Equals("I5 Small") && r["LabelId"].Equals(id));
        }

        [Fact]
        public void Asset_is_checked_out_and_in_and_the_history_shows_both()
        {
            frmAssetMaster f = Open<frmAssetMaster>("Masters", "Asset Master");
            string code = AddAssets(f, "I5 Camera", 1, null).Single();
            f.Close();

            // BuildGrid must return a grid for a template made from just these two field names.
            Assert.NotNull(ClsGrid.BuildGrid(ClsGrid.GenerateTemplate(new List<string> { "asset_code", "remarks" }), true, true));
            frmAsetsChkInOut movement = Open<frmAsetsChkInOut>("Transactions", "Check In / Check Out");
            RadioGroup kind = Find<RadioGroup>(movement, "radioCheckInOut");
            // State 0 is check-out and 1 is check-in; after each save the asset leaves the list
            // shown for that state.
            foreach (int state in new[] { 0, 1 })
            {
                kind.EditValue = state;
                Tick(movement, "asset_code", code);
                Find<TextEdit>(movement, "textRemarks").Text = state == 0 ? "to site" : "back";
                Click(movement, "btn_save");
                Assert.Equal("Check Out/In Processed", messages.Last());
                Assert.DoesNotContain(code, Column(movement, "asset_code"));
            }
            // Back on check-out the asset is offered again, because it was checked in.
            kind.EditValue = 0;
            Assert.Contains(code, Column(movement, "asset_code"));
            movement.Close();

            frmCheckInOutcustom history = Open<frmCheckInOutcustom>("Transactions", "Check In / Check Out History");
            // Loading a second history form with the same Tag must leave the open one as the
            // active form, which shows that the screen already open is reused.
            new frmCheckInOutcustom(history.Tag.ToString()).LoadForm();
            Assert.Same(history, DataCon.ActiveForm);
            // Sorting by Txn_Id puts the two movements in the order they were saved.
            DataRow[] rows = ((DataTable)Grid(history).DataSource).Select("Asset_Code = '" + code + "'", "Txn_Id");
            Assert.Equal(new[] { "Check Out", "Check In" }, rows.Select(r => r["CheckStatus"].ToString()));
            Assert.Equal(new[] { "to site", "back" }, rows.Select(r => r["Remark"].ToString()));
        }
        #endregion

        #region Rules
        [Fact]
        public void Auto_code_is_company_part_category_part_and_running_number()
        {
            // Created without being shown, since only GetAssetCode is called and it reads the
            // DataCon settings set here.
            frmAssetMaster f = new frmAssetMaster();
            DataCon.CompanyGenerate = 1; DataCon.CompanyPrefix = ""; DataCon.ComDigit = 3;
            DataCon.CategoryGenerate = 1; DataCon.CatAbbr = 0; DataCon.CatDigit = 2; DataCon.CatSeqDigit = 4;
            Assert.Equal("001010001", f.GetAssetCode(1));
            Sql("insert into tbl_fa_asset (asset_code, asset_name, Customer_ID, Company_ID, Deleted) values ('001010041', 'I5 coded', '00', 1, 0)");
            // The running number continues from the highest existing code with the same company
            // and category parts: 001010041 makes the next one 001010042.
            Assert.Equal("001010042", f.GetAssetCode(1));

            DataCon.CompanyPrefix = "K"; DataCon.CatAbbr = 1;
            Assert.Equal("00KGEN0001", f.GetAssetCode(1));

            // Without company and category parts the running number is all the code, counted
            // over the customer's codes of that length.
            DataCon.CompanyGenerate = 0; DataCon.CategoryGenerate = 0; DataCon.CatSeqDigit = 9;
            // Switching to customer 05 keeps codes saved under customer 00 out of the count.
            DataCon.CustomerId = "05";
            Assert.Equal("000000001", f.GetAssetCode(1));
            Sql("insert into tbl_fa_asset (asset_code, asset_name, Customer_ID, Company_ID, Deleted) values ('900000007', 'I5 coded', '05', 1, 0)");
            Assert.Equal("900000008", f.GetAssetCode(1));
        }

        [Fact]
        public void Typed_code_is_kept_and_a_duplicate_is_refused()
        {
            DataCon.AutoGenerate = 0;
            frmAssetMaster f = Open<frmAssetMaster>("Masters", "Asset Master");
            // A fresh suffix makes the typed code unused at first, so the first save goes through
            // and only the second one meets the duplicate check.
            string code = "I5-M-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            foreach (string name in new[] { "I5 Manual One", "I5 Manual Two" })
                AddAssets(f, name, 1, () => { Assert.True(Find<TextEdit>(f, "textCode").Enabled); Find<TextEdit>(f, "textCode").Text = code; });
            Assert.Contains(messages, m => m.StartsWith("Asset code already exists"));
            // The stored row still carries the first name, so the refused save did not overwrite
            // it.
            Assert.Equal("I5 Manual One", Field("select asset_name from tbl_fa_asset where asset_code=@p1", code));
        }

        [Fact]
        public void Licence_asset_limit_stops_the_copies_beyond_it()
        {
            // The limit is set to the current number of assets plus one, so exactly one more asset
            // fits and a request for three copies saves only one.
            DataCon.NoOfAssets = (int)new DataCon().RunScalar("select count(*) from tbl_fa_asset where Customer_ID='00' and Company_ID=1") + 1;
            frmAssetMaster f = Open<frmAssetMaster>("Masters", "Asset Master");
            string[] codes = AddAssets(f, "I5 Limited", 3, null);
            Assert.Single(codes);
            Assert.Contains("Number of assets exceeded as per the license!", messages);
        }

        [Fact]
        public void Local_value_install_date_and_lists_follow_the_fields_they_hang_on()
        {
            Sql("insert into tbl_Currency (Currency_Code, Customer_ID, Currency_Name, Currency_dec, Currency_Rate) values ('I5D', '00', 'I5 Dollar', 2, 3.75)");
            // Main assets for the own customer and company, for another customer and for another
            // company; only the first may be offered in the main asset lookup.
            foreach (var owner in new[] { Tuple.Create("I5-MAIN-OWN", "00", 1), Tuple.Create("I5-MAIN-CUST", "07", 1), Tuple.Create("I5-MAIN-COMP", "00", 2) })
                Sql("insert into tbl_fa_asset (asset_code, asset_name, sub_asset, Customer_ID, Company_ID, Deleted) values (@p1, 'I5 main', 'N', @p2, @p3, 0)", owner.Item1, owner.Item2, owner.Item3);
            frmAssetMaster f = Open<frmAssetMaster>("Masters", "Asset Master");
            string[] mains = ((DataTable)Find<GridLookUpEdit>(f, "mainAssetLookup").Properties.DataSource).Rows.Cast<DataRow>().Select(r => r["asset_code"].ToString()).ToArray();
            Assert.Contains("I5-MAIN-OWN", mains);
            Assert.DoesNotContain("I5-MAIN-CUST", mains);
            Assert.DoesNotContain("I5-MAIN-COMP", mains);
            main.iNew.PerformClick();
            Find<LookUpEdit>(f, "currencyLookup").EditValue = "I5D";
            Find<TextEdit>(f, "textPurchaseVal2").Text = "100";
            // The local value is the foreign value times the currency rate: 100 × 3.75 = 375.
            Assert.Equal(375.0, double.Parse(Find<TextEdit>(f, "textPurchaseVal1").Text));

            Find<DateEdit>(f, "purchaseDateEdit").DateTime = DateTime.Today.AddDays(10);
            // The install date follows a change of the purchase date.
            Assert.Equal(DateTime.Today.AddDays(10), Find<DateEdit>(f, "installDateEdit").DateTime.Date);

            Sql("insert into tbl_fa_vendor (vendor_id, Customer_ID, vendor_name) values (55, '00', 'I5 Vendor')");
            Control refresh = Descendants(f).OfType<PictureEdit>().Single(c => "vendor".Equals(c.Tag));
            // OnClick is protected, so it is called through reflection to act like a click on the
            // vendor refresh picture, which must reload the vendor list with the row just
            // inserted.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(refresh, new object[] { EventArgs.Empty });
            Assert.Contains(((DataTable)Find<LookUpEdit>(f, "venLookUp").Properties.DataSource).Rows.Cast<DataRow>(), r => r["vendor_name"].Equals("I5 Vendor"));

            // A customer with a single branch gets that branch picked.
            DataCon.CustomerId = "07";
            Sql("insert into tbl_fa_asset_grid (Customer_Id) values ('07')");
            Sql("insert into tbl_fa_Branch (Branch_Code, Customer_ID, Branch_Name) values (57, '07', 'I5 Only Branch')");
            main.iNew.PerformClick();
            // Branch 57 is the only branch of customer 07, so New picks it.
            Assert.Equal(57, Convert.ToInt32(Find<LookUpEdit>(f, "branchLookUp").EditValue));
        }

        [Fact]
        public void Layout_update_keeps_its_menu_entry_and_reloads_changed()
        {
            frmAsetsExplorer explorer = Open<frmAsetsExplorer>("Explorer", "Asset Explorer");
            SaveLayout(explorer, "I5 Before", "make");
            object id = Field("select Menu_ID from tbl_fa_grid_layout where Layout_Name='I5 Before'");
            // Opening a saved layout is done by choosing its Menu_ID in lookupFormat, which loads
            // the layout's name and its hidden columns.
            Click(explorer, "btn_open");
            Find<LookUpEdit>(explorer, "lookupFormat").EditValue = id;
            Assert.Equal("I5 Before", Find<TextEdit>(explorer, "textLayoutName").Text);
            Assert.False(View(explorer).Columns["make"].Visible);
            SaveLayout(explorer, "I5 After", "model");
            // Saving while a layout is open updates that layout rather than adding a new one.
            Assert.Contains("Custom Layout Updated", messages);
            explorer.Close();

            // The update keeps the Menu_ID and renames the menu entry, and the reopened report
            // carries that id as its Tag.
            Assert.Equal(id, Field("select Menu_ID from tbl_fa_grid_layout where Layout_Name='I5 After'"));
            Assert.Equal("I5 After", Field("select DESCRIPTION from dev_tbl_fa_menu where MENUID=@p1", id));
            frmAssetscustom custom = Open<frmAssetscustom>("Explorer", "I5 After");
            Assert.Equal(id.ToString(), custom.Tag);
            Assert.False(View(custom).Columns["make"].Visible);
            // Both make, hidden before the update, and model, hidden by it, stay hidden.
            Assert.False(View(custom).Columns["model"].Visible);
        }
        #endregion

        #region Steps
        /// <summary>New on the register with quantity copies on the test places, then Save; the codes saved.</summary>
        string[] AddAssets(frmAssetMaster f, string name, int quantity, Action fill)
        {
            // Every lookup is set to id 1 apart from division and department, which take the
            // seeded Place.
            main.iNew.PerformClick();
            Find<TextEdit>(f, "textName").Text = name;
            Find<TextEdit>(f, "textQty").Text = quantity.ToString();
            foreach (var pick in new[] { Tuple.Create("majorLookup", 1), Tuple.Create("minorLookup", 1), Tuple.Create("branchLookUp", 1), Tuple.Create("divLookUp", Place),
                Tuple.Create("deptLookUp", Place), Tuple.Create("buildLookUp", 1), Tuple.Create("roomLookUp", 1), Tuple.Create("custLookUp", 1), Tuple.Create("venLookUp", 1) })
                Find<LookUpEdit>(f, pick.Item1).EditValue = pick.Item2;
            Find<TextEdit>(f, "textPurchaseVal2").Text = "1200";
            // Runs after the common fields and before Save, so a test can override any of them or
            // add its own steps.
            fill?.Invoke();
            main.iSave.PerformClick();
            Application.DoEvents();
            // Returns every asset in the table with this name, in code order, not only the ones
            // saved by this call, so each test uses its own asset name.
            return new DataCon().RunQuery("select asset_code from tbl_fa_asset where asset_name=@p1 order by asset_code", new[] { "@p1" }, name).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        /// <summary>Hides the column and saves the explorer's layout under the name.</summary>
        void SaveLayout(Form explorer, string name, string hide)
        {
            View(explorer).Columns[hide].Visible = false;
            Find<TextEdit>(explorer, "textLayoutName").Text = name;
            Click(explorer, "btn_save");
        }

        /// <summary>Open, then Save under a new name with no layout picked: it is stored as new.</summary>
        void OpenAndSaveUnpicked(Form explorer, string name)
        {
            Click(explorer, "btn_open");
            Find<TextEdit>(explorer, "textLayoutName").Text = name;
            Click(explorer, "btn_save");
            // The new name must be stored exactly once, as a new layout and not as an update of
            // the one that was open.
            Assert.Equal(1, Field("select count(*) from tbl_fa_grid_layout where Layout_Name=@p1", name));
        }

        /// <summary>Export on the toolbar as CSV; the file written.</summary>
        string Export(ToolStripButton button)
        {
            // A fresh file name for every export, so an old file can never pass the check.
            string file = Path.Combine(Path.GetTempPath(), "i5-export-" + Guid.NewGuid().ToString("N") + ".csv");
            Dialog(() => button.PerformClick(), (ExportDialog d) =>
            {
                // Entry 2 of the format list is the CSV format this helper expects.
                Find<ComboBoxEdit>(d, "cmbFormat").SelectedIndex = 2;
                Find<TextEdit>(d, "textPath").Text = file;
                Click(d, "btnOK");
            });
            Assert.Contains("Exported successfully", messages);
            return file;
        }

        string[] Log()
        {
            return new DataCon().RunQuery("select Log_Action from tbl_fa_log").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        /// <summary>Clicks the item of the top menu as a user does, after opening the menu.</summary>
        T Open<T>(string top, string item) where T : Form
        {
            // Opens the drop-down before clicking, as a user would, and expects exactly one
            // matching menu and item; afterwards exactly one open MDI child of type T must exist,
            // or Single throws.
            ToolStripMenuItem menu = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == top);
            menu.ShowDropDown();
            menu.DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text == item).PerformClick();
            menu.HideDropDown();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Single();
        }
        #endregion

        #region Screen helpers
        static GridView View(Control form)
        {
            return (GridView)Grid(form).MainView;
        }

        static string[] Column(Control form, string field)
        {
            GridView view = View(form);
            // Reads the field from each grid row by its index in the view, so the result follows
            // the view's row order.
            return Enumerable.Range(0, view.RowCount).Select(i => ((DataRowView)view.GetRow(i))[field].ToString()).ToArray();
        }

        static string[] Codes(Control form)
        {
            return Column(form, "asset_code");
        }
        #endregion

        #region Data helpers
        static string Run(string program, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                // Reads all output before WaitForExit, so a child process that fills the output
                // pipe cannot block waiting for it to be read.
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
        #endregion
    }
}
