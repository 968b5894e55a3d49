/*
 * Fills the company list for the fixed customer, and on Login checks the credentials. Only after a
 * successful check does it store the customer and company in DataCon, seed settings if none exist,
 * load parameters and master names, log the event and close with OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace easyTrack
{
    /// <summary>
    /// Login with the user, password and company; the licence check runs inside LoginTo.
    /// </summary>
    public partial class frmLogin : XtraForm
    {
        /// <summary>The licence seeds every row with this customer.</summary>
        const string CustomerId = "00";

        public frmLogin()
        {
            InitializeComponent();
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            lookUpCompany.Properties.DataSource = new ClsCompany().GetComapany(CustomerId);
            lookUpCompany.Properties.DisplayMember = "Company_Name";
            lookUpCompany.Properties.ValueMember = "Company_Code";
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 turns a null EditValue into 0, so with no company chosen the
                // login is tried for company 0.
                int company = Convert.ToInt32(lookUpCompany.EditValue);
                // A false result leaves the dialog open, and this method shows no message for it.
                if (new clsUser().LoginTo(textLogin.Text.Trim(), textPassword.Text, CustomerId, company))
                {
                    DataCon.CustomerId = CustomerId;
                    DataCon.CompanyId = company;
                    if (!Utility.IsConfigured()) Utility.SaveInitSettings(CustomerId);
                    Utility.LoadParameters();
                    Utility.LoadMasterNames();
                    DataCon.LogEvent(DateTime.Now, DataCon.UserId, "Login", CustomerId);
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Login");
            }
        }
    }
}
