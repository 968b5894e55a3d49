/*
 * Drives the asset transaction workflow through the program's own forms. Transactions are saved as
 * drafts from their dialogs, sent to an approver from frmDraft, approved or rejected in
 * frmAssetTranApp, and the resulting rows are checked in the database. The constructor signs in,
 * records every XtraMessageBox text instead of showing it, seeds users, locations and a status
 * once, and shows a fresh MainForm that Dispose closes. Tests chain the helpers in the Steps
 * region, and before each approval step they switch the signed-in user with DbFixture.SignIn,
 * since the screens act for the current user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static easyTrack.Tests.Db;
using static easyTrack.Tests.Gui;

namespace easyTrack.Tests
{
    /// <summary>
    /// Transfers, write-offs, disposals and add-ons as drafts sent for approval, the
    /// approval inbox, stock-take, maintenance and the workspace, through the program's screens,
    /// behind the licence check, with the users admin and i6appr.
    /// </summary>
    [Collection("db")]
    public class TransactionTests : IDisposable
    {
        /// <summary>
        /// The approver receives sends and decides on them. The third user is never sent anything,
        /// so it shows that a transaction stays hidden from users other than its recipient.
        /// </summary>
        const string Approver = "i6appr", Third = "i6third";
        /// <summary>
        /// This is static so the seeding runs once per process, although xUnit builds a new
        /// instance for every test.
        /// </summary>
        static bool seeded;
        /// <summary>
        /// The counter keeps asset codes distinct within a run, and the short Guid suffix added in
        /// NewAsset makes a clash with rows already in the database unlikely.
        /// </summary>
        static int serial;
        readonly List<string> messages = new List<string>();
        readonly MainForm main;

        public TransactionTests(DbFixture db)
        {
            DbFixture.SignIn("admin", 1);
            // Every message box answers OK at once and its text is recorded, so no modal box
            // stalls a test, and save and error messages can be asserted from messages.
            XtraMessageBox.Responder = (text, caption, buttons) => { messages.Add(text); return DialogResult.OK; };
            if (!seeded)
            {
                foreach (string user in new[] { Approver, Third })
                    Assert.Equal("", new clsUser().InsertUser(0, user, user, "x", "N", 0, "", "admin", DateTime.Now, "00", 0, 1, ""));
                // Id 61 is where NewAsset places every asset, and 62 is the destination used by
                // transfers and the stock-take test.
                foreach (int id in new[] { 61, 62 })
                {
                    Sql("insert into tbl_fa_Branch (Branch_Code, Customer_ID, Branch_Name, Company_Code, Active) values (@p1, '00', @p2, 1, 1)", id, "I6 Branch " + id);
                    // Each location table gets the same id, which is how a transfer to 62 can set
                    // all six location columns of the asset to 62.
                    foreach (string level in new[] { "division", "department", "building", "room", "custodian" })
                        Sql("insert into tbl_fa_" + level + " (" + level + "_id, Customer_ID, " + level + "_name) values (@p1, '00', @p2)", id, "I6 " + level + " " + id);
                }
                // Status 62 is the status that the stock-take test expects the damaged asset to
                // receive.
                Sql("insert into tbl_fa_status (status_id, Customer_ID, Status_name) values (62, '00', 'I6 Damaged')");
                seeded = true;
            }
            main = new MainForm();
            main.Show();
            // DoEvents lets the main form finish showing before a test opens screens in it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Each test gets its own MainForm, so closing and disposing it here keeps the next
            // test's MDI children and toolbar state separate.
            main.Close();
            main.Dispose();
            // Clears the responder and signs back in as admin, so a test that ended as the
            // approver leaves nothing behind.
            XtraMessageBox.Responder = null;
            DbFixture.SignIn("admin", 1);
        }

        #region Jobs
        [Fact]
        public void A_transfer_is_made_as_a_draft_sent_and_approved_and_the_asset_moves()
        {
            string code = NewAsset();
            NewTransfer(code, 62);
            // A freshly saved transfer has Approval_Status 0, which marks it as a draft.
            Assert.Equal(0, Field("select Approval_Status from tbl_fa_asset_trnsfr where asset_code=@p1", code));
            Assert.Contains("Transfer of Asset :" + code + " saved as draft", messages);

            Send("transfer", code, Approver);
            // Currently_At names the user who holds the transaction now.
            Assert.Equal(Approver, Field("select Currently_At from tbl_fa_asset_trnsfr where asset_code=@p1", code));

            DbFixture.SignIn(Approver, 1);
            Approve("transfer", code, "moved");
            DataRow asset = Row("select Branch_ID, division_id, dept_id, building_id, room_id, custodian_id from tbl_fa_asset where asset_code=@p1", code);
            // Approval copies the six destination ids, all 62, onto the asset, which replaces its
            // starting 61s.
            Assert.Equal(new object[] { 62, 62, 62, 62, 62, 62 }, asset.ItemArray);
            DataRow transfer = Row("select Approval_Status, Approved_By, remarks from tbl_fa_asset_trnsfr where asset_code=@p1", code);
            Assert.Equal(new object[] { 2, Approver, "moved" }, transfer.ItemArray);
        }

        [Fact]
        public void A_disposal_is_approved_and_the_asset_is_marked_sold()
        {
            string code = NewAsset();
            // Save fills the dialog through the lambda before saving. The amount 750 is stored as
            // the txn_amount of the asset's 'S' transaction.
            Save(new AssetSaleDialog { Data = AssetData(code) }, d => { Find<TextEdit>(d, "textAmount").Text = "750"; Find<MemoEdit>(d, "textRem").Text = "sold"; });
            Assert.Equal(750.0, Field("select txn_amount from tbl_fa_asset_txn where asset_code=@p1 and txn_type='S'", code));

            Send("sale", code, Approver);
            DbFixture.SignIn(Approver, 1);
            Approve("sale", code, "sale approved");
            // NewAsset starts the asset as 'A', and an approved sale turns it to 'S'.
            Assert.Equal("S", Field("select asset_status from tbl_fa_asset where asset_code=@p1", code));
            Assert.Equal("sale approved", Field("select remarks from tbl_fa_asset_txn where asset_code=@p1", code));
        }

        [Fact]
        public void A_write_off_is_approved_and_the_asset_is_marked_written_off()
        {
            string code = NewAsset();
            Save(new AssetDisposalDialog { Data = AssetData(code) }, d => Find<MemoEdit>(d, "textRem").Text = "broken");
            Send("disposal", code, Approver);
            DbFixture.SignIn(Approver, 1);
            Approve("disposal", code, "scrap it");
            // An approved write-off turns the asset status from 'A' to 'D'.
            Assert.Equal("D", Field("select asset_status from tbl_fa_asset where asset_code=@p1", code));
        }

        [Fact]
        public void A_rejected_draft_is_edited_in_frmDraft_and_sent_again()
        {
            string code = NewAsset();
            NewTransfer(code, 62);
            Send("transfer", code, Approver);
            DbFixture.SignIn(Approver, 1);
            Reject("transfer", code, "wrong room");

            DbFixture.SignIn("admin", 1);
            frmDraft draft = Open<frmDraft>(main, "frmDraft");
            Focus(draft, code);
            // SelectData opens the rejected draft in its transfer dialog, where the room is
            // changed to 61 and the dialog is saved.
            Dialog(() => draft.SelectData(), (AssetTransferDialog d) => { Find<LookUpEdit>(d, "roomTo").EditValue = 61; Click(d, "simpleButton1"); });
            draft.Close();
            DataRow transfer = Row("select room_id_to, Approval_Status, Currently_At from tbl_fa_asset_trnsfr where asset_code=@p1", code);
            // Resaving returns the transfer to draft status 0, held by its sender, with the new
            // room stored.
            Assert.Equal(new object[] { 61, 0, "admin" }, transfer.ItemArray);
            Send("transfer", code, Approver);
            Assert.Equal(1, Field("select Approval_Status from tbl_fa_asset_trnsfr where asset_code=@p1", code));
        }

        [Fact]
        public void Stock_take_mismatches_become_draft_transfers_and_status_changes()
        {
            string moved = NewAsset(), damaged = NewAsset();
            // The first stock-take row differs from the asset only in building and room, both 62.
            // The second row keeps every location at 61 but carries status 62.
            Sql("insert into tbl_fa_stock_take (stockbarcode, Customer_ID, Company_ID, Status, DIV, DEPT, BLDG, ROOM, CUSTODIAN, branch) values (@p1, '00', 1, 1, 61, 61, 62, 62, 61, 61)", moved);
            Sql("insert into tbl_fa_stock_take (stockbarcode, Customer_ID, Company_ID, Status, DIV, DEPT, BLDG, ROOM, CUSTODIAN, branch) values (@p1, '00', 1, 62, 61, 61, 61, 61, 61, 61)", damaged);

            frmVerifyAssets verify = Open<frmVerifyAssets>(main, "frmVerifyAssets");
            Tick(verify, "stockbarcode", moved);
            int details = 0;
            // SelectData opens frmShowTransfer, whose grid must list exactly one detail row for
            // the ticked asset.
            Dialog(() => verify.SelectData(), (frmShowTransfer f) => details = ((GridView)Grid(f).MainView).RowCount);
            Assert.Equal(1, details);
            // btnTransfer turns the ticked row into a draft transfer to building and room 62,
            // marks the stock-take row with row_status 2, and removes it from the grid.
            Click(verify, "btnTransfer");
            DataRow transfer = Row("select building_id_to, room_id_to, Approval_Status, remarks from tbl_fa_asset_trnsfr where asset_code=@p1", moved);
            Assert.Equal(new object[] { 62, 62, 0, "Asset transfered from PDA" }, transfer.ItemArray);
            Assert.Equal(2, Field("select row_status from tbl_fa_stock_take where stockbarcode=@p1", moved));
            Assert.Empty(((DataTable)Grid(verify).DataSource).Select("stockbarcode = '" + moved + "'"));

            // With the radio group set to status, the same button applies the counted status to
            // the asset instead of creating a transfer.
            Find<RadioGroup>(verify, "radioGroup1").EditValue = "status";
            Tick(verify, "stockbarcode", damaged);
            Click(verify, "btnTransfer");
            verify.Close();
            Assert.Equal(62, Field("select Status from tbl_fa_asset where asset_code=@p1", damaged));
        }

        [Fact]
        public void An_add_on_raises_the_assets_value()
        {
            string code = NewAsset();
            // Two add-ons each save a transaction of type 'A' and add to add_on_value, which is 0
            // at first, so 0 + 300 + 200 = 500.
            foreach (string value in new[] { "300", "200" })
                Save(new AssetAddOnDialog { Data = AssetData(code) }, d => { Find<TextEdit>(d, "textAdd").Text = value; Find<DateEdit>(d, "dateTransfer").DateTime = DateTime.Today; });
            Assert.Equal(2, messages.Count(m => m == "AddOn added to Asset  :" + code));
            Assert.Equal(500.0, Field("select add_on_value from tbl_fa_asset where asset_code=@p1", code));
            Assert.Equal(2, Field("select count(*) from tbl_fa_asset_txn where asset_code=@p1 and txn_type='A'", code));
        }

        [Fact]
        public void A_maintenance_entry_is_opened_from_the_workspace_edited_and_done()
        {
            string code = NewAsset();
            // InsertMaintenance returns "" on success.
            Assert.Equal("", new ClsMaintenance().InsertMaintenance(code, DateTime.Today, "admin", 1, "Ravi", "123", "", "yearly", "admin", DateTime.Now, "00", "Service"));
            // The tree is rebuilt here so that it includes the maintenance entry just inserted.
            main.LoadWorkspace();
            TreeNode entry = Entry("Maintenance due", code);
            string contact = null;
            Dialog(() => main.OpenWorkspaceEntry(entry), (frmEditMaint f) =>
            {
                contact = Find<TextEdit>(f, "textContact").Text;
                Find<TextEdit>(f, "textServiceCost").Text = "45.5";
                Find<MemoEdit>(f, "textRem").Text = "oil changed";
                // Saving records the cost, the remark and today's date as the done date, after
                // which the entry must leave the Maintenance due group.
                Click(f, "simpleButton1");
            });
            Assert.Equal("Ravi", contact);
            DataRow done = Row("select Service_Cost, Remarks, Done_Date from tbl_fa_maintenance where asset_code=@p1", code);
            Assert.Equal(new object[] { 45.5, "oil changed", DateTime.Today }, done.ItemArray);
            Assert.Null(Entry("Maintenance due", code));

            code = NewAsset();
            // This row is inserted directly with only a few columns, and it must still open with
            // its contact filled in.
            Sql("insert into tbl_fa_maintenance (asset_code, Contact, Service_Type, Customer_ID) values (@p1, 'Mohan', 'Repair', '00')", code);
            main.LoadWorkspace();
            Dialog(() => main.OpenWorkspaceEntry(Entry("Maintenance due", code)), (frmEditMaint f) => contact = Find<TextEdit>(f, "textContact").Text);
            Assert.Equal("Mohan", contact);
        }

        [Fact]
        public void The_workspace_lists_drafts_and_approvals_and_opens_their_screens()
        {
            string code = NewAsset();
            NewTransfer(code, 62);
            main.LoadWorkspace();
            // A draft entry opens frmDraft as the only MDI child.
            main.OpenWorkspaceEntry(Entry("My drafts", code));
            Assert.IsType<frmDraft>(main.MdiChildren.Single());
            main.MdiChildren.Single().Close();

            Send("transfer", code, Approver);
            // Once the transfer is sent, it leaves My drafts. It then appears for the approver
            // under Waiting for my approval, where it opens frmAssetTranApp tagged "202".
            Assert.Null(Entry("My drafts", code));
            DbFixture.SignIn(Approver, 1);
            main.LoadWorkspace();
            main.OpenWorkspaceEntry(Entry("Waiting for my approval", code));
            Assert.IsType<frmAssetTranApp>(main.MdiChildren.Single());
            Assert.Equal("202", main.MdiChildren.Single().Tag);
            main.MdiChildren.Single().Close();
        }

        [Fact]
        public void The_toolbar_opens_each_transaction_dialog_for_the_asset_chosen_on_screen()
        {
            string code = NewAsset();
            NewTransfer(code, 61);
            frmDraft draft = Open<frmDraft>(main, "frmDraft");
            Focus(draft, code);
            // The items and dialogs arrays run in parallel, so each toolbar button is checked
            // against its own dialog type.
            string[] items = { "iTransfer", "iDisposal", "iSale", "iAddOn" }, dialogs = { "AssetTransferDialog", "AssetDisposalDialog", "AssetSaleDialog", "AssetAddOnDialog" };
            for (int i = 0; i < items.Length; i++)
            {
                string shown = null;
                // Answer is registered before the click because the dialog is modal. It records
                // the dialog's type name and code, then cancels, so each button must open its
                // dialog already filled with the asset focused on frmDraft.
                Answer<XtraForm>(f => { shown = f.GetType().Name + " " + Find<TextEdit>(f, "textCode").Text; f.DialogResult = DialogResult.Cancel; });
                Find<ToolStrip>(main, "bar1").Items[items[i]].PerformClick();
                Assert.Equal(dialogs[i] + " " + code, shown);
            }
            draft.Close();
        }
        #endregion

        #region Rules
        [Fact]
        public void Only_the_user_a_transaction_is_sent_to_may_approve_it()
        {
            string code = NewAsset();
            NewTransfer(code, 62);
            DataTable offered = null;
            // The approver lookup must offer other users but never the one who is signed in.
            Dialog(() => new ApprovalUserDialog().ShowDialog(), (ApprovalUserDialog d) => offered = (DataTable)Find<LookUpEdit>(d, "lookUpUser").Properties.DataSource);
            Assert.DoesNotContain("admin", offered.Rows.Cast<DataRow>().Select(r => r["login_id"]));
            Assert.Contains(Approver, offered.Rows.Cast<DataRow>().Select(r => r["login_id"]));
            Send("transfer", code, Approver);
            ClTxnapprove approve = new ClTxnapprove();
            // Only the recipient's approval list holds the transfer. Admin and the third user get
            // no row for it.
            foreach (string user in new[] { "admin", Third, Approver })
                Assert.Equal(user == Approver ? 1 : 0, approve.GetTransferForApprove("00", user, 1).Select("asset_code = '" + code + "'").Length);
        }

        [Fact]
        public void A_rejection_goes_back_to_the_sender_with_its_remark_and_history()
        {
            string code = NewAsset();
            Save(new AssetDisposalDialog { Data = AssetData(code) }, d => { });
            Send("disposal", code, Approver);
            DbFixture.SignIn(Approver, 1);
            Reject("disposal", code, "not yet");
            // A rejection hands the transaction back to its sender, with Approval_Status set to
            // the reject value, 3.
            Assert.Equal(new object[] { "admin", (int)Enumeration.Proceedings.reject }, Row("select Currently_At, Approval_Status from tbl_fa_asset_txn where asset_code=@p1", code).ItemArray);
            Assert.Single(new ClTxnapprove().GetDisposalForDraft("00", "admin", 1).Select("asset_code = '" + code + "'"));
            // The history row for the rejection, with type 'D' and status 3, goes from the
            // approver to the sender and carries the remark. The asset itself stays 'A'.
            Assert.Equal("not yet", Field("select h.Remarks from tbl_approval_history h join tbl_fa_asset_txn t on t.Ref_No = h.trns_id " +
                "where h.trans_type = 'D' and h.approval_status = 3 and h.Send_By = 'i6appr' and h.Send_To = 'admin' and t.asset_code = @p1", code));
            Assert.Equal("A", Field("select asset_status from tbl_fa_asset where asset_code=@p1", code));
        }

        [Fact]
        public void Every_step_writes_a_history_row_with_its_status()
        {
            string code = NewAsset();
            NewTransfer(code, 62);
            Send("transfer", code, Approver);
            DbFixture.SignIn(Approver, 1);
            Reject("transfer", code, "again");
            DbFixture.SignIn("admin", 1);
            Send("transfer", code, Approver);
            DbFixture.SignIn(Approver, 1);
            Approve("transfer", code, "fine");
            object id = Field("select ID from tbl_fa_asset_trnsfr where asset_code=@p1", code);
            // The history rows are sorted ordinally before the comparison, so their stored order
            // does not matter. The approval row has an empty Send_To, and each send row carries
            // the remark "send", as in "admin>i6appr:1:send".
            DataTable history = new DataCon().RunQuery("select Send_By, Send_To, approval_status, Remarks from tbl_approval_history where trans_type='T' and trns_id=@p1", new[] { "@p1" }, id);
            Assert.Equal(new[] { "admin>i6appr:1:send", "admin>i6appr:1:send", "i6appr>:2:fine", "i6appr>admin:3:again" },
                history.Rows.Cast<DataRow>().Select(r => r[0] + ">" + r[1] + ":" + r[2] + ":" + r[3]).OrderBy(h => h, StringComparer.Ordinal));
        }

        [Fact]
        public void Status_values_are_draft_0_sent_1_approved_2_rejected_3()
        {
            // The enumeration gives progress 1, submit 2 and reject 3, while a draft is stored as
            // 0.
            Assert.Equal(new[] { 1, 2, 3 }, new[] { Enumeration.Proceedings.progress, Enumeration.Proceedings.submit, Enumeration.Proceedings.reject }.Select(p => (int)p));
            string code = NewAsset();
            Save(new AssetSaleDialog { Data = AssetData(code) }, d => Find<TextEdit>(d, "textAmount").Text = "10");
            Assert.Equal(0, Field("select Approval_Status from tbl_fa_asset_txn where asset_code=@p1", code));
            // While the asset has its first sale, a second sale dialog must return Abort and show
            // the message naming the asset.
            Assert.Equal(DialogResult.Abort, Dialog(new AssetSaleDialog { Data = AssetData(code) }, d => Find<TextEdit>(d, "textAmount").Text = "20"));
            Assert.Contains("Asset :" + code + " already has a disposal or write-off", messages);
            Send("sale", code, Approver);
            Assert.Equal(1, Field("select Approval_Status from tbl_fa_asset_txn where asset_code=@p1", code));
        }

        [Fact]
        public void No_approval_without_a_remark()
        {
            string code = NewAsset();
            NewTransfer(code, 62);
            Send("transfer", code, Approver);
            DbFixture.SignIn(Approver, 1);
            // An empty remark must be refused with a message, which leaves the transfer at status
            // 1 and the asset at branch 61.
            Approve("transfer", code, "");
            Assert.Contains("Transaction approval not possible until you enter any remark", messages);
            Assert.Equal(1, Field("select Approval_Status from tbl_fa_asset_trnsfr where asset_code=@p1", code));
            Assert.Equal(61, Field("select Branch_ID from tbl_fa_asset where asset_code=@p1", code));
        }
        #endregion

        #region Steps
        static string NewAsset()
        {
            // The codes look like "I6-3-a1b2": serial 3 followed by four hex characters from a new
            // Guid.
            string code = "I6-" + (++serial) + "-" + Guid.NewGuid().ToString("N").Substring(0, 4);
            // Every asset starts with status 'A', id 61 at every location level, Status 1, a
            // purchase value of 1000 and an add-on value of 0.
            Sql("insert into tbl_fa_asset (asset_code, asset_name, asset_status, Customer_ID, Company_ID, Branch_ID, division_id, dept_id, building_id, room_id, custodian_id, Status, purchase_value, add_on_value) " +
                "values (@p1, @p2, 'A', '00', 1, 61, 61, 61, 61, 61, 61, 1, 1000, 0)", code, "Asset " + code);
            return code;
        }

        /// <summary>A transfer draft of the asset to every location level of id to.</summary>
        void NewTransfer(string code, int to)
        {
            // Sets all six destination lookups to the same id and saves with the remark "to " plus
            // the id, for example "to 62".
            Save(new AssetTransferDialog { Data = AssetData(code) }, d =>
            {
                foreach (string name in new[] { "branchTo", "divTo", "deptTo", "buildTo", "roomTo", "custTo" })
                    Find<LookUpEdit>(d, name).EditValue = to;
                Find<MemoEdit>(d, "textRem").Text = "to " + to;
            });
        }

        /// <summary>Send on frmDraft, to the user chosen in ApprovalUserDialog.</summary>
        void Send(string tab, string code, string to)
        {
            // The radio group chooses the transaction kind, such as transfer, sale or disposal,
            // and Focus selects the asset's row. Answer is registered before iSent is clicked
            // because that click opens ApprovalUserDialog modally.
            frmDraft draft = Open<frmDraft>(main, "frmDraft");
            Find<RadioGroup>(draft, "radioGroup1").EditValue = tab;
            Focus(draft, code);
            Answer<ApprovalUserDialog>(d => { Find<LookUpEdit>(d, "lookUpUser").EditValue = to; Click(d, "simpleButton1"); });
            main.iSent.PerformClick();
            draft.Close();
        }

        /// <summary>Approve on frmAssetTranApp with the remark given in RemarkDialog.</summary>
        void Approve(string tab, string code, string remark)
        {
            Decide(tab, code, remark, main.iApprove);
        }

        void Reject(string tab, string code, string remark)
        {
            Decide(tab, code, remark, main.iReject);
        }

        /// <summary>
        /// Approve and Reject differ only in the toolbar button. Both choose the tab, tick the
        /// asset's row, prepare the reply to RemarkDialog, and then press the button.
        /// </summary>
        void Decide(string tab, string code, string remark, ToolStripButton button)
        {
            frmAssetTranApp inbox = Open<frmAssetTranApp>(main, "frmAssetTranApp");
            Find<RadioGroup>(inbox, "radioGroup1").EditValue = tab;
            Tick(inbox, "asset_code", code);
            Answer<RemarkDialog>(d => { Find<MemoEdit>(d, "textRem").Text = remark; Click(d, "simpleButton1"); });
            button.PerformClick();
            inbox.Close();
        }

        TreeNode Entry(string group, string code)
        {
            TreeView tree = Find<TreeView>(main, "treeWorkspace");
            // Single throws when the group node is missing, and FirstOrDefault returns null when
            // no entry text contains the code, which is what the tests check after an entry leaves
            // a group.
            return tree.Nodes.Cast<TreeNode>().Single(n => n.Text == group).Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text.Contains(code));
        }
        #endregion
    }
}
