/*
 * Lists pending asset transactions of one kind, chosen in the radio group as transfer, write-off
 * ("disposal") or disposal ("sale"), and lets the current user approve, reject, forward or view
 * the checked rows. The main form's toolbar drives it through the IAction methods: SaveData
 * approves, DeleteData rejects, CloneData forwards to another user, and SelectData opens transfer
 * details. Each action reads the radio group's EditValue to pick a branch, loops over the checked
 * rows in selection, writes through approve, txn or raw SQL, and logs a history row. It then
 * reloads the grid and the main workspace in a finally block. BuildGrid, called from Load, must
 * run before LoadGrid or any action, because it creates gridTxn and selection.
 */
#region "USING DIRECTIVES"
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
#endregion
namespace easyTrack
{
    public partial class frmAssetTranApp : DevExpress.XtraEditors.XtraForm, IAction
    {
        #region "PRIVATE DATA MEMBERS"
        /// <summary>
        /// Shared by every instance of the form: 0 means none is showing, and 1 means LoadForm has
        /// shown one. FormClosing sets it back to 0. The loop counters named i inside the methods
        /// are locals that hide this field.
        /// </summary>
        private static int i;
        /// <summary>
        /// txn gives serial numbers and writes history rows; approve reads the pending lists and
        /// writes the approval, forward and rejection updates.
        /// </summary>
        private ClsAssetaddon txn = new ClsAssetaddon();
        private ClTxnapprove approve = new ClTxnapprove();
        /// <summary>
        /// The session identity, copied from DataCon in the constructor and passed into every query
        /// and write below.
        /// </summary>
        private int comp_id;
        private string user_id;
        private string cust_id;
        /// <summary>
        /// -1 marks a tab that was never set; ActiveTab reports it as 0.
        /// </summary>
        private int activeTab = -1;
        #endregion
        #region "IAction Members"
        /// <summary>
        /// Created in BuildGrid over the grid's view and holds the checked rows that every action
        /// iterates. It is null until Load has run, so LoadGrid and the actions depend on Load
        /// running first.
        /// </summary>
        private CheckMarkSelection selection;

        public int ActiveTab
        {
            get
            {
                // Only -1 is mapped to 0; any other stored value, including other negatives, is
                // returned unchanged.
                return (activeTab == -1 ? 0 : activeTab);
            }
            set
            {
                activeTab = value;
            }
        }
        #endregion
        #region "CONSTRUCTOR"
        /// <summary>
        /// The session ids are read once here into fields, so later changes to DataCon's values do
        /// not reach a form that is already open.
        /// </summary>
        public frmAssetTranApp(string tag)
        {
            InitializeComponent();
            this.Tag = tag;

            user_id = DataCon.UserId;
            cust_id = DataCon.CustomerId;
            comp_id = DataCon.CompanyId;

        }
        #endregion
        #region "PUBLIC METHODS"
        /// <summary>
        /// Only when the static flag is 0 is the form made an MDI child of the main form and shown.
        /// Otherwise DataCon.ActiveForm is set to the open form found under this form's Name in
        /// Application.OpenForms, and this instance is not shown.
        /// </summary>
        public void LoadForm()
        {

            if (i == 0)
            {
                i = 1;
                this.MdiParent = DataCon.MainForm;
                this.Show();
            }
            else
                DataCon.ActiveForm = (XtraForm)Application.OpenForms[Name];

        }
        /// <summary>
        /// A new entry here only reloads the pending list through ResetForm.
        /// </summary>
        public void NewData()
        {
            ResetForm();
        }

        /// <summary>
        /// Checked rows are cleared first, so the row indices from the previous list are not
        /// carried over. The Open button is enabled only for transfers, the one kind SelectData
        /// acts on. The comparisons are case-sensitive. An EditValue matching no branch leaves the
        /// grid as it was with Open disabled, and a null EditValue makes ToString throw.
        /// </summary>
        public void LoadGrid()
        {
            selection.ClearSelection();
            DataCon.MainForm.iOpen.Enabled = false;
            if (String.Compare(radioGroup1.EditValue.ToString(), "transfer", false) == 0)
            {
                DataCon.MainForm.iOpen.Enabled = true;
                gridTxn.DataSource = approve.GetTransferForApprove(cust_id, user_id, comp_id);
            }
            else if (String.Compare(radioGroup1.EditValue.ToString(), "disposal", false) == 0)
                gridTxn.DataSource = approve.GetDisposalForApprove(cust_id, user_id, comp_id);
            else if (String.Compare(radioGroup1.EditValue.ToString(), "sale", false) == 0)
                gridTxn.DataSource = approve.GetSaleForApprove(cust_id, user_id, comp_id);
        }

