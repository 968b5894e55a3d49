/*
 * Shows the asset's code and name read-only and takes a date, a disposal value and remarks. On
 * Save it parses the value and then either rewrites an existing draft or checks for a prior
 * transaction on the asset, fetches a reference number and a transaction id, and inserts a new
 * draft. Any exception, or a non-empty string from the data call, is shown as an error and keeps
 * the dialog open; success logs the event and closes with OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace easyTrack
{
    /// <summary>
    /// Disposal (sale, txn_type "S") of the asset in Data as a draft for approval. With EditMode
    /// Data is a draft from frmDraft (txn_ref, asset_code, asset_name, user_id, ID, txn_amount,
    /// remarks) and Save rewrites it; otherwise Data holds the asset (asset_code, asset_name) and
    /// Save adds the draft.
    /// </summary>
    public partial class AssetSaleDialog : XtraForm
    {
        public AssetSaleDialog()
        {
            InitializeComponent();
        }

        public DataTable Data { get; set; }
        public bool EditMode { get; set; }
        ClsAssetaddon txn = new ClsAssetaddon();

        /// <summary>
        /// Data must be set and hold a row before the form loads, since only Rows[0] is read. The
        /// date is reset to today in both modes; amount and remarks are restored only when editing.
        /// </summary>
        private void AssetSaleDialog_Load(object sender, EventArgs e)
        {
            DataRow dr = Data.Rows[0];
            textCode.Text = dr["asset_code"].ToString();
            textName.Text = dr["asset_name"].ToString();
            dateTransfer.DateTime = DateTime.Now.Date;
            if (EditMode)
            {
                textAmount.Text = dr["txn_amount"].ToString();
                textRem.Text = dr["remarks"].ToString();
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                string q;
                string assetCode = textCode.Text.Trim();
                // double.Parse uses the current culture and accepts group separators, so masked
                // text "1,234.50" gives 1234.5 under an English culture. Empty text throws
                // FormatException, which reaches the catch before any data call is made.
                double amount = double.Parse(textAmount.Text);
                // Round-tripping through dd/MMM/yyyy strips the time, leaving today's date for the
                // record and the log entry.
                DateTime dat = Convert.ToDateTime(DateTime.Now.ToString("dd/MMM/yyyy"));
                if (EditMode)
                {
                    // The draft's ID fills both slots that take the reference number and the
                    // transaction id on insert.
                    int id = Convert.ToInt32(Data.Rows[0]["ID"]);
                    q = txn.UpdateTxndrft(assetCode, id, "S", dateTransfer.DateTime, amount, textRem.Text, DataCon.UserId, dat, DataCon.CustomerId, DataCon.UserId, 0, id, DataCon.UserId, 1, 0);
                }
                else
                {
                    // A draft is refused if any row already exists for this asset and customer;
                    // only new drafts are checked.
                    if (txn.ChkTransaction(assetCode, DataCon.CustomerId).Rows.Count > 0)
                        throw new ApplicationException("Asset :" + assetCode + " already has a disposal or write-off");
                    int refno, id;
                    // The reference number and the id are each taken from the first column of the
                    // first row, and both readers are closed before InsertTxn.
                    using (SqlDataReader dr = txn.GetRefno()) { dr.Read(); refno = Convert.ToInt32(dr[0]); }
                    using (SqlDataReader dr = txn.GetTxnId(DataCon.CustomerId)) { dr.Read(); id = Convert.ToInt32(dr[0]); }
                    q = txn.InsertTxn(assetCode, refno, "S", dateTransfer.DateTime, amount, textRem.Text, DataCon.UserId, dat, DataCon.CustomerId, DataCon.UserId, 0, id, DataCon.UserId, 1, 0);
                }
                // The data call reports success with an empty string; any other text becomes the
                // error message.
                if (!q.Equals(""))
                    throw new ApplicationException(q);
                string msg = "Disposal of Asset :" + assetCode + " saved as draft";
                DataCon.LogEvent(dat, DataCon.UserId, msg, DataCon.CustomerId);
                XtraMessageBox.Show(msg, "Asset Disposal");
                // Logging happens only after success, and the OK result closes the dialog for the
                // caller.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Asset Disposal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
