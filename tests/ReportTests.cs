/*
 * Runs the program's reports, depreciation methods, backup, contact mail, Excel import, theme
 * choice and log writing against the shared test database, through its own classes and screens.
 * Each test seeds its own rows with the helpers at the bottom, which call the program's insert
 * methods and assert an empty string back as success. Screens are driven by finding private
 * controls and reading private fields by reflection. The constructor signs in, lifts the licence
 * limit and captures message boxes before every test. Tests that change shared settings (auto
 * codes, skin, main form) put them back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using static easyTrack.Tests.Db;
using static easyTrack.Tests.Gui;

namespace easyTrack.Tests
{
    /// <summary>
    /// Reports, depreciation, backup, mail, Excel import, themes and logs, through the program's
    /// own classes and screens, behind the licence check.
    /// </summary>
    [Collection("db")]
    public class ReportTests
    {
        /// <summary>
        /// Bounds of the financial year that purchase dates, transactions and depreciation runs are
        /// placed in; later years are reached with AddYears(1).
        /// </summary>
        static readonly DateTime YearStart = new DateTime(2024, 4, 1), YearEnd = new DateTime(2025, 3, 31);
        /// <summary>
        /// Texts of every message box shown during one test, filled by the responder set in the
        /// constructor; xUnit builds a new instance per test, so the list starts empty each time.
        /// </summary>
        readonly List<string> messages = new List<string>();

        /// <summary>
        /// Signs in as admin for company 1 and sets the licensed asset count far above what the
        /// tests add, so the licence check passes unless a test lowers it. The responder records
        /// each message and answers Yes to Yes/No questions and OK to the rest, so no dialog blocks
        /// the run.
        /// </summary>
        public ReportTests(DbFixture db)
        {
            DbFixture.SignIn("admin", 1);
            DataCon.NoOfAssets = 100000;
            XtraMessageBox.Responder = (text, caption, buttons) => { messages.Add(text); return buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK; };
        }

        #region Jobs
        [Fact]
        public void Reports_return_the_rows_of_the_data_given()
        {
            // I7R1 gets one of each kind of record the reports read: an add-on, a sale, a
            // disposal, an unapproved sale, a maintenance entry, an insurance policy and a
            // stock-take scan.
            AddAsset("I7R1", 1, YearStart, 1000);
            ClsAssetaddon addon = new ClsAssetaddon();
            Assert.Equal("", addon.InsertTxn("I7R1", 701, "A", YearStart, 250, "addon", "admin", DateTime.Now, "00", "admin", 0, Next(addon.GetTxnId("00")), "admin", 1, 1));
            Assert.Equal("", addon.InsertTxn("I7R1", 702, "S", YearEnd, 900, "sold", "admin", DateTime.Now, "00", "admin", 1, Next(addon.GetTxnId("00")), "admin", 1, 2));
            Assert.Equal("", addon.InsertTxn("I7R1", 703, "D", YearEnd, 0, "scrap", "admin", DateTime.Now, "00", "admin", 1, Next(addon.GetTxnId("00")), "admin", 1, 2));
            // The same sale type as the row above but with 0 instead of 1 in the eleventh argument
            // and 0 as the last; this is the row the pending report lists as a draft sale.
            Assert.Equal("", addon.InsertTxn("I7R1", 704, "S", YearEnd, 800, "offer", "admin", DateTime.Now, "00", "admin", 0, Next(addon.GetTxnId("00")), "admin", 1, 0));
            Assert.Equal("", new ClsMaintenance().InsertMaintenance("I7R1", YearEnd, "admin", 1, "Ravi", "123", "", "yearly", "admin", DateTime.Now, "00", "Service"));
            Assert.Equal("", new ClsAsset().InsertInsurance("00", "I7R1", 1, YearStart, YearEnd, 50, 1000, 1));
            // Written with plain SQL so that I7R1 counts as scanned by the handheld user 'pda';
            // the verification report reads it and the missing report leaves I7R1 out.
            new DataCon().RunCommand("insert into tbl_fa_stock_take (stockbarcode, Customer_ID, Company_ID, Status, branch, DIV, DEPT, BLDG, ROOM, CUSTODIAN, scan_user, scan_date) values (@p1, '00', 1, 1, 1, 0, 0, 1, 1, 1, 'pda', @p2)",
                new[] { "@p1", "@p2" }, new object[] { "I7R1", YearEnd });
            // I7R2 is never scanned, so it is the asset the missing report must list.
            AddAsset("I7R2", 1, YearStart, 500);

            ClsReport report = new ClsReport();
            Assert.Equal(250.0, Convert.ToDouble(Row(report.GetAddondata("00", 1), "I7R1")["txn_amount"]));
            Assert.Equal(900.0, Convert.ToDouble(Row(report.GetSaledata("00", 1), "I7R1")["txn_amount"]));
            Assert.Equal("scrap", Row(report.GetDisposaldata("00", 1), "I7R1")["remarks"]);
            Assert.Equal("Service", Row(report.GetMaintenanceForReport("00", 1), "I7R1")["Service_Type"]);
            Assert.Equal(YearEnd, Convert.ToDateTime(Row(report.GetInsuranceExpiry("00", 1), "I7R1")["Valid_To"]));
            DataRow verified = Row(report.GetVerificationReport("00", 1), "I7R1", "ASSET_CODE");
            Assert.Equal("General", verified["TO_ROOM"]);
            Assert.Equal("pda", verified["scan_user"]);
            // Single asserts that of all I7R1 transactions only the unapproved one is pending.
            DataRow pending = report.GetTransPendingReport("00").Select("asset_code = 'I7R1'").Single();
            Assert.Equal(new object[] { " (Draft) ", "Sale" }, new[] { pending["Approval_Status"], pending["txn_type"] });
            Assert.Contains(report.GetCategoryForReport("00").Rows.Cast<DataRow>(), r => r["category_name"].Equals("General"));

            // Missing means not found in tbl_fa_stock_take: I7R2 appears, while I7R1, scanned
            // above, gives no row.
            DataTable missing = new ClsAsset().GetMissingReport("00", 1);
            Assert.NotNull(Row(missing, "I7R2"));
            Assert.Empty(missing.Select("asset_code = 'I7R1'"));
            DsMissing typed = new DsMissing();
            // Renamed to the typed dataset's table name so Merge fills that table rather than
            // adding a new one; Rows.Find then needs the typed table's key, code with customer
            // "00".
            missing.TableName = "dev_VWMISSING";
            typed.Merge(missing);
            Assert.Equal("I7R2 asset", typed.Tables["dev_VWMISSING"].Rows.Find(new object[] { "I7R2", "00" })["asset_name"]);
        }

        [Fact]
        public void Depreciation_run_changes_book_values_as_computed_by_hand()
        {
            // A 10% category; AddCategory reuses it if an earlier run already made it.
            int category = AddCategory("I7 Plant", 10);
            AddAsset("I7D1", category, YearStart, 100000);
            // Bought at the start of the second half of the year, so only part of the year is
            // charged.
            AddAsset("I7D2", category, new DateTime(2024, 10, 1), 50000);
            // Raises I7D1's cost through the add-on dialog by 5000, dated at year start, so
            // depreciation works on 105000.
            Save(new AssetAddOnDialog { Data = AssetData("I7D1") }, d => { Find<TextEdit>(d, "textAdd").Text = "5000"; Find<DateEdit>(d, "dateTransfer").DateTime = YearStart; });

            ClsDepreciation depreciation = new ClsDepreciation();
            // Runs each I7D asset with the rate of its own category, as the program's depreciation
            // screen gets it.
            foreach (DataRow asset in new ClsAsset().GetAssetfordepreciation("00", 1).Select("asset_code like 'I7D%'"))
                Assert.Equal("", depreciation.ExcecuteDepreciation(asset["asset_code"].ToString(), "2025-03-31", "admin", "00", YearStart, YearEnd, 2, 1, 1,
                    Convert.ToDouble(asset["depreciation_perc"]), "SL"));

            // Full year on the raised cost: 105000 × 10% = 10500.
            Assert.Equal(105000 - 10500.0, BookValue("I7D1"));
            // Days from purchase to year end, 182 of 365: 50000 × 10% × 182 / 365 = 2493.15,
            // compared to two decimals.
            Assert.Equal(50000 - 2493.15, BookValue("I7D2"), 2);
            Assert.Equal(2493.15, Convert.ToDouble(Row(new ClsAsset().GetDep("00", 1), "I7D2")["depreciation_amount"]), 2);
            Assert.Contains(new ClsReport().GetDepDate("00").Rows.Cast<DataRow>(), r => Convert.ToDateTime(r["depreciation_date"]) == YearEnd);
            Assert.NotNull(Row(depreciation.Getcodewithdepreciateddate(YearEnd, "00", 1), "I7D1"));
        }

        [Fact]
        public void Backup_writes_a_copy_of_the_database_into_the_folder()
        {
            // A unique division name, written before the backup, whose text must then be found
            // inside the backup bytes.
            string marker = "I7 Backup " + Guid.NewGuid().ToString("N");
            ClsDivision division = new ClsDivision();
            Assert.Equal("", division.InsertDivision(Next(division.GetAutoDivisionId("00")), marker, "admin", DateTime.Now, "00", ""));
            string folder = Path.Combine(Path.GetTempPath(), "easyTrack-backup-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                new DataCon().BackupDatabase(folder);
                // Single fails if the backup wrote no file or more than one matching file in the
                // fresh folder.
                string file = Assert.Single(Directory.GetFiles(folder, "AssetDb_*.bak"));
                // The marker is plain ASCII, so decoding the whole file as UTF-8 still finds it in
                // the stored row data.
                Assert.Contains(marker, Encoding.UTF8.GetString(File.ReadAllBytes(file)));
            }
            finally { Directory.Delete(folder, true); }
        }

        [Fact]
        public void ContactUs_delivers_a_mail_to_the_local_receiver()
        {
            // Maildir folder that the receiver writes each mail into; WaitForMail reads its "new"
            // subfolder.
            string box = Path.Combine(Path.GetTempPath(), "easyTrack-mail-" + Guid.NewGuid().ToString("N"));
            // Host and port come from the same app settings the program uses to send, so its mail
            // reaches this local receiver.
            Process receiver = StartReceiver(ConfigurationManager.AppSettings["smtpAddress"], int.Parse(ConfigurationManager.AppSettings["portNo"]), box);
            try
            {
                ContactUs form = new ContactUs();
                form.Show();
                Field<TextEdit>(form, "textName").Text = "Asha Rao";
                Field<TextEdit>(form, "textEmail").Text = "asha@example.com";
                Field<TextEdit>(form, "textSubject").Text = "Label printer";
                Field<MemoEdit>(form, "textMessage").Text = "Please call me";
                // The send button; exactly one message, the success text, must have been shown.
                Field<SimpleButton>(form, "simpleButton1").PerformClick();
                Assert.Equal(new[] { "Your message sent successfully" }, messages);

                string mail = WaitForMail(Path.Combine(box, "new"));
                Assert.Contains("Subject: Label printer", mail);
                // The mail goes to the configured fromEmail address, while the sender's own
                // address only needs to appear somewhere in the mail.
                Assert.Contains("To: " + ConfigurationManager.AppSettings["fromEmail"], mail);
                Assert.Contains("asha@example.com", mail);
                Assert.Contains("Please call me", mail);
                form.Dispose();
            }
            finally
            {
                // Runs even when an assertion fails, so no receiver process stays bound to the
                // port for the next run.
                receiver.Kill();
                if (Directory.Exists(box)) Directory.Delete(box, true);
            }
        }

        [Fact]
        public void Import_puts_the_rows_of_a_sheet_into_assets_custodians_and_vendors()
        {
            // The asset row names these division and department, so they must exist first.
            AddDivisionAndDepartment();
            string file = Workbook("masters.xlsx", new Dictionary<string, object[][]>
            {
                ["Vendors"] = VendorSheet(new object[] { "I7 Vendor", "1 Road", "Pune", "020-5555", "India", "411028", "admin", "Maharashtra", "www.example.com", "Ravi", "s@example.com", "Hadapsar" }),
                ["Assets"] = AssetSheet(new object[] { "I7IMP1", "I7 Imported laptop", "General", "General", "Main", "I7 Division", "I7 Department", "Main", "General", "General", "General" }),
                ["Custodians"] = CustodianSheet(new object[] { "I7E1", "Ms", "I7 Meena", 1 }),
            });
            // The Assets sheet's single row is checked and inserted; UpdateMsg holds the per-row
            // result the screen shows.
            frmImport form = Import("Asset", file, "Assets$");
            Assert.Equal("Inserted", Field<DataTable>(form, "excelData").Rows[0]["UpdateMsg"]);
            Assert.Equal("1 records imported", Field<LabelControl>(form, "labelControl5").Text);
            DataRow asset = Row(new ClsAsset().GetAssetforasset("00", 1), "I7IMP1");
            // Purchase date and value come from the three columns AssetSheet appends to every row.
            Assert.Equal(new object[] { "I7 Imported laptop", YearStart, 1500.0 }, new[] { asset["asset_name"], asset["purchase_date"], Convert.ToDouble(asset["purchase_value"]) });

            // A row for three assets, in a workbook named in capitals, gets three auto codes; a
            // highest code that isn't a number stops the row.
            DataCon.CompanyGenerate = 1; DataCon.CompanyPrefix = "I7Q"; DataCon.ComDigit = 3; DataCon.CategoryGenerate = 0; DataCon.CatSeqDigit = 4;
            // Settings changed above are reloaded from the database in the finally block, so other
            // tests see the stored values again.
            try
            {
                // Empty code so the importer must make one; the row is then extended by 26 blanks
                // to reach the 41st column, where 3 asks for three assets.
                object[][] three = AssetSheet(new object[] { "", "I7 Copied desk", "General", "General", "Main", "I7 Division", "I7 Department", "Main", "General", "General", "General" });
                three[1] = three[1].Concat(Enumerable.Repeat<object>("", 26)).Concat(new object[] { 3 }).ToArray();
                // The name ends in capital XLSX, so the import must treat the extension without
                // regard to case.
                string copies = Workbook("copies.XLSX", new Dictionary<string, object[][]> { ["Copies"] = three });
                Assert.Equal("3 records imported", Field<LabelControl>(Import("Asset", copies, "Copies$", 1), "labelControl5").Text);
                Func<object[]> desks = () => new DataCon().RunQuery("select asset_code from tbl_fa_asset where asset_name=@p1 order by asset_code", new[] { "@p1" }, "I7 Copied desk").Rows.Cast<DataRow>().Select(r => r[0]).ToArray();
                // With prefix I7Q and a four-digit sequence the three copies get I7Q0001 to
                // I7Q0003, in code order.
                Assert.Equal(new object[] { "I7Q0001", "I7Q0002", "I7Q0003" }, desks());
                // Adds a code with the same prefix whose tail is letters; now the highest code
                // can't be counted on, so the next import must insert nothing.
                Sql("insert into tbl_fa_asset (asset_code, asset_name, Customer_ID, Company_ID, Deleted) values ('I7QABCD', 'I7 coded', '00', 1, 0)");
                Assert.Equal("0 records imported", Field<LabelControl>(Import("Asset", copies, "Copies$", 1), "labelControl5").Text);
                // Still three desks: the refused row left no partial insert.
                Assert.Equal(3, desks().Length);
            }
            finally { Utility.LoadParameters(); }

            Assert.Equal("Inserted", Field<DataTable>(Import("Custodian", file, "Custodians$"), "excelData").Rows[0]["UpdateMsg"]);
            Assert.Contains(new ClsCustodian().GetCustodian("00").Rows.Cast<DataRow>(), r => r["custodian_name"].Equals("I7 Meena"));
            Assert.Equal("Inserted", Field<DataTable>(Import("Vendor", file, "Vendors$"), "excelData").Rows[0]["UpdateMsg"]);
            DataRow vendor = Row(new ClsVendor().GetVendor("00"), "I7 Vendor", "vendor_name");
            // Columns the sheet leaves blank (phone, service phone, service contact) come back as
            // empty strings.
            Assert.Equal(new object[] { "1 Road", "Pune", "", "s@example.com", "India", "411028", "", "www.example.com", "Maharashtra", "Ravi", "" },
                new[] { "address1", "City", "Phone", "email", "Country", "Pin", "Service_Phone", "webaddress", "State", "Sales_Contact", "Service_Contact" }.Select(c => vendor[c]));
        }

        [Fact]
        public void A_file_that_is_not_a_workbook_shows_its_message_and_lists_no_sheet()
        {
            // Comma text under a workbook extension, so the file is refused by its content and not
            // by its name.
            string file = Path.Combine(Path.GetTempPath(), "not-a-workbook.xlsx");
            File.WriteAllText(file, "asset_code,asset_name");
            frmImport form = Import("Asset", file, "Sheet1$");
            // The first recorded message box must name the reason; the sheet list stays empty.
            Assert.Contains("is not an Excel workbook", messages[0]);
            Assert.Empty(Field<ComboBoxEdit>(form, "cmbSheets").Properties.Items);
        }

        [Fact]
        public void A_picked_theme_is_kept_for_the_user_and_applied_at_the_next_start()
        {
            MainForm main = DataCon.MainForm;
            // The last skin that differs from the current one, so applying it is a visible change.
            string start = UserLookAndFeel.Default.SkinName, picked = SkinManager.Default.Skins.Cast<SkinContainer>().Last(s => s.SkinName != start).SkinName;
            try
            {
                // The Help > Theme menu item for the picked skin is clicked, which must save it as
                // admin's theme.
                using (MainForm first = new MainForm())
                {
                    first.LoadTheme();
                    ToolStripMenuItem theme = first.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == "Help").DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == "Theme");
                    theme.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == picked).PerformClick();
                }
                Assert.Equal(picked, new Utility().GetUserTheme("admin", "00").Rows[0]["Themename"]);
                // Resets the current skin so the next form can only show the picked one if
                // LoadTheme reads it back from storage.
                UserLookAndFeel.Default.SetSkinStyle(start);
                using (MainForm next = new MainForm())
                {
                    next.LoadTheme();
                    Assert.Equal(picked, UserLookAndFeel.Default.SkinName);
                }
            }
            finally
            {
                // Puts back the skin and the shared DataCon.MainForm as they were before the forms
                // built here, for later tests.
                UserLookAndFeel.Default.SetSkinStyle(start);
                DataCon.MainForm = main;
            }
        }

        [Fact]
        public void WriteLog_appends_the_text_to_a_log_file_beside_the_program()
        {
            string text = "I7 log " + Guid.NewGuid().ToString("N");
            // Log files existing beforehand are excluded, so Single finds only the file this call
            // created.
            string[] before = Directory.GetFiles(Application.StartupPath, "Log_*.log");
            clsLog.WriteLog(text);
            string file = Assert.Single(Directory.GetFiles(Application.StartupPath, "Log_*.log").Except(before));
            try { Assert.Contains(text, File.ReadAllText(file)); }
            finally { File.Delete(file); }
        }
        #endregion

        #region Rules
        [Fact]
        public void Straight_line_takes_the_rate_of_the_cost_for_the_days_of_each_year()
        {
            int category = AddCategory("I7 Straight", 10);
            AddAsset("I7S1", category, YearStart, 100000);
            ClsDepreciation depreciation = new ClsDepreciation();
            // Half-year run: 183 days of 365 at 10% on 100000 gives 5013.70.
            Assert.Equal("", depreciation.ExcecuteDepreciation("I7S1", "2024-09-30", "admin", "00", YearStart, YearEnd, 2, 1, 1, 10, "SL"));
            Assert.Equal(100000 - 5013.70, BookValue("I7S1"), 2);
            // Two year-end runs with different transaction ids must together bring the year to
            // exactly 10000, so a repeated run charges nothing more.
            Assert.Equal("", depreciation.ExcecuteDepreciation("I7S1", "2025-03-31", "admin", "00", YearStart, YearEnd, 2, 2, 2, 10, "SL"));
            Assert.Equal("", depreciation.ExcecuteDepreciation("I7S1", "2025-03-31", "admin", "00", YearStart, YearEnd, 2, 3, 3, 10, "SL"));
            Assert.Equal(90000.0, BookValue("I7S1"), 2);
            // A full second year on cost again, not on book value: 90000 − 10000 = 80000.
            Assert.Equal("", depreciation.ExcecuteDepreciation("I7S1", "2026-03-31", "admin", "00", YearStart.AddYears(1), YearEnd.AddYears(1), 2, 4, 4, 10, "SL"));
            Assert.Equal(80000.0, BookValue("I7S1"), 2);
        }

        [Fact]
        public void Diminishing_takes_the_rate_of_the_book_value()
        {
            int category = AddCategory("I7 Diminishing", 20);
            AddAsset("I7W1", category, YearStart, 100000);
            ClsDepreciation depreciation = new ClsDepreciation();
            // 20% of book value each year: 100000 − 20000 = 80000, then 80000 − 16000 = 64000.
            Assert.Equal("", depreciation.ExcecuteDiminishingDepreciation("I7W1", "2025-03-31", "admin", "00", YearStart, YearEnd, 2, 1, 1, 20, "WDV"));
            Assert.Equal(80000.0, BookValue("I7W1"), 2);
            Assert.Equal("", depreciation.ExcecuteDiminishingDepreciation("I7W1", "2026-03-31", "admin", "00", YearStart.AddYears(1), YearEnd.AddYears(1), 2, 2, 2, 20, "WDV"));
            Assert.Equal(64000.0, BookValue("I7W1"), 2);
        }

        [Fact]
        public void Income_tax_gives_half_the_rate_under_180_days_of_use_takes_sales_off_and_keeps_the_book_value()
        {
            int category = AddCategory("I7 Income tax", 10);
            // Gives the category an income-tax rate of 15 beside its book rate of 10; the rate is
            // then read back from the category to drive the runs.
            Assert.Equal("", new ClsIncomeTax { Customer_id = "00", categoryId = category, ITDepreciation = 15, flag = 1 }.UpdateITdepreciation());
            Assert.True(new ClsDepreciation().CheckItDeprCount());
            AddAsset("I7T1", category, YearStart, 100000);
            // Put to use with under 180 days left in the year, so only half the rate applies.
            AddAsset("I7T2", category, new DateTime(2025, 1, 15), 40000);
            // Bought in an earlier year, so it opens this year at its cost, and then is partly
            // sold for 30000 within the year.
            AddAsset("I7T3", category, new DateTime(2023, 6, 1), 60000);
            ClsAssetaddon ids = new ClsAssetaddon();
            Assert.Equal("", ids.InsertTxn("I7T3", 705, "S", new DateTime(2024, 12, 1), 30000, "sold", "admin", DateTime.Now, "00", "admin", 1, Next(ids.GetTxnId("00")), "admin", 1, 2));
            double rate = Convert.ToDouble(new ClsAsset().GetAssetDepreciation(category, "00").Rows[0]["IT_DEpreciation"]);
            ClsDepreciation depreciation = new ClsDepreciation();
            foreach (string code in new[] { "I7T1", "I7T2", "I7T3" })
                Assert.Equal("", depreciation.ExcecuteITDepreciation(code, "2025-03-31", "admin", "00", YearStart, YearEnd, 2, Next(ids.GetITTxnId("00")), 1, rate, "IT"));
            Assert.Equal("", depreciation.ExcecuteITDepreciation("I7T1", "2026-03-31", "admin", "00", YearStart.AddYears(1), YearEnd.AddYears(1), 2, Next(ids.GetITTxnId("00")), 2, rate, "IT"));

            DataTable schedule = new ClsReport().GetITDeperFixedSchReport("00", 1);
            DataRow first = schedule.Select("asset_code = 'I7T1' and yearid = 2024").Single(), second = schedule.Select("asset_code = 'I7T1' and yearid = 2025").Single();
            DataRow late = Row(schedule, "I7T2"), sold = Row(schedule, "I7T3");
            // First year: nothing opening, 100000 added before the half-year cut, 15% gives 15000,
            // closing 85000.
            Assert.Equal(new[] { 0, 100000, 15000, 85000.0 }, new[] { first["opening_wdv"], first["additions_before"], first["depreciation_amount"], first["closing_wdv"] }.Select(Convert.ToDouble));
            // Second year starts from the first year's closing value: 85000 × 15% = 12750, closing
            // 72250.
            Assert.Equal(new[] { 85000, 12750, 72250.0 }, new[] { second["opening_wdv"], second["depreciation_amount"], second["closing_wdv"] }.Select(Convert.ToDouble));
            // Added after the cut, half rate: 40000 × 7.5% = 3000, closing 37000.
            Assert.Equal(new[] { 40000, 3000, 37000.0 }, new[] { late["additions_after"], late["depreciation_amount"], late["closing_wdv"] }.Select(Convert.ToDouble));
            // Sale proceeds come off the opening value before the rate: (60000 − 30000) × 15% =
            // 4500, closing 25500.
            Assert.Equal(new[] { 60000, 30000, 4500, 25500.0 }, new[] { sold["opening_wdv"], sold["deletions"], sold["depreciation_amount"], sold["closing_wdv"] }.Select(Convert.ToDouble));
            DataRow summary = new ClsReport().GetITDeperSummaryReport("00", 1).Select("category_id = " + category + " and yearid = 2024").Single();
            // Category total for the first year: 15000 + 3000 + 4500.
            Assert.Equal(22500.0, Convert.ToDouble(summary["depreciation_amount"]));
            Assert.Contains(new ClsReport().GetITDeprYear("00").Rows.Cast<DataRow>(), r => Convert.ToInt32(r["yearid"]) == 2024);
            // Income-tax runs leave the book value untouched, unlike the book-rate runs above.
            Assert.Equal(100000.0, BookValue("I7T1"));
        }

        [Fact]
        public void Import_marks_each_row_with_its_check()
        {
            AddDivisionAndDepartment();
            object[] good = { "I7IMP2", "I7 Chair", "General", "General", "Main", "I7 Division", "I7 Department", "Main", "General", "General", "General" };
            // Copies the good row and replaces one column, so each bad row differs from a valid
            // one by exactly one field.
            Func<int, object, object[]> with = (i, v) => { object[] r = (object[])good.Clone(); r[i] = v; return r; };
            string file = Workbook("checks.xls", new Dictionary<string, object[][]>
            {
                ["Checks"] = AssetSheet(with(0, DBNull.Value), with(2, "No such"), with(4, "No such"), with(5, "No such"), with(6, "No such"), with(7, "No such"), with(8, "No such"),
                    with(9, "No such"), with(10, "No such"), with(1, DBNull.Value)),
                ["Good"] = AssetSheet(good),
                ["Custodians"] = CustodianSheet(new object[] { "E0001", "Mr", "Someone", 1 }),
                ["Vendors"] = VendorSheet(new object[] { "General" }),
            });
            DataTable rows = Field<DataTable>(Import("Asset", file, "Checks$"), "excelData");
            Assert.Equal(new[] { "Assetcode cannot be created", "Please check category name", "Please check branch name", "Please check division name", "Please check department name",
                "Please check building name", "Please check room name", "Please check custodian name", "Please check vendor name", "Asset Name is Null" },
                rows.Rows.Cast<DataRow>().Select(r => r["UpdateMsg"]));

            // Sets the licensed count to the assets that already exist, so even the valid row in
            // "Good" is refused.
            DataCon.NoOfAssets = (int)new DataCon().RunScalar("select count(*) from tbl_fa_asset where Customer_ID='00' and Company_ID=1");
            Assert.Equal("Number of assets exceeded as per the license!", Field<DataTable>(Import("Asset", file, "Good$"), "excelData").Rows[0]["UpdateMsg"]);

            // The custodian code and the vendor name already exist in the database, so each row is
            // reported as a duplicate rather than inserted.
            Assert.Equal("Already Inserted", Field<DataTable>(Import("Custodian", file, "Custodians$"), "excelData").Rows[0]["UpdateMsg"]);
            Assert.Equal("Already Inserted", Field<DataTable>(Import("Vendor", file, "Vendors$"), "excelData").Rows[0]["UpdateMsg"]);
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Reads a private instance field by reflection; a wrong name makes GetField return null
        /// and the call throw NullReferenceException.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Single throws when no row or more than one row has that value in the column, so every
        /// lookup also checks uniqueness.
        /// </summary>
        static DataRow Row(DataTable table, string code, string column = "asset_code")
        {
            return table.Rows.Cast<DataRow>().Single(r => r[column].ToString() == code);
        }

        static double BookValue(string code)
        {
            // Book value as the asset list shows it after each depreciation run.
            return Convert.ToDouble(Row(new ClsAsset().GetAssetforasset("00", 1), code)["current_book_value"]);
        }

        static int AddCategory(string name, double rate)
        {
            ClsAssetCategory categories = new ClsAssetCategory();
            // Reused by name so that runs against a database kept from earlier runs don't add a
            // second category with the same name.
            DataRow old = categories.GetAssetCategory("00").Rows.Cast<DataRow>().FirstOrDefault(r => r["category_name"].Equals(name));
            if (old != null) return Convert.ToInt32(old["category_id"]);
            int id = Next(categories.GetAssetcatId());
            Assert.Equal("", categories.InsertAssetCategory(id, name, rate, "admin", DateTime.Now, "00", "", "", "I7", "", 0, 0));
            return id;
        }

        static void AddAsset(string code, int category, DateTime purchased, double value)
        {
            // Cost, book value and related amounts are all set to the given value, in branch 1 and
            // customer "00", with the purchase date used for every date field.
            Assert.Equal("", new ClsAsset().InsertAsset(code, code + " asset", category, 1, "Y", 0, 0, 1, 1, 1, 0, purchased, 0, purchased, value, value, 0, value,
                "A", "N", "1", "", "", "", purchased, 0, "", "", "admin", DateTime.Now, "00", 1, 1, "", "", 1, 0, 0, null, "", 0, purchased, "", null, "INR",
                "", "", "", "", "", "", "", "", "", "", "", "", 0, 0));
        }

        static void AddDivisionAndDepartment()
        {
            // Only the division is checked; when it exists the department is assumed to exist as
            // well, since both are made together here.
            if (new ClsDivision().CheckDivisionDuplicate("I7 Division")) return;
            ClsDivision division = new ClsDivision();
            Assert.Equal("", division.InsertDivision(Next(division.GetAutoDivisionId("00")), "I7 Division", "admin", DateTime.Now, "00", ""));
            ClsDepartment department = new ClsDepartment();
            Assert.Equal("", department.InsertDepartment(Next(department.GetAutoDepartmentId("00")), "I7 Department", "admin", DateTime.Now, "00", ""));
        }

        /// <summary>
        /// A new workbook in the temporary folder, .xls or .xlsx by its name, with each sheet's rows
        /// as given: the first row names the columns. An empty string or DBNull leaves its cell blank,
        /// and a date is written as a date cell.
        /// </summary>
        static string Workbook(string name, Dictionary<string, object[][]> sheets)
        {
            // A unique prefix keeps files from different tests and runs apart; the given name
            // stays at the end so its extension picks the format.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-" + name);
            // Case-sensitive test, so only a lowercase .xls name gets the older format and every
            // other name, including .XLSX, gets the newer one.
            IWorkbook book = name.EndsWith(".xls") ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ICellStyle date = book.CreateCellStyle();
            date.DataFormat = book.CreateDataFormat().GetFormat("dd-mmm-yyyy");
            foreach (KeyValuePair<string, object[][]> sheet in sheets)
            {
                ISheet page = book.CreateSheet(sheet.Key);
                for (int r = 0; r < sheet.Value.Length; r++)
                    for (int c = 0; c < sheet.Value[r].Length; c++)
                    {
                        object value = sheet.Value[r][c];
                        // Skipped cells are never created, so the importer reads them as missing
                        // and not as empty text.
                        if (value is DBNull || "".Equals(value)) continue;
                        // Rows are created on first use, so a row made only of blanks doesn't
                        // exist in the sheet at all.
                        ICell cell = (page.GetRow(r) ?? page.CreateRow(r)).CreateCell(c);
                        if (value is string text) cell.SetCellValue(text);
                        else if (value is DateTime day) { cell.SetCellValue(day); cell.CellStyle = date; }
                        else cell.SetCellValue(Convert.ToDouble(value));
                    }
            }
            // Saved once after every sheet is filled; the path is returned for the import screen
            // to open.
            using (FileStream stream = File.Create(file)) book.Write(stream);
            return file;
        }

        /// <summary>Rows under the header row that names the columns the import screen shows.</summary>
        static object[][] Sheet(string header, object[][] rows)
        {
            // Split on commas, so an empty name between two commas still makes a column at that
            // position.
            return new object[][] { header.Split(',') }.Concat(rows).ToArray();
        }

        /// <summary>Asset rows: the given columns up to the vendor, then purchase date, PO number and
        /// value; the header runs to the 41st column, which the import reads, most of it unnamed.</summary>
        static object[][] AssetSheet(params object[][] rows)
        {
            // Seven blank names after the minor category put purchase_date at index 11, PO at 12,
            // value at 13, then 26 blanks put "assets" at index 40.
            return Sheet("asset_code,asset_name,Major_cat_id,Minor_cat_id" + new string(',', 8) + "purchase_date,,purchase_value" + new string(',', 27) + "assets",
                rows.Select(r => r.Concat(new object[] { YearStart, "PO-7", 1500.0 }).ToArray()).ToArray());
        }

        static object[][] CustodianSheet(params object[][] rows)
        {
            // Column order matches the values CustodianSheet rows give: code, salutation, name,
            // department.
            return Sheet("Emp_Id,Salutation,custodian_name,dept_id,Contact_number,Email,add_date,remarks", rows);
        }

        static object[][] VendorSheet(params object[][] rows)
        {
            // Only the first columns are filled by callers; mod_user and Area fill slots whose
            // values the vendor check above shows are not saved as phone or service contact.
            return Sheet("vendor_name,address1,City,Fax,Country,Pin,mod_user,State,webaddress,Sales_Contact,email,Area,add_date,remarks", rows);
        }

        /// <summary>
        /// The import screen as a person uses it: opened from MainForm's menu, Browse answered with
        /// the file, the sheet chosen, then the master (which loads the sheet), then Import.
        /// </summary>
        static frmImport Import(string master, string file, string sheet, int generate = 0)
        {
            // AutoGenerate is shared; it is set only for this import and put back in the finally
            // block.
            int auto = DataCon.AutoGenerate;
            DataCon.AutoGenerate = generate;
            try
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    frmImport form = Open<frmImport>(main, "frmImport");
                    // Browse opens a file dialog; the plain drop-down ComboBox is its file-name
                    // box, and Open accepts the typed path.
                    Dialog<Form>(() => Click(form, "simpleButton1"), d =>
                    {
                        d.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        d.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                    });
                    ComboBoxEdit sheets = Find<ComboBoxEdit>(form, "cmbSheets"), masters = Find<ComboBoxEdit>(form, "cmbMasters");
                    // The sheet is chosen before the master because choosing the master loads the
                    // chosen sheet into the grid.
                    sheets.SelectedIndex = sheets.Properties.Items.IndexOf(sheet);
                    masters.SelectedIndex = masters.Properties.Items.IndexOf(master);
                    // The import button; closed afterwards but returned so callers can read its
                    // private grid table and result label.
                    Click(form, "simpleButton2");
                    form.Close();
                    return form;
                }
            }
            finally { DataCon.AutoGenerate = auto; }
        }

        static Process StartReceiver(string host, int port, string box)
        {
            // Starts a local Python SMTP server whose Mailbox handler stores each received mail as
            // a file under the given folder.
            Process receiver = Process.Start(new ProcessStartInfo("/usr/bin/python3", string.Format("-m aiosmtpd -n -l {0}:{1} -c aiosmtpd.handlers.Mailbox \"{2}\"", host, port, box)) { UseShellExecute = false });
            // Tries to connect up to 100 times, 100 ms apart, so about ten seconds for the server
            // to start listening.
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
                try { new TcpClient(host, port).Close(); return receiver; } catch (SocketException) { }
            // Killed before throwing, so a server that started late doesn't stay running.
            receiver.Kill();
            throw new Exception("The SMTP receiver did not start on " + host + ":" + port);
        }

        static string WaitForMail(string folder)
        {
            // Up to 50 checks, 100 ms apart, because the server writes the mail after the send
            // call has already returned.
            for (int i = 0; i < 50; i++, Thread.Sleep(100))
                if (Directory.Exists(folder) && Directory.GetFiles(folder).Length > 0) return File.ReadAllText(Directory.GetFiles(folder)[0]);
            throw new Exception("No mail arrived in " + folder);
        }
        #endregion
    }
}
