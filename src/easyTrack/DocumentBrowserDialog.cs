/*
 * Shows the current customer's "D" documents in a checkable grid and returns the checked ones to
 * the caller. The Load handler builds the grid, adds check-mark selection and hooks double-click
 * to open a document's path. The OK handler copies the Doc_Id and Doc_Name of each checked row
 * into a new table that the caller reads through Docs. If nothing is checked, OK is turned into
 * Cancel and Docs is not filled.
 */
namespace easyTrack
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class DocumentBrowserDialog : XtraForm
    {
        /// <summary>
        /// Filled only when OK is clicked with at least one checked row; until then it stays null.
        /// </summary>
        private DataTable docs;
        private readonly ClsFile file = new ClsFile();
        private IContainer components = null;
        private CheckMarkSelection selection;
        private SplitContainerControl splitContainerControl1;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;

        public DocumentBrowserDialog()
        {
            this.InitializeComponent();
        }

        public DataTable Docs
        {
            get
            {
                return this.docs;
            }
        }

        private void DocumentBrowserDialog_Load(object sender, EventArgs e)
        {
            DataTable elements = new DataTable();
            // Each row here defines one grid column: its header caption, the data field it binds
            // to, and whether it is shown.
            elements.Columns.AddRange(new DataColumn[] { new DataColumn("Caption"), new DataColumn("FieldName"), new DataColumn("Visible") });
            DataRow row = elements.NewRow();
            row["Caption"] = "Id";
            row["FieldName"] = "Doc_Id";
            // Id and Path stay hidden but bound, so the handlers can still read them from the
            // focused or selected row.
            row["Visible"] = false;
            elements.Rows.Add(row);
            row = elements.NewRow();
            row["Caption"] = "Description";
            row["FieldName"] = "Doc_Name";
            row["Visible"] = true;
            elements.Rows.Add(row);
            row = elements.NewRow();
            row["Caption"] = "Path";
            row["FieldName"] = "Path";
            row["Visible"] = false;
            elements.Rows.Add(row);
            GridControl gridcontrol = ClsGrid.BuildGrid(elements, true, false);
            gridcontrol.DataSource = this.file.GetFiles(DataCon.CustomerId, "D");
            this.splitContainerControl1.Panel1.Controls.Add(gridcontrol);
            GridView view = (GridView) gridcontrol.DefaultView;
            // simpleButton1_Click reads this selection, so it must be created here before OK can
            // be used.
            this.selection = new CheckMarkSelection(view);
            view.DoubleClick += new EventHandler(this.gv_DoubleClick);
        }

        private void gv_DoubleClick(object sender, EventArgs e)
        {
            GridView gv = (GridView) sender;
            // A focused row whose Path value is null makes the double-click do nothing.
            if (gv.GetFocusedRowCellValue("Path") == null)
            {
            }
            else
            {
                string dowloadFile = gv.GetFocusedRowCellValue("Path").ToString();
                try
                {
                    // Explorer opens the stored path with its associated program; any failure to
                    // start is reported as a missing PDF reader.
                    Process.Start("explorer.exe", dowloadFile);
                }
                catch (Exception)
                {
                    XtraMessageBox.Show("PDF Reader not installed", "Document Gallery");
                }
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            int count = this.selection.SelectedCount;
            if (count > 0)
            {
                this.docs = new DataTable();
                this.docs.Columns.AddRange(new DataColumn[] { new DataColumn("Doc_Id"), new DataColumn("Doc_Name") });
                for (int i = 0; i < this.selection.SelectedCount; i++)
                {
                    DataRow row = this.docs.NewRow();
                    // Indexes 1 and 2 are column positions in the row returned by GetFiles, so
                    // reordering its columns changes what lands in Doc_Id and Doc_Name.
                    row["Doc_Id"] = (this.selection.GetSelectedRow(i) as DataRowView)[1];
                    row["Doc_Name"] = (this.selection.GetSelectedRow(i) as DataRowView)[2];
                    this.docs.Rows.Add(row);
                }
            }
            else
            {
                // Replaces the button's preset OK result, so the caller gets Cancel when nothing
                // was checked.
                base.DialogResult = DialogResult.Cancel;
            }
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
        /// The split is vertical with Panel2 fixed at 48 pixels for the buttons; Panel1 stays empty
        /// until Load adds the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerControl1 = new SplitContainerControl();
            this.simpleButton2 = new SimpleButton();
            this.simpleButton1 = new SimpleButton();
            this.splitContainerControl1.BeginInit();
            this.splitContainerControl1.SuspendLayout();
            base.SuspendLayout();
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = SplitFixedPanel.Panel2;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.simpleButton2);
            this.splitContainerControl1.Panel2.Controls.Add(this.simpleButton1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new Size(453, 291);
            this.splitContainerControl1.SplitterPosition = 48;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            this.simpleButton2.DialogResult = DialogResult.Cancel;
            this.simpleButton2.Location = new Point(366, 13);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(75, 23);
            this.simpleButton2.TabIndex = 1;
            this.simpleButton2.Text = "Cancel";
            this.simpleButton1.DialogResult = DialogResult.OK;
            this.simpleButton1.Location = new Point(12, 13);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(75, 23);
            this.simpleButton1.TabIndex = 0;
            this.simpleButton1.Text = "OK";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.simpleButton2;
            base.ClientSize = new Size(453, 291);
            base.Controls.Add(this.splitContainerControl1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DocumentBrowserDialog";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "File Browser Dialog";
            base.Load += new EventHandler(this.DocumentBrowserDialog_Load);
            this.splitContainerControl1.EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