        public void ResetForm()
        {
            LoadGrid();
        }
        #endregion
        #region "PRIVATE METHODS"
        /// <summary>
        /// Returns the first column of the first row from txn.GetTxnSlno. If the reader has no
        /// rows, Read returns false and dr[0] throws. The using block disposes the reader on both
        /// paths.
        /// </summary>
        public int GetTxnSlno(int refno, int id)
        {
            using (SqlDataReader dr = txn.GetTxnSlno(cust_id, refno, id))
            {
                dr.Read();
                return Convert.ToInt32(dr[0]);
            }
        }
        /// <summary>
        /// Same as GetTxnSlno, but for transfers, keyed by the txn_ref string together with the row
        /// ID.
        /// </summary>
        public int GetTransfrSlno(string refno, int id)
        {
            using (SqlDataReader dr = txn.GetTransferSlno(cust_id, refno, id))
            {
                dr.Read();
                return Convert.ToInt32(dr[0]);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal in DeleteData's
        /// formatted SQL. A null object becomes an empty string through Convert.ToString.
        /// </summary>
        private static string SqlQuote(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Forwards the checked rows to a user picked in ApprovalUserDialog. For each row it
        /// fetches the serial number, records the forward with the progress value for that user,
        /// and logs a "send" history row from user_id to the picked user. An exception stops the
        /// loop, but rows already written stay written.
        /// </summary>
        public void CloneData()
        {
            try
            {
                if (selection.SelectedCount > 0)
                {
                    String user;
                    ApprovalUserDialog u = new ApprovalUserDialog();
                    if (u.ShowDialog() == DialogResult.OK)
                    {
                        // The value taken from the dialog's User is the receiving user.
                        user = u.User;
                        // Formatting as dd/MMM/yyyy and converting back keeps only today's date,
                        // at midnight, using the current culture for both steps.
                        DateTime currentdate = Convert.ToDateTime(DateTime.Now.ToString("dd/MMM/yyyy"));
                        if (String.Compare(radioGroup1.EditValue.ToString(), "transfer", false) == 0)
                        {
                            for (int i = 0; i < selection.SelectedCount; i++)
                            {
                                // Transfer rows are identified by txn_ref and ID. The (int) casts
                                // need ID to hold a boxed Int32, or they throw
                                // InvalidCastException.
                                Object reference = (selection.GetSelectedRow(i) as DataRowView)["txn_ref"];
                                Object trnsId = (selection.GetSelectedRow(i) as DataRowView)["ID"];
                                int txnSlno = GetTransfrSlno(reference.ToString(), (int)trnsId);
                                approve.UpdateForSendTransfer(user, txnSlno, (int)Enumeration.Proceedings.progress, cust_id, (int)trnsId, reference.ToString());
                                // The history type letter follows the branch: T for transfer, S
                                // for sale, D for disposal (write-off).
                                txn.InsertTxnHistory("T", (int)trnsId, txnSlno, user_id, user, (int)Enumeration.Proceedings.progress, "send", cust_id);
                            }
                        }
                        else if (String.Compare(radioGroup1.EditValue.ToString(), "sale", false) == 0)
                        {
                            for (int i = 0; i < selection.SelectedCount; i++)
                            {
                                Object trnsId = (selection.GetSelectedRow(i) as DataRowView)["ID"];
                                // Sale rows pass their ID as both the refno and id arguments here,
                                // and again twice to UpdateForSend, with a trailing 0.
                                int txnSlno = GetTxnSlno((int)trnsId, (int)trnsId);
                                approve.UpdateForSend(user, txnSlno, (int)Enumeration.Proceedings.progress, cust_id, (int)trnsId,
                                (int)trnsId, 0);
                                txn.InsertTxnHistory("S", (int)trnsId, txnSlno, user_id, user, (int)Enumeration.Proceedings.progress, "send", cust_id);
                            }
                        }
                        else if (String.Compare(radioGroup1.EditValue.ToString(), "disposal", false) == 0)
                        {
                            for (int i = 0; i < selection.SelectedCount; i++)
                            {
                                Object trnsId = (selection.GetSelectedRow(i) as DataRowView)["ID"];
                                // Write-off rows follow the same pattern as sale, keyed only by
                                // ID.
                                int txnSlno = GetTxnSlno((int)trnsId, (int)trnsId);
                                approve.UpdateForSend(user, txnSlno, (int)Enumeration.Proceedings.progress, cust_id, (int)trnsId,
                                (int)trnsId, 0);
                                txn.InsertTxnHistory("D", (int)trnsId, txnSlno, user_id, user, (int)Enumeration.Proceedings.progress, "send", cust_id);
                            }
                        }
                    }
                    else
                        XtraMessageBox.Show("Forward transaction not possible until you select an user", "Transaction Approval");
                }
                else
                    XtraMessageBox.Show("Select one or more transaction", "Transaction Approval");
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The finally block still reloads the grid,
                // so rows written before the failure drop out of the list.
                XtraMessageBox.Show( ex.Message, "Transaction Approval");
            }
            finally { LoadGrid(); DataCon.MainForm.LoadWorkspace(); }

        }

        /// <summary>
        /// Approves the checked rows after a remark is entered. Transfers are marked approved, and
        /// the target location is then read and copied onto the asset: division, department,
        /// building, room, custodian and branch. Write-offs and sales are marked approved and the
        /// asset status is set to D or S for that txn_date. Every row gets a remark update and a
        /// history entry.
        /// </summary>
        public void SaveData()
        {
            try
            {
                if (selection.SelectedCount > 0)
                {
                    String Remarks;
                    RemarkDialog r = new RemarkDialog();
                    if (r.ShowDialog() == DialogResult.OK)
                    {
                        Remarks = r.Remarks;
                        // Today's date with the time dropped, used as the approval date in every
                        // write of this call.
                        DateTime currentdate = Convert.ToDateTime(DateTime.Now.ToString("dd/MMM/yyyy"));

                        if (String.Compare(radioGroup1.EditValue.ToString(), "transfer", false) == 0)
                        {
                            for (int i = 0; i < selection.SelectedCount; i++)
                            {
                                Object reference = (selection.GetSelectedRow(i) as DataRowView)["txn_ref"];
                                Object trnsId = (selection.GetSelectedRow(i) as DataRowView)["ID"];
                                Object assetid = (selection.GetSelectedRow(i) as DataRowView)["asset_code"];

                                approve.UpdateTransferForApprove(cust_id, currentdate, reference.ToString(), user_id, (int)Enumeration.Proceedings.submit,
                                user_id, currentdate, (int)Enumeration.Proceedings.submit, (int)trnsId);

                                // Row 0 of this table holds the destination values. An empty table
                                // throws and ends the loop after UpdateTransferForApprove has
                                // already marked this row. A DBNull in any of the columns makes
                                // Convert.ToInt32 throw.
                                using (DataTable td = approve.GetAssetInfoForApprove(cust_id, reference.ToString()))
                                {
                                    approve.UpdateAssetForApprove(assetid.ToString(), Convert.ToInt32(td.Rows[0]["division_id_to"]), Convert.ToInt32(td.Rows[0]["dept_id_to"]), Convert.ToInt32(td.Rows[0]["building_id_to"]), Convert.ToInt32(td.Rows[0]["room_id_to"]),
                                    Convert.ToInt32(td.Rows[0]["custodian_to"]), Convert.ToInt32(td.Rows[0]["branch_to"]), user_id, currentdate, cust_id);
                                }
                                approve.UpadateRemarksTransferForApprove(assetid.ToString(), reference.ToString(), Remarks, currentdate,
                                    cust_id, user_id);
                                // History gets the submit value in the serial-number slot and an
                                // empty receiving user, because an approval is not sent on to
                                // anyone.
                                txn.InsertTxnHistory("T", (int)trnsId, (int)Enumeration.Proceedings.submit, user_id, "", (int)Enumeration.Proceedings.submit, Remarks, cust_id);

                            }
                        }
                        else if (String.Compare(radioGroup1.EditValue.ToString(), "disposal", false) == 0)
                        {
                            for (int i = 0; i < selection.SelectedCount; i++)
                            {
                                Object trnsId = (selection.GetSelectedRow(i) as DataRowView)["ID"];
                                Object assetid = (selection.GetSelectedRow(i) as DataRowView)["asset_code"];
                                // txn_date goes through ToString and back through
                                // Convert.ToDateTime, so it depends on the current culture reading
                                // its own date format.
                                DateTime refdate = Convert.ToDateTime((selection.GetSelectedRow(i) as DataRowView)["txn_date"].ToString());
                                approve.UpdateForApprove(user_id, currentdate, (int)trnsId, cust_id, user_id, (int)Enumeration.Proceedings.submit,
                                user_id, currentdate, (int)Enumeration.Proceedings.submit, (int)trnsId);

                                // "D" marks the asset with the write-off status, keyed by asset
                                // code and the transaction's own date.
                                approve.UpadateStatusForApprove(user_id, currentdate, "D", assetid.ToString(), cust_id, refdate);
                                approve.UpadateRemarksForApprove(assetid.ToString(), (int)trnsId, Remarks, currentdate,
                                    cust_id, user_id);
                                txn.InsertTxnHistory("D", (int)trnsId, (int)Enumeration.Proceedings.submit, user_id, "", (int)Enumeration.Proceedings.submit, Remarks, cust_id);

                            }
                        }
                        else if (String.Compare(radioGroup1.EditValue.ToString(), "sale", false) == 0)
                        {
                            for (int i = 0; i < selection.SelectedCount; i++)
                            {
                                Object trnsId = (selection.GetSelectedRow(i) as DataRowView)["ID"];
                                Object assetid = (selection.GetSelectedRow(i) as DataRowView)["asset_code"];
                                DateTime refdate = Convert.ToDateTime((selection.GetSelectedRow(i) as DataRowView)["txn_date"].ToString());
                                approve.UpdateForApprove(user_id, currentdate, (int)trnsId, cust_id, user_id, (int)Enumeration.Proceedings.submit,
                                user_id, currentdate, (int)Enumeration.Proceedings.submit, (int)trnsId);
                                // The same as the write-off branch, except that the asset status
                                // letter is "S".
                                approve.UpadateStatusForApprove(user_id, currentdate, "S", assetid.ToString(), cust_id, refdate);
                                approve.UpadateRemarksForApprove(assetid.ToString(), (int)trnsId, Remarks, currentdate,
                                    cust_id, user_id);
                                txn.InsertTxnHistory("S", (int)trnsId, (int)Enumeration.Proceedings.submit, user_id, "", (int)Enumeration.Proceedings.submit, Remarks, cust_id);

                            }
                        }

                        // The grid is loaded here and again in finally, so a successful approval
                        // reloads it twice.
                        LoadGrid();
                    }
                    else
                        XtraMessageBox.Show("Transaction approval not possible until you enter any remark", "Transaction Approval");
                }
                else
                    XtraMessageBox.Show("Select one or more transaction", "Transaction Approval");
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show( ex.Message, "Transaction Approval");
            }
            finally { LoadGrid(); DataCon.MainForm.LoadWorkspace(); }
        }

        /// <summary>
        /// Rejects the checked rows after a remark is entered. Each row's remark is written to
        /// tbl_fa_asset_trnsfr by txn_ref. The user who sent the row to the current user is looked
        /// up in the approval history, and the rejection is recorded back to that sender. One
        /// DataCon instance serves all the raw SQL in this call.
        /// </summary>
        public void DeleteData()
        {
            DataCon dc = new DataCon();
            try
            {
                if (selection.SelectedCount > 0)
                {
                    DateTime currentdate = Convert.ToDateTime(DateTime.Now.ToString("dd/MMM/yyyy"));
                    string Remarks;
                    RemarkDialog r = new RemarkDialog();
                    if (r.ShowDialog() == DialogResult.OK)
                    {
                        Remarks = r.Remarks; 
                        if (String.Compare(radioGroup1.EditValue.ToString(), "transfer", false) == 0)
                        {
                            for (int i = 0; i < selection.SelectedCount; i++)
                            {
                                Object reference = (selection.GetSelectedRow(i) as DataRowView)["txn_ref"];
                                Object trnsId = (selection.GetSelectedRow(i) as DataRowView)["ID"];
                                // The remark and reference go through SqlQuote because they are
                                // placed inside quoted literals.
                                dc.RunCommand(string.Format("update tbl_fa_asset_trnsfr set remarks='{0}' where txn_ref='{1}'",
                                SqlQuote(Remarks), SqlQuote(reference)));


                                // Selects Send_By from history rows with approval_status 1 sent to
                                // this user and customer, for this transfer ID, ordered by SlNo.
                                // trnsId is inserted unquoted as a number.
                                Object sendBy = dc.RunScalar(string.Format("select Send_By from tbl_approval_history where approval_status=1 and Send_To='{0}' and Customer_ID='{1}' and  trans_type ='T' AND trns_id={2}  order by SlNo",
                                SqlQuote(user_id), SqlQuote(cust_id), trnsId));

                                // When no sender is found, the current user becomes the one the
                                // rejection is returned to.
                                sendBy = ((sendBy == null || sendBy == DBNull.Value) ? user_id : sendBy);


                                approve.UpdateTransferForReject(cust_id, currentdate, reference.ToString(), sendBy.ToString(), (int)Enumeration.Proceedings.reject, user_id,
                                currentdate, (int)Enumeration.Proceedings.reject, (int)trnsId);
                                txn.InsertTxnHistory("T", (int)trnsId, (int)Enumeration.Proceedings.reject, user_id, sendBy.ToString(), (int)Enumeration.Proceedings.reject, Remarks, cust_id);
                            }
                        }
                        else if (String.Compare(radioGroup1.EditValue.ToString(), "disposal", false) == 0)
                        {
                            for (int i = 0; i < selection.SelectedCount; i++)
                            {
                                Object reference = (selection.GetSelectedRow(i) as DataRowView)["txn_ref"];
                                Object trnsId = (selection.GetSelectedRow(i) as DataRowView)["ID"];
                                dc.RunCommand(string.Format("update tbl_fa_asset_trnsfr set remarks='{0}' where txn_ref='{1}'", SqlQuote(Remarks), SqlQuote(reference)));
                                Object sendBy = dc.RunScalar(string.Format("select Send_By from tbl_approval_history where approval_status=1 and Send_To='{0}' and Customer_ID='{1}' and  trans_type ='D' AND trns_id={2}  order by SlNo", SqlQuote(user_id), SqlQuote(cust_id), trnsId));
                                sendBy = ((sendBy == null || sendBy == DBNull.Value) ? user_id : sendBy);
                                approve.UpdateTransferForReject(cust_id, currentdate, reference.ToString(), sendBy.ToString(), (int)Enumeration.Proceedings.reject, user_id,
                                currentdate, (int)Enumeration.Proceedings.reject, (int)trnsId);
                                // Write-off rows get both the transfer-style rejection above and
                                // UpdateForReject, each with the same sender.
                                approve.UpdateForReject(user_id, currentdate, (int)trnsId, cust_id, sendBy.ToString(), (int)Enumeration.Proceedings.reject, user_id, currentdate,
                                    (int)Enumeration.Proceedings.reject, (int)trnsId);
                                txn.InsertTxnHistory("D", (int)trnsId, (int)Enumeration.Proceedings.reject, user_id, sendBy.ToString(), (int)Enumeration.Proceedings.reject, Remarks, cust_id);
                            }
                        }
                        else if (String.Compare(radioGroup1.EditValue.ToString(), "sale", false) == 0)
                        {
                            for (int i = 0; i < selection.SelectedCount; i++)
                            {
                                Object reference = (selection.GetSelectedRow(i) as DataRowView)["txn_ref"];
                                Object trnsId = (selection.GetSelectedRow(i) as DataRowView)["ID"];
                                dc.RunCommand(string.Format("update tbl_fa_asset_trnsfr set remarks='{0}' where txn_ref='{1}'", SqlQuote(Remarks), SqlQuote(reference)));
                                Object sendBy = dc.RunScalar(string.Format("select Send_By from tbl_approval_history where approval_status=1 and Send_To='{0}' and Customer_ID='{1}' and  trans_type ='S' AND trns_id={2}  order by SlNo", SqlQuote(user_id), SqlQuote(cust_id), trnsId));
                                sendBy = ((sendBy == null || sendBy == DBNull.Value) ? user_id : sendBy);
                                approve.UpdateTransferForReject(cust_id, currentdate, reference.ToString(), sendBy.ToString(), (int)Enumeration.Proceedings.reject, user_id,
                                currentdate, (int)Enumeration.Proceedings.reject, (int)trnsId);
                                // Sale rows use the same two rejection calls as write-offs, with
                                // the history type S.
                                approve.UpdateForReject(user_id, currentdate, (int)trnsId, cust_id, sendBy.ToString(), (int)Enumeration.Proceedings.reject, user_id, currentdate,
                                    (int)Enumeration.Proceedings.reject, (int)trnsId);
                                txn.InsertTxnHistory("S", (int)trnsId, (int)Enumeration.Proceedings.reject, user_id, sendBy.ToString(), (int)Enumeration.Proceedings.reject, Remarks, cust_id);
                            }
                        }
                    }
                    else
                        XtraMessageBox.Show("Transaction Disapproval not possible until you enter any remark", "Transaction Approval");
                }
                else
                    XtraMessageBox.Show("Select one or more transaction", "Transaction Approval");
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show( ex.Message, "Transaction Approval");
            }
            finally { LoadGrid(); DataCon.MainForm.LoadWorkspace(); }
        }

        /// <summary>
        /// Opens frmShowTransfer as a modal dialog listing the txn_ref of every checked row, with
        /// Reference left empty. It acts only on transfers; for the other kinds, checked rows
        /// produce no action and no message. The using block disposes the dialog after it closes.
        /// </summary>
        public void SelectData()
        {
            try
            {
                if (selection.SelectedCount > 0)
                {
                    if (String.Compare(radioGroup1.EditValue.ToString(), "transfer", false) == 0)
                    {
                        List<string> reference = new List<string>();
                        for (int i = 0; i < selection.SelectedCount; i++)
                        {
                            reference.Add((selection.GetSelectedRow(i) as DataRowView)["txn_ref"].ToString());
                        }
                        using (frmShowTransfer fst = new frmShowTransfer())
                        {
                            fst.Customer = cust_id;
                            fst.Reference = "";
                            fst.TxnList = reference;
                            fst.ShowDialog();
                        }
                    }
                }
                else
                    XtraMessageBox.Show("Select one or more transaction", "Transaction Approval");
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show( ex.Message, "Transaction Approval");
            }
        }

        private void frmAssetTranApp_Load(object sender, EventArgs e)
        {
            // This must come first: it creates gridTxn and selection, which LoadGrid and the
            // toolbar actions use.
            BuildGrid();
            // Sets transfer as the starting kind before the explicit load below.
            radioGroup1.EditValue = "transfer";
            LoadGrid();
            // From the main toolbar this form enables only Approve and Reject after
            // DisableMainButtons; Forward and Sent stay disabled.
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = true;
            DataCon.MainForm.iReject.Enabled = true;
            DataCon.MainForm.iForward.Enabled = false;
            DataCon.MainForm.iSent.Enabled = false;
        }

        private void frmAssetTranApp_Activated(object sender, EventArgs e)
        {
            // Repeats the toolbar setup from Load so the buttons are right again when the user
            // switches back to this MDI child. The grid is not reloaded here.
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = true;
            DataCon.MainForm.iReject.Enabled = true;
            DataCon.MainForm.iForward.Enabled = false;
            DataCon.MainForm.iSent.Enabled = false;
        }

        private void frmAssetTranApp_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataCon.DisableMainButtons();
            // Clearing the shared flag lets the next LoadForm show a form again instead of looking
            // one up.
            i = 0;
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of kind reloads the pending list for the new choice.
            LoadGrid();
        }


        /// <summary>
        /// building the  gridcontrol and gridview 
        /// </summary>
        private void BuildGrid()
        {
            // Actions read txn_ref, asset_code, txn_date and ID from these rows by name, so
            // renaming any of them breaks those lookups.
            List<String> columns = new List<string> { "txn_ref", "asset_code", "asset_name", "user_id", "txn_date", "ID" };
            DataTable storage = ClsGrid.GenerateTemplate(columns);
            // The grid is built here in code and placed in Panel2, under the radio group in
            // Panel1.
            gridTxn = ClsGrid.BuildGrid(storage, true, true);
            GridView gridView = (GridView)gridTxn.MainView;
            selection = new CheckMarkSelection(gridView);
            splitContainerControl1.Panel2.Controls.Add(gridTxn);
            // Double-clicking a row opens the transfer details through gv_DoubleClick.
            gridView.DoubleClick += new System.EventHandler(gv_DoubleClick);
        }
        private void gv_DoubleClick(object sender, EventArgs e)
        {
            GridView gridView = (GridView)sender;
            // A focused row is only the trigger. SelectData works from the checked rows, and with
            // none checked it shows the "Select one or more transaction" message instead.
            if (gridView.GetFocusedRow() != null)
                SelectData();
        }
        #endregion
        /// <summary>
        /// The IAction edit command has no effect on this form.
        /// </summary>
        public void EditData()
        {

        }

    }
}
