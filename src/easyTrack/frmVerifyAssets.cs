/*
 * Lists assets whose stock-take record disagrees with the asset register, by location or by
 * status, and lets the user reconcile the checked rows. The radio group drives LoadGrid, which
 * rebuilds the grid columns, a fresh CheckMarkSelection and the data source for the chosen mode.
 * SaveData walks the checked rows. In location mode it inserts a transfer record built from the
 * register row (source) and the stock-take row (destination). In status mode it copies the
 * stock-take status onto the asset. A static flag shared by all instances keeps LoadForm from
 * showing a second copy while one is open.
 */
namespace easyTrack
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmVerifyAssets : XtraForm, IAction
    {
        /// <summary>
        /// Shared by every instance. LoadForm sets it to 1 when it shows the form, and FormClosing
        /// clears it back to 0.
        /// </summary>
        private static int i = 0;
        /// <summary>
        /// Shared helper used by the static GetTxnRefNo and by SaveData for lookups, inserts,
        /// stock-take updates and event logging.
        /// </summary>
        private static ClsAssetTransfer assettransfer = new ClsAssetTransfer();
        private SplitContainerControl splitContainerControl1;
        private RadioGroup radioGroup1;
        private GridControl gridTxn;
        private GridView viewTxn;
        private SimpleButton btnTransfer;
        private IContainer components = null;
        private DataCon dc = new DataCon();
        private GridColumn gc;
        /// <summary>
        /// Replaced on every bind, so SaveData and SelectData always read the checks made against
        /// the grid that is currently shown.
        /// </summary>
        private CheckMarkSelection selection;

        public frmVerifyAssets(string tag)
        {
            this.InitializeComponent();
            base.Tag = tag;
        }

        private void BindGridForLoacationMismatch()
        {
            this.viewTxn.Columns.Clear();
            this.selection = new CheckMarkSelection(this.viewTxn);
            this.viewTxn.BeginUpdate();
            // The field names "stockbarcode" and "Asset_Name" must match the result columns of
            // GetMismatchLoc, or these columns stay empty.
            this.gc = this.viewTxn.Columns.AddVisible("stockbarcode");
            this.gc.Caption = "Asset Code";
            this.gc = this.viewTxn.Columns.AddVisible("Asset_Name");
            this.gc.Caption = "Asset Name";
            this.viewTxn.EndUpdate();
            ClsAsset asset = new ClsAsset();
            this.gridTxn.DataSource = asset.GetMismatchLoc(DataCon.CustomerId, DataCon.CompanyId);
        }

        private void BindGridForStatusMismatch()
        {
            this.viewTxn.Columns.Clear();
            this.selection = new CheckMarkSelection(this.viewTxn);
            this.viewTxn.BeginUpdate();
            this.gc = this.viewTxn.Columns.AddVisible("stockbarcode");
            this.gc.Caption = "Asset Code";
            this.gc = this.viewTxn.Columns.AddVisible("Asset_Name");
            this.gc.Caption = "Asset Name";
            this.gc = this.viewTxn.Columns.AddVisible("Old");
            this.gc.Caption = "Old Status";
            this.gc = this.viewTxn.Columns.AddVisible("New");
            this.gc.Caption = "New Status";
            this.viewTxn.EndUpdate();
            // The left join to the asset's status keeps assets with no status in the list. The
            // inner join on the stock-take status drops rows whose status has no match in
            // tbl_fa_status. isnull(...,0) lets a null be compared with a value: asset null and
            // stock-take 3 gives 0 <> 3, so the row is listed, while null against null gives 0 = 0
            // and is hidden.
            this.gridTxn.DataSource = new DataCon().RunQuery("select take.stockbarcode,asset.Asset_Name,asset1.Status_Name as Old,take1.Status_Name as New from tbl_fa_stock_take take join  tbl_fa_asset asset on take.stockbarcode=asset.asset_code left outer join tbl_fa_status asset1 on asset.Status=asset1.status_id join  tbl_fa_status take1 on take.Status=take1.Status_Id where (isnull(asset.Status,0) <> isnull(take.Status,0)) and asset.Customer_Id=@param and asset.Company_Id=@param2", new string[] { "@param", "@param2" }, new object[] { DataCon.CustomerId, DataCon.CompanyId });
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            this.SaveData();
        }

        public void CloneData()
        {
        }

        public void DeleteData()
        {
        }

        public void EditData()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads only the first column of the first row returned by GetTransId; SaveData passes
        /// this number to InsertAssetTransfer for every row it transfers.
        /// </summary>
        private static int GetId()
        {
            ClsAssetTransfer transfer = new ClsAssetTransfer();
            using (SqlDataReader reader = transfer.GetTransId(DataCon.CustomerId))
            {
                reader.Read();
                return Convert.ToInt32(reader[0]);
            }
        }

        /// <summary>
        /// With no transfer rows for the customer, returns "TRFR000000". Otherwise it strips the
        /// four-character prefix from the latest number, adds one and pads to six digits:
        /// "TRFR000041" gives 41 + 1 = 42, then "TRFR000042". PadLeft never truncates, so 999999 +
        /// 1 gives seven digits. Each call queries the database again, so the number only advances
        /// once the previous insert is stored.
        /// </summary>
        public static string GetTxnRefNo()
        {
            string lastRefNo = "TRFR000000";
            using (DataTable assetTransferCount = assettransfer.GetAssetTransferCount(DataCon.CustomerId))
            {
                string txnRefNo = lastRefNo;
                if (assetTransferCount.Rows.Count > 0)
                {
                    using (SqlDataReader reader = assettransfer.GetAutoAssetTransferNo(DataCon.CustomerId))
                    {
                        reader.Read();
                        lastRefNo = reader[0].ToString();
                        txnRefNo = lastRefNo.Substring(4);
                        string nextRefNo = (Convert.ToInt32(txnRefNo) + 1).ToString();
                        nextRefNo = "TRFR" + nextRefNo.PadLeft(6, '0');
                        txnRefNo = nextRefNo;
                    }
                }
                return txnRefNo;
            }
        }

        private void InitializeComponent()
        {
            this.splitContainerControl1 = new SplitContainerControl();
            this.btnTransfer = new SimpleButton();
            this.radioGroup1 = new RadioGroup();
            this.gridTxn = new GridControl();
            this.viewTxn = new GridView();
            this.splitContainerControl1.BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.radioGroup1.Properties.BeginInit();
            this.gridTxn.BeginInit();
            this.viewTxn.BeginInit();
            base.SuspendLayout();
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.btnTransfer);
            this.splitContainerControl1.Panel1.Controls.Add(this.radioGroup1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.gridTxn);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new Size(884, 378);
            this.splitContainerControl1.SplitterPosition = 26;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = "splitContainerControl1";
            this.btnTransfer.Location = new Point(303, 3);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new Size(139, 23);
            this.btnTransfer.TabIndex = 1;
            this.btnTransfer.Text = "simpleButton1";
            this.btnTransfer.Click += new EventHandler(this.btnTransfer_Click);
            this.radioGroup1.Dock = DockStyle.Left;
            this.radioGroup1.Location = new Point(0, 0);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Appearance.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.radioGroup1.Properties.Appearance.Options.UseFont = true;
            this.radioGroup1.Properties.Items.AddRange(new RadioGroupItem[] { new RadioGroupItem("location", "Location Mismatch"), new RadioGroupItem("status", "Status Mismatch") });
            this.radioGroup1.Size = new Size(297, 26);
            this.radioGroup1.TabIndex = 0;
            this.radioGroup1.SelectedIndexChanged += new EventHandler(this.radioGroup1_SelectedIndexChanged);
            this.gridTxn.Dock = DockStyle.Fill;
            this.gridTxn.Location = new Point(0, 0);
            this.gridTxn.MainView = this.viewTxn;
            this.gridTxn.Name = "gridTxn";
            this.gridTxn.Size = new Size(884, 347);
            this.gridTxn.TabIndex = 17;
            this.gridTxn.ViewCollection.AddRange(new BaseView[] { this.viewTxn });
            this.viewTxn.GridControl = this.gridTxn;
            this.viewTxn.Name = "viewTxn";
            this.viewTxn.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.viewTxn.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            this.viewTxn.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewTxn.OptionsView.ShowGroupPanel = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(884, 378);
            base.Controls.Add(this.splitContainerControl1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmVerifyAssets";
            this.Text = "Verified Assets";
            base.Load += new EventHandler(this.frmVerifyAssets_Load);
            base.Activated += new EventHandler(this.frmVerifyAssets_Activated);
            base.FormClosing += new FormClosingEventHandler(this.frmVerifyAssets_FormClosing);
            this.splitContainerControl1.EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.radioGroup1.Properties.EndInit();
            this.gridTxn.EndInit();
            this.viewTxn.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Runs each time the form regains focus, so the main window's buttons and Approve stay
        /// disabled even after another form has enabled them.
        /// </summary>
        private void frmVerifyAssets_Activated(object sender, EventArgs e)
        {
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
        }

        /// <summary>
        /// Clearing the flag lets the next LoadForm call show a new instance.
        /// </summary>
        private void frmVerifyAssets_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataCon.DisableMainButtons();
            i = 0;
        }

        private void frmVerifyAssets_Load(object sender, EventArgs e)
        {
            // The mode must be set before LoadGrid runs, because LoadGrid calls ToString on
            // EditValue.
            this.radioGroup1.EditValue = "location";
            this.LoadGrid();
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
        }

        /// <summary>
        /// On the first call the form becomes an MDI child and is shown. Later calls only point
        /// DataCon.ActiveForm at the open form, found in Application.OpenForms by this form's Name.
        /// </summary>
        public void LoadForm()
        {
            if (i == 0)
            {
                i = 1;
                base.MdiParent = DataCon.MainForm;
                base.Show();
            }
            else
            {
                DataCon.ActiveForm = (XtraForm)Application.OpenForms[Name];
            }
        }

        public void LoadGrid()
        {
            // These strings are the values of the two RadioGroupItems. Any other value leaves the
            // button text and the grid as they were.
            if (this.radioGroup1.EditValue.ToString() == "location")
            {
                this.btnTransfer.Text = "Asset Transfer";
                this.BindGridForLoacationMismatch();
            }
            else if (this.radioGroup1.EditValue.ToString() == "status")
            {
                this.btnTransfer.Text = "Change Status";
                this.BindGridForStatusMismatch();
            }
        }

        public void NewData()
        {
            this.ResetForm();
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadGrid();
        }

        public void ResetForm()
        {
            this.LoadGrid();
        }

        public void SaveData()
        {
            string message = "";
            try
            {
                // With nothing checked, the method returns without a message and without
                // reloading.
                if (this.selection.SelectedCount <= 0)
                {
                    return;
                }
                // Drops the time of day by formatting the date and parsing it back. The same value
                // is used as the transfer date, the creation date and the log time.
                DateTime time = Convert.ToDateTime(DateTime.Now.ToString("dd/MMM/yyyy"));
                if (this.radioGroup1.EditValue.ToString().Equals("location"))
                {
                    for (int index = 0; index < this.selection.SelectedCount; index++)
                    {
                        object materialCode = (this.selection.GetSelectedRow(index) as DataRowView)["stockbarcode"];
                        DataTable assetForMatching = assettransfer.GetAssetforMatching(materialCode.ToString());
                        DataTable stocktakeMatching = assettransfer.GetstocktakeMatching(materialCode.ToString());
                        // Both lookups must return at least one row. If either is empty, the
                        // exception is caught below: rows already processed in this loop stay
                        // saved, and the grid is not reloaded.
                        DataRow assetRow = assetForMatching.Rows[0];
                        DataRow stocktakeRow = stocktakeMatching.Rows[0];
                        string assetCode = assetRow["ASSET_CODE"].ToString();
                        string divisionSrc = assetRow["DIVISION_ID"].ToString();
                        string deptSrc = assetRow["DEPT_ID"].ToString();
                        string buildingSrc = assetRow["BUILDING_ID"].ToString();
                        string roomSrc = assetRow["ROOM_ID"].ToString();
                        string custodian = assetRow["CUSTODIAN_ID"].ToString();
                        string branchSrc = assetRow["Branch_ID"].ToString();
                        string divisionDest = stocktakeRow["DIV"].ToString();
                        string deptDest = stocktakeRow["DEPT"].ToString();
                        string buildingDest = stocktakeRow["BLDG"].ToString();
                        string roomDest = stocktakeRow["ROOM"].ToString();
                        string custodianDest = stocktakeRow["CUSTODIAN"].ToString();
                        string branchDest = stocktakeRow["branch"].ToString();
                        // An empty source or destination field becomes "" after ToString, and
                        // Convert.ToInt32 throws on it, ending the loop in the same way. An empty
                        // result string is treated as success.
                        string result = assettransfer.InsertAssetTransfer(GetTxnRefNo(), assetCode, time, Convert.ToInt32(divisionSrc), Convert.ToInt32(deptSrc), Convert.ToInt32(buildingSrc), Convert.ToInt32(roomSrc), Convert.ToInt32(custodian), Convert.ToInt32(divisionDest), Convert.ToInt32(deptDest), Convert.ToInt32(buildingDest), Convert.ToInt32(roomDest), Convert.ToInt32(custodianDest), "Asset transfered from PDA", "N", DataCon.UserId, time, DataCon.CustomerId, DataCon.UserId, Convert.ToInt32(branchSrc), Convert.ToInt32(branchDest), GetId(), DataCon.UserId, 1, 0);
                        if (result.Equals(""))
                        {
                            // Sets row_status to 2 on the stock-take row after a successful
                            // insert; single quotes in the barcode are doubled before being
                            // concatenated into the SQL.
                            assettransfer.updatestoketake("update TBL_FA_STOCK_TAKE set row_status=2 where stockbarcode='" + materialCode.ToString().Replace("'", "''") + "'");
                            assettransfer.LogEvent(time, DataCon.UserId, "Asset transfered", DataCon.CustomerId);
                        }
                    }
                    // The message is the same however many inserts succeeded.
                    message = "Asset[s] transfered from PDA";
                }
                else if (this.radioGroup1.EditValue.ToString().Equals("status"))
                {
                    for (int index = 0; index < this.selection.SelectedCount; index++)
                    {
                        object materialCode = (this.selection.GetSelectedRow(index) as DataRowView)["stockbarcode"];
                        string code = materialCode.ToString().Replace("'", "''");
                        // Takes the status from the stock-take record and writes it, trimmed, onto
                        // the register row with the same code.
                        object status = this.dc.RunScalar("select status from tbl_fa_stock_take where stockbarcode='" + code + "'");
                        string query = "update tbl_fa_asset set status='" + status.ToString().Trim().Replace("'", "''") + "' where asset_code='" + code + "'";
                        int affected = this.dc.RunCommand(query);
                        // Logs only when at least one asset row was actually updated.
                        if (affected > 0)
                        {
                            assettransfer.LogEvent(time, DataCon.UserId, "Asset status changed", DataCon.CustomerId);
                        }
                    }
                    message = "Asset[s] status changed";
                }
                XtraMessageBox.Show(message, "Verified Assets");
                // Rebinds the current mode. In status mode, updated assets now match their
                // stock-take status, so they leave the list.
                this.LoadGrid();
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message, "Verified Assets");
            }
        }

        /// <summary>
        /// Only location mode has a detail view. With rows checked in status mode this does
        /// nothing, and with nothing checked it shows a prompt.
        /// </summary>
        public void SelectData()
        {
            try
            {
                if (this.selection.SelectedCount > 0)
                {
                    if (this.radioGroup1.EditValue.ToString().Equals("location"))
                    {
                        using (frmShowTransfer transfer = new frmShowTransfer())
                        {
                            transfer.Text = "Location Mismatch Details";
                            transfer.Customer = DataCon.CustomerId;
                            // Only the first checked row's barcode is passed to the dialog, even
                            // when several rows are checked.
                            object materialCode = (this.selection.GetSelectedRow(0) as DataRowView)["stockbarcode"];
                            transfer.Code = materialCode.ToString();
                            transfer.ShowDialog();
                            return;
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show("Select one or more transaction", "Verified Assets");
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(exception.Message);
            }
        }
    }
}
