using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace easyTrack
{
    /// <summary>
    /// Picks the user a transaction is sent to, from ClsAssetaddon.GetApprovalUsers less the
    /// signed-in user. OK without a user closes as Cancel, so the caller sends nothing.
    /// </summary>
    public partial class ApprovalUserDialog : XtraForm
    {
        public ApprovalUserDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chosen login_id, or null.
        /// </summary>
        public string User
        {
            get { return lookUpUser.EditValue == null ? null : lookUpUser.EditValue.ToString(); }
        }

        private void ApprovalUserDialog_Load(object sender, EventArgs e)
        {
            DataView users = new ClsAssetaddon().GetApprovalUsers(DataCon.CustomerId).DefaultView;
            users.RowFilter = "login_id <> '" + DataCon.UserId.Replace("'", "''") + "'";
            lookUpUser.Properties.DataSource = users.ToTable();
            lookUpUser.Properties.DisplayMember = "user_name";
            lookUpUser.Properties.ValueMember = "login_id";
            lookUpUser.EditValue = null;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            DialogResult = User == null ? DialogResult.Cancel : DialogResult.OK;
        }
    }
}
