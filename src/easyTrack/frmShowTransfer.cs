/*
 * Displays asset transfer details, or mismatch details when Code is set, in a read-only grid, and
 * fills the From/To boxes on the right when a row is clicked. Before showing the form, callers set
 * Customer and either Code or TxnList. On Load, LoadData fills the shared dtshow table and binds
 * it to the grid, then LoadNames relabels the location captions. The row-click handler finds the
 * clicked txn_ref in dtshow and fills one of two field layouts, chosen again by whether Code is
 * null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace easyTrack
{
    public partial class frmShowTransfer : XtraForm
    {
        /// <summary>
        /// Stays null if no query returns a table; the row-click handler filters this table, not
        /// the grid's view.
        /// </summary>
        private DataTable dtshow = null;

        public frmShowTransfer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read only when Code is null; LoadData enumerates it, so it must be set in that case.
        /// </summary>
        public List<string> TxnList { get; set; }
        public string Customer { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// A non-null value selects mismatch mode in both LoadData and the row-click handler.
        /// </summary>
        public string Code { get; set; }

        public void LoadData()
        {
            if (Code != null)//only for mismatch
            {
                ClsAssetTransfer xfer = new ClsAssetTransfer();

                dtshow = xfer.ShowMismatchDetails(Customer, Code);

                // The grid is bound only when rows exist, so an empty result leaves the grid with
                // no data source.
                if (dtshow != null && dtshow.Rows.Count > 0)
                {
                    gridControl1.DataSource = dtshow;
                }
            }
            else
            {
                ClsAssetTransfer xfer = new ClsAssetTransfer();

                // Each transaction's rows are merged into the first table returned. For example,
                // with two refs the first call assigns dtshow and the second merges into it, so
                // the grid lists both.
                foreach (string txn in TxnList)
                {
                    if (dtshow == null)
                        dtshow = xfer.ShowTransferDetails(Customer, txn);
                    else
                        dtshow.Merge(xfer.ShowTransferDetails(Customer, txn));
                }

                if (dtshow != null && dtshow.Rows.Count > 0)
                {
                    gridControl1.DataSource = dtshow;
                }
            }
        }
        
        private void frmShowTransfer_Load(object sender, EventArgs e)
        {
            LoadData();
            LoadNames();
        }

        public void LoadNames()
        {
            // Overwrites the designer captions with the location names held in DataCon.
            labelBranch.Text = DataCon.BranchName;
            lblDiv.Text = DataCon.DivName;
            lblDept.Text = DataCon.DeptName;
            lblBuild.Text = DataCon.BuildName;
            lblRoom.Text = DataCon.RoomName;
        }

        private void gridView1_RowClick(object sender, RowClickEventArgs e)
        {
            GridView view = (GridView)sender;

            if (view.GetFocusedRow() != null)
            {
                // Single quotes in the ref are doubled so the DataTable.Select filter stays valid.
                // When several rows share a txn_ref, the first match supplies the details.
                DataRow[] rows = dtshow.Select("txn_ref='" + view.GetFocusedRowCellValue("txn_ref").ToString().Trim().Replace("'", "''") + "'");
                DataRow row = rows[0];

                if (Code != null)
                {
                    // Mismatch mode hides the branch, remarks and sender controls and fills only
                    // the building, department, division, room and custodian pairs.
                    labelBranch.Visible = false;
                    textBranch.Visible = false;
                    textBranchTo.Visible = false;
                    labelRemark.Visible = false;
                    labelUser.Visible = false;
                    textRem.Visible = false;
                    textUser.Visible = false;
                    
                    textBuild.Text = row["FROM_BUILDING"].ToString();
                    textBuildTo.Text = row["TO_BUILDING"].ToString();
                    textDept.Text = row["FROM_DEPARTMENT"].ToString();
                    textDeptTo.Text = row["TO_DEPARTMENT"].ToString();
                    textDiv.Text = row["FROM_DIVISION"].ToString();
                    textDivTo.Text = row["TO_DIVISION"].ToString();
                    textRoom.Text = row["FROM_ROOM"].ToString();
                    textRoomTo.Text = row["TO_ROOM"].ToString();
                    textCust.Text = row["FROM_CUSTODIAN"].ToString();
                    textCustTo.Text = row["TO_CUSTODIAN"].ToString();
                }
                else
                {
                    // Transfer mode shows those controls again and also fills the branch names,
                    // remarks and user_id.
                    labelBranch.Visible = true;
                    textBranch.Visible = true;
                    textBranchTo.Visible = true;
                    labelRemark.Visible = true;
                    labelUser.Visible = true;
                    textRem.Visible = true;
                    textUser.Visible = true;

                    textBranch.Text = row["FROM_BRANCHNAME"].ToString();
                    textBranchTo.Text = row["TO_BRANCHNAME"].ToString();
                    textBuild.Text = row["FROM_BUILDING"].ToString();
                    textBuildTo.Text = row["TO_BUILDING"].ToString();
                    textDept.Text = row["FROM_DEPARTMENT"].ToString();
                    textDeptTo.Text = row["TO_DEPARTMENT"].ToString();
                    textDiv.Text = row["FROM_DIVISION"].ToString();
                    textDivTo.Text = row["TO_DIVISION"].ToString();
                    textRoom.Text = row["FROM_ROOM"].ToString();
                    textRoomTo.Text = row["TO_ROOM"].ToString();
                    textCust.Text = row["FROM_CUSTODIAN"].ToString();
                    textCustTo.Text = row["TO_CUSTODIAN"].ToString();
                    textRem.Text = row["remarks"].ToString();
                    textUser.Text = row["user_id"].ToString();
                }
            }
        }
    }
}
