/*
 * Fills paired from and to lookups for six location levels from the customer's lists, seeds them
 * from a draft row or from the asset's current record, and on Save turns the twelve chosen ids
 * into one call that inserts or rewrites a transfer draft. Load must run first, because it sets
 * the lookups' sources and values that Save reads back through Ids. Both handlers read
 * Data.Rows[0], so Data needs at least one row before the dialog is shown. Save reports any
 * failure in a message box and closes the dialog with OK only when the write succeeded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace easyTrack
{
    /// <summary>
    /// Transfer of the asset in Data to another branch, division, department, building, room and
    /// custodian, as a draft for approval. With EditMode Data is a draft from frmDraft (txn_ref,
    /// ID, the from ids Branch_Code, division_id, dept_id, building_id, room_id, custodian_id, the
    /// same with "_to", remarks) and Save rewrites it; otherwise Data holds the asset (asset_code,
    /// asset_name), the from location is where the asset is now, and Save adds the draft.
    /// </summary>
    public partial class AssetTransferDialog : XtraForm
    {
        public AssetTransferDialog()
        {
            InitializeComponent();
        }

        public DataTable Data { get; set; }
        /// <summary>
        /// Set this before the form loads, because Load branches on it to pick where the ids come
        /// from.
        /// </summary>
        public bool EditMode { get; set; }
        ClsAssetTransfer transfer = new ClsAssetTransfer();

        /// <summary>
        /// The from and to lookups, in the order branch, division, department, building, room,
        /// custodian.
        /// </summary>
        LookUpEdit[] From { get { return new LookUpEdit[] { branchFrom, divFrom, deptFrom, buildFrom, roomFrom, custFrom }; } }
        /// <summary>
        /// A new array is built on each get. Its indices match From: 0 is branch and 5 is
        /// custodian, the order that Bind, SetIds and Save's fr and to arrays rely on.
        /// </summary>
        LookUpEdit[] To { get { return new LookUpEdit[] { branchTo, divTo, deptTo, buildTo, roomTo, custTo }; } }

        private void AssetTransferDialog_Load(object sender, EventArgs e)
        {
            labelBranch.Text = DataCon.BranchName;
            labelDiv.Text = DataCon.DivName;
            labelDept.Text = DataCon.DeptName;
            labelBuild.Text = DataCon.BuildName;
            labelRoom.Text = DataCon.RoomName;
            // Each level's list is bound to both its from and its to lookup, so both sides offer
            // the same choices. The value members are the id columns that SetIds fills and Ids
            // reads.
            Bind(0, new ClsBranch().GetBranch(DataCon.CustomerId), "Branch_Name", "Branch_Code");
            Bind(1, new ClsDivision().GetDivision(DataCon.CustomerId), "division_name", "division_id");
            Bind(2, new ClsDepartment().GetDepartment(DataCon.CustomerId), "department_name", "department_id");
            Bind(3, new ClsBuilding().GetBuilding(DataCon.CustomerId), "building_name", "building_id");
            Bind(4, new ClsRoom().GetRoom(DataCon.CustomerId), "room_name", "room_id");
            Bind(5, new ClsCustodian().GetCustodian(DataCon.CustomerId), "custodian_name", "custodian_id");

            // This row is read before the mode branch, so a draft row must also carry asset_code
            // and asset_name.
            DataRow dr = Data.Rows[0];
            textCode.Text = dr["asset_code"].ToString();
            textName.Text = dr["asset_name"].ToString();
            dateTransfer.DateTime = DateTime.Now.Date;
            if (EditMode)
            {
                SetIds(From, dr, "Branch_Code", "division_id", "dept_id", "building_id", "room_id", "custodian_id");
                SetIds(To, dr, "Branch_Code_to", "division_id_to", "dept_id_to", "building_id_to", "room_id_to", "custodian_id_to");
                textRem.Text = dr["remarks"].ToString();
            }
            else
            {
                // Takes the first row of the asset's record. Rows[0] throws if the code finds no
                // row, and Load does not catch it.
                DataRow at = transfer.GetAssetforMatching(textCode.Text).Rows[0];
                SetIds(From, at, "Branch_ID", "DIVISION_ID", "DEPT_ID", "BUILDING_ID", "ROOM_ID", "CUSTODIAN_ID");
                // To starts equal to From, so only the levels the user changes differ. A level
                // left alone is saved with the same id on both sides.
                SetIds(To, at, "Branch_ID", "DIVISION_ID", "DEPT_ID", "BUILDING_ID", "ROOM_ID", "CUSTODIAN_ID");
            }
        }

        private void Bind(int level, DataTable list, string display, string value)
        {
            foreach (LookUpEdit l in new LookUpEdit[] { From[level], To[level] })
            {
                l.Properties.DataSource = list;
                l.Properties.DisplayMember = display;
                l.Properties.ValueMember = value;
            }
        }

        private static void SetIds(LookUpEdit[] edits, DataRow row, params string[] columns)
        {
            // Columns pair with edits by position, so callers pass one column per lookup in
            // branch-to-custodian order. Fewer columns throw IndexOutOfRangeException.
            for (int i = 0; i < edits.Length; i++)
                edits[i].EditValue = row[columns[i]];
        }

        private static int[] Ids(LookUpEdit[] edits)
        {
            // Convert.ToInt32 turns a null EditValue into 0 but throws on DBNull or non-numeric
            // text. Inside Save this reaches the catch and shows as an error message.
            return Array.ConvertAll(edits, l => Convert.ToInt32(l.EditValue));
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                string q;
                string assetCode = textCode.Text.Trim();
                int[] fr = Ids(From), to = Ids(To);
                // Today's date with no time part. It is used as the update and log date and is
                // kept apart from the transfer date the user picks.
                DateTime dat = Convert.ToDateTime(DateTime.Now.ToString("dd/MMM/yyyy"));
                if (EditMode)
                {
                    DataRow dr = Data.Rows[0];
                    // Index 0 (branch) goes after the user arguments, while indices 1 to 5 come
                    // first. The draft keeps its own txn_ref and ID.
                    q = transfer.UpdateAssetTransfer(dr["txn_ref"].ToString(), assetCode, dateTransfer.DateTime, fr[1], fr[2], fr[3], fr[4], fr[5], to[1], to[2], to[3], to[4], to[5],
                        textRem.Text, "N", DataCon.UserId, dat, DataCon.CustomerId, DataCon.UserId, fr[0], to[0], Convert.ToInt32(dr["ID"]), DataCon.UserId, 1, 0);
                }
                else
                {
                    // Any row that ChkTransaction returns for this asset and customer stops the
                    // save.
                    if (transfer.ChkTransaction(assetCode, DataCon.CustomerId).Rows.Count > 0)
                        throw new ApplicationException("Asset :" + assetCode + " already has a transfer waiting for approval");
                    int id;
                    // The first column of the reader's first row becomes the new draft's id. The
                    // using block disposes the reader before the insert runs.
                    using (SqlDataReader dr = transfer.GetTransId(DataCon.CustomerId)) { dr.Read(); id = Convert.ToInt32(dr[0]); }
                    q = transfer.InsertAssetTransfer(frmVerifyAssets.GetTxnRefNo(), assetCode, dateTransfer.DateTime, fr[1], fr[2], fr[3], fr[4], fr[5], to[1], to[2], to[3], to[4], to[5],
                        textRem.Text, "N", DataCon.UserId, dat, DataCon.CustomerId, DataCon.UserId, fr[0], to[0], id, DataCon.UserId, 1, 0);
                }
                // An empty result counts as success. Any other text is thrown, so it reaches the
                // same error box as exceptions do.
                if (!q.Equals(""))
                    throw new ApplicationException(q);
                string msg = "Transfer of Asset :" + assetCode + " saved as draft";
                DataCon.LogEvent(dat, DataCon.UserId, msg, DataCon.CustomerId);
                XtraMessageBox.Show(msg, "Asset Transfer");
                // Setting DialogResult closes the modal dialog with OK. On any error it stays
                // unset and the form stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Asset Transfer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
