/*
 * Shows the current user's asset transactions in a grid and lets the user open one in its edit
 * dialog or forward it to another user. The radio group picks which kind is listed: transfers,
 * write-offs or disposals. Load builds the grid, selects "transfer" and fills the grid. Every
 * later radio change refills it through LoadGrid. SelectData and CloneData both act on the grid's
 * focused row, branch on the same radio value, and refill the grid and the main workspace in their
 * finally blocks. A static flag shared by LoadForm and FormClosing keeps a single instance shown
 * at a time.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
namespace easyTrack
{
    public class frmDraft : DevExpress.XtraEditors.XtraForm, IAction
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        /// <summary>
        /// The value -1 means no tab has been set; the getter reports it as 0. Unset returns 0,
        /// after ActiveTab = 2 it returns 2, and after ActiveTab = -1 it returns 0 again.
        /// </summary>
        private int activeTab = -1;
        public int ActiveTab
        {
            get
            {
                if (activeTab == -1)
                    return 0;
                return activeTab;
            }
            set
            {
                activeTab = value;
            }
        }

        //flag to check whether form is already called
        static int i = 0;
        /// <summary>
        /// txn supplies serial-number lookups, ad hoc queries and history inserts, while approve
        /// supplies the grid data and the send updates.
        /// </summary>
        private readonly ClsAssetaddon txn = new ClsAssetaddon();
        private readonly ClTxnapprove approve = new ClTxnapprove();
        /// <summary>
        /// Customer, user and company ids are read from DataCon once, in the constructor, and are
        /// not refreshed while the form stays open.
        /// </summary>
        private int comp_id;
        private string user_id;
        private string cust_id;
        /// <summary>
        /// Stays null until BuildGrid runs in the Load handler, so LoadGrid, ResetForm or NewData
        /// called before the form loads would throw NullReferenceException.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridTxn;

        public frmDraft(string tag)
        {
            InitializeComponent();
            Tag = tag;
            user_id = DataCon.UserId;
            cust_id = DataCon.CustomerId;
            comp_id = DataCon.CompanyId;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The split is vertical (Horizontal = false): the 26-pixel top panel holds the radio
        /// group, and the grid is added to the bottom panel later by BuildGrid. Item values differ
        /// from captions: value "disposal" is captioned Asset Write-Off and value "sale" is
        /// captioned Asset Disposal, and all code branches on the values.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.radioGroup1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(931, 450);
            this.splitContainerControl1.SplitterPosition = 26;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // radioGroup1
            // 
            this.radioGroup1.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioGroup1.Location = new System.Drawing.Point(0, 0);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.radioGroup1.Properties.Appearance.Options.UseFont = true;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem("transfer", "Asset Transfer"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("disposal", "Asset Write-Off"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("sale", "Asset Disposal")});
            this.radioGroup1.Size = new System.Drawing.Size(365, 26);
            this.radioGroup1.TabIndex = 0;
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // frmDraft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(931, 450);
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDraft";
            this.Text = "Draft";
            this.Load += new System.EventHandler(this.frmDraft_Load);
            this.Activated += new System.EventHandler(this.frmDraft_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDraft_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// initial form load
        /// </summary>
        public void LoadForm()
        {
            /*
             * The form loads only once
             * It is just brought to front afterwards
             * To prevent calling itself again
            */
            if (i == 0)
            {
                // i is static, so the flag is shared by every frmDraft instance. Only the first
                // LoadForm call shows a form, and later calls just make the open one the active
                // form. FormClosing resets i to 0 so the screen can be shown again.
                i = 1;
                // MdiParent is set before Show so the form opens as a child window of the main
                // form.
                MdiParent = DataCon.MainForm;
                Show();
            }
            else
                DataCon.ActiveForm = (XtraForm)Application.OpenForms[Name];
        }

        /// <summary>
        /// new data on parent form
        /// </summary>
        public void NewData()
        {
            // A new-data request here only reloads the grid for the currently selected transaction
            // kind.
            ResetForm();
        }

        /// <summary>
        /// Matches EditValue against the radio item values with a case-sensitive comparison
        /// (ignoreCase false). A value matching none of the three leaves the current DataSource in
        /// place, and a null EditValue throws on ToString.
        /// </summary>
        public void LoadGrid()
        {
            if (string.Compare(radioGroup1.EditValue.ToString(), "transfer", false) == 0)
                gridTxn.DataSource = approve.GetTransferForDraft(cust_id, user_id, comp_id);
            else if (string.Compare(radioGroup1.EditValue.ToString(), "disposal", false) == 0)
                gridTxn.DataSource = approve.GetDisposalForDraft(cust_id, user_id, comp_id);
            else if (string.Compare(radioGroup1.EditValue.ToString(), "sale", false) == 0)
                gridTxn.DataSource = approve.GetSaleForDraft(cust_id, user_id, comp_id);
        }

        /// <summary>
        /// resets the form
        /// </summary>
        public void ResetForm()
        {
            LoadGrid();
        }


        /// <summary>
        /// Returns the first column of the first row. If the reader has no rows, Read returns false
        /// and r[0] throws InvalidOperationException; a DBNull value makes Convert.ToInt32 throw
        /// InvalidCastException. The using block disposes the reader either way.
        /// </summary>
        public int GetTxnSlno(int refno, int id)
        {

            using (SqlDataReader r = txn.GetTxnSlno(cust_id, refno, id))
            {
                r.Read();
                return Convert.ToInt32(r[0]);
            }
        }

        /// <summary>
        /// Same pattern as GetTxnSlno, but the transfer lookup takes a string reference number.
        /// </summary>
        public int GetTransfrSlno(string refno, int id)
        {
            using (SqlDataReader r = txn.GetTransferSlno(cust_id, refno, id)) 
            {
                r.Read();
                return Convert.ToInt32(r[0]);
            }
        }

        /// <summary>
        /// Writes back to the txn header tbl
        /// </summary>
        public void CloneData()
        {
            try
            {
                // The cast relies on BuildGrid having created a grid whose main view is a
                // GridView.
                GridView gv = (GridView)gridTxn.MainView;

                //if any txn is not selected
                if (gv.GetFocusedRowCellValue("txn_ref") == null)
                {
                    // The return still runs the finally block, so the grid and workspace are
                    // reloaded even when nothing is selected.
                    XtraMessageBox.Show("Select a transaction to open", "Draft");
                    return;
                }

                //approval dialog form
                using ApprovalUserDialog d = new ApprovalUserDialog();

                // Any result other than OK falls to the else message below. On OK, each branch
                // looks up the serial number first because both the update and the history insert
                // need it, then updates and then writes history. If the update throws, no history
                // row is written. The (int)id unboxing needs the ID cell to hold a boxed int, and
                // any other type throws InvalidCastException, which the catch below reports.
                if (d.ShowDialog() == DialogResult.OK)
                {
                    //user to whom to send the transaction
                    string user = d.User;

                    //if type of transaction is transfer
                    if (string.Compare(radioGroup1.EditValue.ToString(), "transfer", false) == 0)
                    {
                        //the transaction referenece no
                        object tt_ref = gv.GetFocusedRowCellValue("txn_ref");

                        //the asset id
                        object id = gv.GetFocusedRowCellValue("ID");

                        //the txn slno
                        int slno = GetTransfrSlno(tt_ref.ToString(), (int)id);

                        //udpate the txn for approval
                        approve.UpdateForSendTransfer(user, slno, (int)Enumeration.Proceedings.progress, cust_id, (int)id, tt_ref.ToString());



                        //insert into transaction history
                        txn.InsertTxnHistory("T", (int)id, slno, user_id, user, (int)Enumeration.Proceedings.progress, "send", cust_id);
                    }

                    //if txn is sale
                    else if (string.Compare(radioGroup1.EditValue.ToString(), "sale", false) == 0)
                    {
                        //the asset id or txn reference
                        object id = gv.GetFocusedRowCellValue("ID");

                        //get txn slno
                        int slno = GetTxnSlno((int)id, (int)id);

                        //update the txn for approval
                        approve.UpdateForSend(user, slno, (int)Enumeration.Proceedings.progress, cust_id, (int)id, (int)id, 0);



                        //insert into transaction history
                        txn.InsertTxnHistory("S", (int)id, slno, user_id, user, (int)Enumeration.Proceedings.progress, "send", cust_id);
                    }

                    //if txn is disposal
                    else if (string.Compare(radioGroup1.EditValue.ToString(), "disposal", false) == 0)
                    {
                        //the asset id or txn reference
                        object id = gv.GetFocusedRowCellValue("ID");

                        // As in the sale branch, the asset ID is passed as both the reference
                        // number and the id; only the transfer branch uses txn_ref for the lookup.
                        int slno = GetTxnSlno((int)id, (int)id);

                        //update the txn for approval
                        approve.UpdateForSend(user, slno, (int)Enumeration.Proceedings.progress, cust_id, (int)id, (int)id, 0);



                        //insert into transaction history
                        txn.InsertTxnHistory("D", (int)id, slno, user_id, user, (int)Enumeration.Proceedings.progress, "send", cust_id);

                    }
                }
                else
                    XtraMessageBox.Show("Forward transaction not possible until you select an user", "Draft");
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so the finally block still
                // reloads the screens.
                XtraMessageBox.Show(ex.Message, "Draft");
            }
          
            finally
            {
                // Runs after success, cancellation, the early return and errors alike, refreshing
                // this grid and then the main form's workspace.
                LoadGrid();
                DataCon.MainForm.LoadWorkspace();
            }
        }

        /// <summary>
        /// Saving data
        /// </summary>
        public void SaveData()
        { }

        /// <summary>
        /// Deleting data
        /// </summary>
        public void DeleteData()
        { }

        /// <summary>
        /// selecting data from grid
        /// </summary>
        public void SelectData()
        {
            try
            {
                // These defaults apply when tbl_fa_asset_txn has no row for the ID: Amount stays 0
                // and Remark stays empty.
                double Amount = 0;
                string Remark = string.Empty;
                DataRow dr = null;
                GridView gv = (GridView)gridTxn.MainView;

                //if any txn is not selected
                if (gv.GetFocusedRowCellValue("ID") == null)
                {
                    // As in CloneData, returning here still triggers the finally reload.
                    XtraMessageBox.Show("Select a transaction to open", "Draft");
                    return;
                }

                // Convert.ToInt32 accepts any convertible cell type, unlike the unboxing casts in
                // CloneData that require an int.
                int id = Convert.ToInt32(gv.GetFocusedRowCellValue("ID"));

                // The integer id is formatted into the Ref_No filter, for example 42 gives "where
                // Ref_No=42". Only the first returned row is read.
                DataTable dtStatus = txn.GetValues(string.Format("select txn_amount,remarks from tbl_fa_asset_txn where Ref_No={0}", id));

                if (dtStatus.Rows.Count > 0)
                {
                    DataRow r = dtStatus.Rows[0];

                    Amount = Convert.ToDouble(r["txn_amount"]);
                    Remark = r["remarks"].ToString();
                }

                // The switch uses the same case-sensitive radio values as LoadGrid. Any other
                // value opens no dialog, but the finally block still reloads.
                switch (radioGroup1.EditValue.ToString())
                {
                    case "transfer":
                        // create the table
                        DataTable table = new DataTable();
                        // Columns created with only a name default to string, so assigned values
                        // are stored as text, for example id 42 becomes "42".
                        DataColumnCollection columns = table.Columns;
                        columns.AddRange(new DataColumn[] { new DataColumn("txn_ref"), 
                                                            new DataColumn("asset_code"), 
                                                            new DataColumn("asset_name"),
                                                            new DataColumn("user_id"),
                                                            new DataColumn("ID"),
                                                            new DataColumn("Branch_Code"),
                                                            new DataColumn("division_id"),
                                                            new DataColumn("dept_id"),
                                                            new DataColumn("building_id"),
                                                            new DataColumn("room_id"),
                                                            new DataColumn("custodian_id"),
                                                            new DataColumn("Branch_Code_to"),
                                                            new DataColumn("division_id_to"),
                                                            new DataColumn("dept_id_to"),
                                                            new DataColumn("building_id_to"),
                                                            new DataColumn("room_id_to"),
                                                            new DataColumn("custodian_id_to"),
                                                            new DataColumn("remarks")
                                                        });
                        dr = table.NewRow();

                        dr["txn_ref"] = gv.GetFocusedRowCellValue("txn_ref");
                        dr["asset_code"] = gv.GetFocusedRowCellValue("asset_code");
                        dr["asset_name"] = gv.GetFocusedRowCellValue("asset_name");
                        dr["user_id"] = gv.GetFocusedRowCellValue("user_id");
                        dr["ID"] = id;

                        //get assets transfer info
                        using (DataTable dt = txn.GetValues(string.Format("select division_id_fr,dept_id_fr,building_id_fr,room_id_fr,custodian_fr,division_id_to,dept_id_to,building_id_to,room_id_to,custodian_to,branch_fr,branch_to,remarks from tbl_fa_asset_trnsfr where ID={0}", id)))
                        {
                            // Throws IndexOutOfRangeException if tbl_fa_asset_trnsfr has no row
                            // for the ID, and the catch reports it. The _fr source columns map to
                            // the unsuffixed dialog columns, and the _to columns keep their
                            // suffix. Remarks here come from the transfer table, not from the
                            // Remark read earlier.
                            DataRow r = dt.Rows[0];

                            dr["Branch_Code"] = r["branch_fr"];
                            dr["division_id"] = r["division_id_fr"];
                            dr["dept_id"] = r["dept_id_fr"];
                            dr["building_id"] = r["building_id_fr"];
                            dr["room_id"] = r["room_id_fr"];
                            dr["custodian_id"] = r["custodian_fr"];

                            dr["Branch_Code_to"] = r["branch_to"];
                            dr["division_id_to"] = r["division_id_to"];
                            dr["dept_id_to"] = r["dept_id_to"];
                            dr["building_id_to"] = r["building_id_to"];
                            dr["room_id_to"] = r["room_id_to"];
                            dr["custodian_id_to"] = r["custodian_to"];
                            dr["remarks"] = r["remarks"];
                        }

                        table.Rows.Add(dr);

                        // The single-row table is handed to the modal dialog with EditMode set,
                        // and the dialog is disposed when the using block ends.
                        using (AssetTransferDialog d = new AssetTransferDialog())
                        {
                            d.Data = table;
                            d.EditMode = true;
                            d.ShowDialog();
                        }
                        break;

                    // The sale table adds txn_amount from Amount, which is 0 when no
                    // tbl_fa_asset_txn row was found.
                    case "sale":
                        // create the table for sale/transfer of asset
                        DataTable dtSale = new DataTable();
                        DataColumnCollection cSale = dtSale.Columns;
                        cSale.AddRange(new DataColumn[] { new DataColumn("txn_ref"), 
                                                            new DataColumn("asset_code"), 
                                                            new DataColumn("asset_name"),
                                                            new DataColumn("user_id"),
                                                            new DataColumn("ID"),
                                                            new DataColumn("txn_amount"),
                                                            new DataColumn("remarks")
                                                        });

                        dr = dtSale.NewRow();

                        dr["txn_ref"] = gv.GetFocusedRowCellValue("txn_ref");
                        dr["asset_code"] = gv.GetFocusedRowCellValue("asset_code");
                        dr["asset_name"] = gv.GetFocusedRowCellValue("asset_name");
                        dr["user_id"] = gv.GetFocusedRowCellValue("user_id");
                        dr["ID"] = id;
                        dr["txn_amount"] = Amount;
                        dr["remarks"] = Remark;
                        dtSale.Rows.Add(dr);

                        using (AssetSaleDialog d = new AssetSaleDialog() { Data = dtSale, EditMode = true })
                            d.ShowDialog();
                        break;

                    // The disposal table carries only remarks beyond the common identifying
                    // columns and has no amount.
                    case "disposal":
                        // create the table
                        DataTable dtDisposal = new DataTable();
                        DataColumnCollection cDisposal = dtDisposal.Columns;
                        cDisposal.AddRange(new DataColumn[] { new DataColumn("txn_ref"), 
                                                            new DataColumn("asset_code"), 
                                                            new DataColumn("asset_name"),
                                                            new DataColumn("user_id"),
                                                            new DataColumn("ID"),
                                                            new DataColumn("remarks")
                                                        });

                        dr = dtDisposal.NewRow();

                        dr["txn_ref"] = gv.GetFocusedRowCellValue("txn_ref");
                        dr["asset_code"] = gv.GetFocusedRowCellValue("asset_code");
                        dr["asset_name"] = gv.GetFocusedRowCellValue("asset_name");
                        dr["user_id"] = gv.GetFocusedRowCellValue("user_id");
                        dr["ID"] = id;
                        dr["remarks"] = Remark;
                        dtDisposal.Rows.Add(dr);

                        using (AssetDisposalDialog d = new AssetDisposalDialog() { Data = dtDisposal, EditMode = true })
                            d.ShowDialog();
                        break;
                }
            }
            catch (Exception ex)
            {
                // As in CloneData, the message replaces any rethrow and the finally block still
                // refreshes both screens.
                XtraMessageBox.Show(ex.Message, "Draft");
            }
            finally
            {
                LoadGrid();
                DataCon.MainForm.LoadWorkspace();
            }
        }

        /// <summary>
        /// Editing data
        /// </summary>
        public void EditData()
        { }

        /// <summary>
        /// form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDraft_Load(object sender, EventArgs e)
        {
            // BuildGrid must run before anything calls LoadGrid, because LoadGrid sets
            // gridTxn.DataSource and gridTxn is created here.
            BuildGrid();
            radioGroup1.EditValue = "transfer";
            LoadGrid();

            // After disabling the main buttons, only iOpen and iSent are switched back on for this
            // screen.
            DataCon.DisableMainButtons();
            DataCon.MainForm.iOpen.Enabled = true;
            DataCon.MainForm.iSent.Enabled = true;
        }

        /// <summary>
        /// form activated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDraft_Activated(object sender, EventArgs e)
        {
            // Repeats the Load button setup so the same buttons come back whenever the user
            // switches back to this child window.
            DataCon.DisableMainButtons();
            DataCon.MainForm.iOpen.Enabled = true;
            DataCon.MainForm.iSent.Enabled = true;
        }

        /// <summary>
        /// form closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDraft_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Resetting the static flag lets the next LoadForm call show a form again instead of
            // only activating one.
            DataCon.DisableMainButtons();
            i = 0;
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of transaction kind refills the grid from the matching approve query.
            LoadGrid();
        }

        private void BuildGrid()
        {
            // The template lists the five columns the grid shows, and SelectData and CloneData
            // read the same names from the focused row.
            DataTable dt = ClsGrid.GenerateTemplate(new List<string>() { "txn_ref", 
                                                                         "asset_code",
                                                                         "asset_name",
                                                                         "user_id",
                                                                         "ID"
                                                                      });
            gridTxn = ClsGrid.BuildGrid(dt, false, true);
            GridView gv = (GridView)gridTxn.MainView;
            // The grid goes into the bottom panel, under the radio group in the top panel.
            splitContainerControl1.Panel2.Controls.Add(gridTxn);
            gv.DoubleClick += new EventHandler(gv_DoubleClick);
        }

        private void gv_DoubleClick(object sender, EventArgs e)
        {
            GridView gv = (GridView)sender;
            // A double-click with no focused row, such as on an empty grid, does nothing.
            // Otherwise it opens the row through SelectData.
            if (gv.GetFocusedRow() != null)
                SelectData();
        }
    }
}
