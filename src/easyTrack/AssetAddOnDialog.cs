/*
 * Adds a value to an asset. On load it copies the asset code and name from the first row of Data
 * into read-only boxes. AddOn parses the value, checks it against the asset, updates the asset,
 * then fetches a reference number and a transaction id and inserts a transaction of type "A". An
 * empty string from each step means success, and the event is then logged. Any failure ends in an
 * error message box.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using System.Data.SqlClient;

namespace easyTrack
{
    public partial class AssetAddOnDialog : XtraForm
    {

        public AssetAddOnDialog()
        {
            InitializeComponent();
        }

        DataTable data;
        /// <summary>
        /// Set this before the form loads. When it is set, it must contain at least one row,
        /// because Load reads Rows[0].
        /// </summary>
        public DataTable Data
        {
            get { return data; }
            set { data = value; }
        }
        ClsAssetaddon txn = new ClsAssetaddon();

        private void AssetAddOnDialog_Load(object sender, EventArgs e)
        {
            if (Data != null)
            {
                DataRow dr = Data.Rows[0];
                textCode.Text = dr["asset_code"].ToString();
                textName.Text = dr["asset_name"].ToString();

            }
        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                string q = string.Empty;
                // A value that cannot be parsed as a double throws here, and the catch below shows
                // the error.
                double addonValue = double.Parse(textAdd.Text);
                string assetCode = textCode.Text.Trim();

                DataTable dtm = txn.GetAssetCodeWithAddonvalue(addonValue, assetCode);
                // Reads the first column of the first row as an int. Zero leads to "Zero Error".
                int datacnt = (int)dtm.Rows[0].ItemArray[0];

                if (datacnt > 0)
                {
                    // Turning the date into text and back removes the time of day, so only today's
                    // date is stored.
                    DateTime dat = Convert.ToDateTime(DateTime.Now.ToString("dd/MMM/yyyy"));
                    q = txn.UpdateAssetAddonvalue(addonValue, assetCode);
                    if (q.Equals(""))
                    {
                        SqlDataReader dr = txn.GetRefno();
                        dr.Read();
                        // Each reader is read once, closed, and then replaced.
                        int refno = int.Parse(dr[0].ToString());
                        dr.Close();


                        dr = txn.GetTxnId(DataCon.CustomerId);
                        dr.Read();
                        int txnId = int.Parse(dr[0].ToString());
                        dr.Close();


                        q = txn.UpdateAssetAddonvalue(addonValue, assetCode);
                        q = txn.InsertTxn(assetCode, refno, "A", dateTransfer.DateTime, addonValue, textRem.Text, DataCon.UserId, dat, DataCon.CustomerId, DataCon.UserId, 0, txnId, DataCon.UserId, 1, 1);
                        if (q.Equals(""))
                        {
                            string msg = "AddOn added to Asset  :" + assetCode;
                            DataCon.LogEvent(dat, DataCon.UserId, msg, DataCon.CustomerId);
                            XtraMessageBox.Show(msg, "Asset AddOn");
                        }
                        else
                            throw new ApplicationException(q);
                    }
                    else
                        throw new ApplicationException(q);
                }
                else
                    throw new ApplicationException("Zero Error");
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Asset AddOn", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

         private void textRem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only space, Enter, Tab, Backspace, the digits 0–9 and ASCII letters. For
            // example, '-' (45) is below 48 and '_' (95) falls in 91–96, so both are blocked.
            if (e.KeyChar == ' ' || e.KeyChar == '\r' || e.KeyChar == '\t' || e.KeyChar == 8)
                e.Handled = false;
            else
            {
                int i = (int)e.KeyChar;
                if (i > 57 && i < 65)
                    e.Handled = true;
                else if (i > 90 && i < 97)
                    e.Handled = true;
                else if (i < 48)
                    e.Handled = true;
                else if (i > 122)
                    e.Handled = true;
            }
        }

    }
}
