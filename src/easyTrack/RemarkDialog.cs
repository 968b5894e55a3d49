using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace easyTrack
{
    /// <summary>
    /// Asks for the remark of an approval or a rejection. OK with an empty remark closes as
    /// Cancel, so the caller goes no further.
    /// </summary>
    public partial class RemarkDialog : XtraForm
    {
        public RemarkDialog()
        {
            InitializeComponent();
        }

        public string Remarks
        {
            get { return textRem.Text.Trim(); }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            DialogResult = Remarks.Length > 0 ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
