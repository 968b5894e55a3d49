/*
 * Shows an asset verification report in a read-only grid. On Load, it fills the grid from
 * ClsReport, restores a stored grid layout and window title for the menu id held in Tag, and
 * relabels the location columns with the names held in DataCon. Load and Activated both set the
 * main form's toolbar so that only Export is enabled. A static counter keeps a single open window,
 * and Export writes the grid to whatever format and path the ExportDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using System.IO;

namespace easyTrack
{
    public partial class frmVerificationcustom : DevExpress.XtraEditors.XtraForm, IAction, IExport
    {
        private static volatile List<KeyValuePair<string, int>> ColList = new List<KeyValuePair<string, int>>();
        private DevExpress.XtraGrid.Columns.GridColumn gc;
        private ClsGridLayout gridlayout;
        private readonly ClsReport clsreport = new ClsReport();
        private DataCon dc = new DataCon();
        private static int i;
        /// <summary>
        /// tag is stored as the menu id. LoadLayout later passes it to Convert.ToInt32, so a
        /// non-numeric string throws there.
        /// </summary>
        public frmVerificationcustom(string tag)
        {
            InitializeComponent();
            this.Tag = tag;
        }

       
       

        /// <summary>
        /// The grid is bound before the layout is restored. LoadNames runs last, so its captions
        /// are the ones shown even if the restored layout set others.
        /// </summary>
        private void frmVerificationcustom_Load(object sender, EventArgs e)
        {
            this.LoadGrid();
            this.LoadLayout();
            this.LoadNames();
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
            DataCon.MainForm.iExport.Enabled = true;
        }

        /// <summary>
        /// Running this on each activation means that switching back to this MDI child puts back
        /// the same button state that Load set.
        /// </summary>
        private void frmVerificationcustom_Activated(object sender, EventArgs e)
        {
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
            DataCon.MainForm.iExport.Enabled = true;
        }


        /// <summary>
        /// flag 3 asks ClsGridLayout for the window title and flag 5 for the saved layout text. A
        /// null result leaves the designer's title or layout in place.
        /// </summary>
        public void LoadLayout()
        {
            try
            {
                this.gridlayout = new ClsGridLayout();
                this.gridlayout.Customer_id = DataCon.CustomerId;
                this.gridlayout.App_Type = "D";
                this.gridlayout.Menu_id = Convert.ToInt32(this.Tag);
                this.gridlayout.flag = 3;
                object name = this.gridlayout.GetLayoutNameBasedOnid();
                if (name != null)
                {
                    this.Text = name.ToString();
                }
                gridlayout.flag = 5;
                var layoutvalue = gridlayout.GetLayoutFormat();
                if (layoutvalue != null)
                {
                    // The stored layout text is turned into UTF-8 bytes for
                    // RestoreLayoutFromStream, the encoding the grid saves it in.
                    byte[] byteArray = Encoding.UTF8.GetBytes(layoutvalue.ToString());
                    MemoryStream stream = new MemoryStream(byteArray);
                    gridView1.RestoreLayoutFromStream(stream);
                }
            }
            catch (Exception)
            {
                throw;
            }
            
        }

        /// <summary>
        /// Setting i back to 0 lets the next LoadForm call attach and show a new instance.
        /// </summary>
        private void frmVerificationcustom_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataCon.DisableMainButtons();
            i = 0;
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        public void LoadNames()
        {
            // Columns are looked up by FieldName. For example, a DivName of "Unit" gives the
            // captions "FROM UNIT" and "TO UNIT". A null name throws at ToUpper.
            gridView1.Columns["FROM_BRANCH"].Caption ="FROM " + DataCon.BranchName.ToUpper();
            gridView1.Columns["TO_BRANCH"].Caption ="TO " + DataCon.BranchName.ToUpper();
            gridView1.Columns["FROM_DIVISION"].Caption ="FROM " + DataCon.DivName.ToUpper();
            gridView1.Columns["TO_DIVISION"].Caption ="TO " + DataCon.DivName.ToUpper();
            gridView1.Columns["FROM_DEPARTMENT"].Caption ="FROM " + DataCon.DeptName.ToUpper();
            gridView1.Columns["TO_DEPARTMENT"].Caption ="TO " + DataCon.DeptName.ToUpper();
            gridView1.Columns["FROM_BUILDING"].Caption ="FROM " + DataCon.BuildName.ToUpper();
            gridView1.Columns["TO_BUILDING"].Caption ="TO " + DataCon.BuildName.ToUpper();
            gridView1.Columns["FROM_ROOM"].Caption ="FROM " + DataCon.RoomName.ToUpper();
            gridView1.Columns["TO_ROOM"].Caption ="TO " + DataCon.RoomName.ToUpper();
        }

        /// <summary>
        /// The static i shared by all instances makes the first call attach to the main form and
        /// show it; later calls only make the open window active, until FormClosing sets i back to 0.
        /// </summary>
        public void LoadForm()
        {
            if (i == 0)
            {
                i = 1;
                this.MdiParent = DataCon.MainForm;
                this.Show();
            }
            else
            {
                // The existing window is found by this form's Name. This new instance is never
                // shown.
                DataCon.ActiveForm = (XtraForm)Application.OpenForms[Name];
            }
        }

        public void NewData()
        {
            this.ResetForm();
        }

        public void LoadGrid()
        {
           
            // Each call replaces the whole data source with a fresh query for the current customer
            // and company.
            gridControl1.DataSource = clsreport.GetVerificationReport(DataCon.CustomerId, DataCon.CompanyId);

            
            // ColumnAutoWidth is off, so the fitted widths stay as they are and the horizontal
            // scrollbar covers any overflow.
            this.gridView1.BestFitColumns();
        }

        public void Export()
        {
            using (ExportDialog sd = new ExportDialog())
            {
                // A cancelled dialog writes nothing and shows no message.
                if (sd.ShowDialog() == DialogResult.OK)
                {
                    gridView1.Export(sd.ExportFormat, sd.ExportPath);
                    DevExpress.XtraEditors.XtraMessageBox.Show("Exported successfully");
                }
            }
        }

        /// <summary>
        /// NewData also comes here, so "new" on this view only reloads the report.
        /// </summary>
        public void ResetForm()
        {
            LoadGrid();

        }

        /// <summary>
        /// These are no-ops, because the report has no rows to save, delete, select, clone or edit.
        /// </summary>
        public void SaveData()
        { }

        public void DeleteData()
        {}

        public void SelectData()
        {}
        public void CloneData()
        { }

        public void EditData()
        { }       
    }
}
