/*
 * Lets the user pick an export format and a destination path, which the caller reads through
 * ExportFormat and ExportPath after OK. The combo index selects both the ExportTarget and the
 * save-file filter. Changing the format rewrites the path's extension, and OK is refused while the
 * path is blank.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;

namespace easyTrack
{
    /// <summary>
    /// Asks for the export format and the target file; the caller then exports its grid with
    /// GridView.Export(ExportFormat, ExportPath).
    /// </summary>
    public partial class ExportDialog : DevExpress.XtraEditors.XtraForm
    {
        // Format names shown in the list, in the order of formats, with their file filters.
        static readonly ExportTarget[] formats = { ExportTarget.Xlsx, ExportTarget.Xls, ExportTarget.Csv, ExportTarget.Html, ExportTarget.Text };
        /// <summary>
        /// Must keep the same length and order as formats.
        /// </summary>
        static readonly string[] filters = { "Excel Workbook (*.xlsx)|*.xlsx", "Excel 97-2003 Workbook (*.xls)|*.xls", "CSV (*.csv)|*.csv", "HTML (*.html)|*.html", "Text (*.txt)|*.txt" };

        public ExportDialog()
        {
            InitializeComponent();
            foreach (string filter in filters)
                cmbFormat.Properties.Items.Add(filter.Substring(0, filter.IndexOf('|')));
            // This raises SelectedIndexChanged, but the path is still empty, so the handler
            // changes nothing.
            cmbFormat.SelectedIndex = 0;
        }

        public ExportTarget ExportFormat
        {
            // An index of -1 falls back to the first entry, Xlsx.
            get { return formats[Math.Max(cmbFormat.SelectedIndex, 0)]; }
        }

        public string ExportPath
        {
            get { return textPath.Text.Trim(); }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = filters[Math.Max(cmbFormat.SelectedIndex, 0)];
                dlg.FileName = textPath.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    textPath.Text = dlg.FileName;
            }
        }

        private void cmbFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The extension follows the chosen format.
            string path = textPath.Text.Trim();
            if (path != "" && cmbFormat.SelectedIndex >= 0)
            {
                string filter = filters[cmbFormat.SelectedIndex];
                // The extension is the filter text after its last '.', so picking CSV turns
                // "report.xlsx" into "report.csv"; a path with no extension gets one appended.
                textPath.Text = System.IO.Path.ChangeExtension(path, filter.Substring(filter.LastIndexOf('.') + 1));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ExportPath == "")
            {
                XtraMessageBox.Show("Select the file to export to", "Export");
                // Because btnOK carries DialogResult.OK, resetting it to None keeps the dialog
                // open.
                DialogResult = DialogResult.None;
            }
        }
    }
}
