/*
 * Shows asset transfer records in a read-only grid, filled from ClsAsset.GetTransferData for the
 * current customer and company. On load the grid is filled first, then the branch, division,
 * department, building and room captions are renamed from the level names held in DataCon, and
 * last a stored grid layout is looked up by the form's Tag as menu id and restored. The main
 * window drives the form through IAction and IExport: LoadForm shows it, NewData and ResetForm
 * reload the grid, Export writes it out, and the save, delete, select, clone and edit members do
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;
using DevExpress.XtraBars;
using DevExpress.Data;
using easyTrack;

namespace easyTrack
{
    public partial class frmTransfercustom : DevExpress.XtraEditors.XtraForm, IAction, IExport
    {
        static int i;
        readonly ClsAsset clsasset = new ClsAsset();
        readonly Clsparameter param = new Clsparameter();
        private static volatile System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, int>> ColList = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, int>>();
        DataCon dc = new DataCon();
        private DevExpress.XtraGrid.Columns.GridColumn gc;

        ClsGridLayout gridlayout;
        /// <summary>
        /// The tag is the menu id; LoadLayout passes it to Convert.ToInt32, so a non-numeric tag
        /// makes loading throw.
        /// </summary>
        public frmTransfercustom(string tag)
        {
            InitializeComponent();
            this.Tag = tag;
        }
        private void frmTransfercustom_Load(object sender, EventArgs e)
        {
            LoadGrid();
            LoadNames();
            this.LoadLayout();            

            // The main window's buttons are disabled and then Approve is switched off and Export
            // on; the same steps run again on Activated, so switching between child windows gives
            // this form its own button state back.
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
            DataCon.MainForm.iExport.Enabled = true;
        }
        private void frmTransfercustom_Activated(object sender, EventArgs e)
        {
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
            DataCon.MainForm.iExport.Enabled = true;
        }
        public void LoadLayout()
        {
            try
            {
                // One layout object serves both lookups; flag is changed between the two calls, so
                // each query sees its own value.
                gridlayout = new ClsGridLayout();
                //Get Layout Name
                gridlayout.Customer_id = DataCon.CustomerId;
                gridlayout.App_Type = "D";
                gridlayout.Menu_id = Convert.ToInt32(this.Tag);
                gridlayout.flag = 3;

                object LayoutName = gridlayout.GetLayoutNameBasedOnid();
                // With no stored name the title stays "Assets Transfer View" from the designer.
                if (LayoutName != null)
                {
                    this.Text = LayoutName.ToString();
                }
                //GetLayoutFormat.
                gridlayout.flag = 5;
                object ObjLayoutFormat = gridlayout.GetLayoutFormat();

                if (ObjLayoutFormat != null)
                {
                    // The stored layout text goes back as UTF-8, the encoding the grid saves it in.
                    Byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(ObjLayoutFormat.ToString());
                    MemoryStream stream = new MemoryStream(byteArray);
                    gridView1.RestoreLayoutFromStream(stream);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void frmTransfercustom_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataCon.DisableMainButtons();
            // Clearing the shared counter lets the next LoadForm call create and show the form
            // again.
            i = 0;
        }
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }
        public void LoadNames()
        {
            // Columns are found by field name, and every name used here is set on a column in the
            // designer; a null level name in DataCon would make ToUpper throw.
            gridView1.Columns["FROM_BRANCHNAME"].Caption = "FROM " + DataCon.BranchName.ToUpper();
            gridView1.Columns["TO_BRANCHNAME"].Caption = "TO " + DataCon.BranchName.ToUpper();
            gridView1.Columns["FROM_DIVISION"].Caption = "FROM " + DataCon.DivName.ToUpper();
            gridView1.Columns["TO_DIVISION"].Caption = "TO " + DataCon.DivName.ToUpper();
            gridView1.Columns["FROM_DEPARTMENT"].Caption = "FROM " + DataCon.DeptName.ToUpper();
            gridView1.Columns["TO_DEPARTMENT"].Caption = "TO " + DataCon.DeptName.ToUpper();
            gridView1.Columns["FROM_BUILDING"].Caption = "FROM " + DataCon.BuildName.ToUpper();
            gridView1.Columns["TO_BUILDING"].Caption = "TO " + DataCon.BuildName.ToUpper();
            gridView1.Columns["FROM_ROOM"].Caption = "FROM " + DataCon.RoomName.ToUpper();
            gridView1.Columns["TO_ROOM"].Caption = "TO " + DataCon.RoomName.ToUpper();
        }
        public void LoadForm()
        {
            // The static i is shared by every instance: 0 means none is shown, and closing the
            // form resets it. A second call only marks the open form active.
            if (i == 0)
            {
                i = 1;
                this.MdiParent = DataCon.MainForm;
                this.Show();
            }
            else
                DataCon.ActiveForm = (XtraForm)Application.OpenForms[Name];
        }
        public void NewData()
        {
            ResetForm();
        }
        /// <summary>
        /// Load the Grid with the transfer data
        /// </summary>
        public void LoadGrid()
        {
            // The data source is replaced on each call, and BestFitColumns then sizes columns to
            // their content, since ColumnAutoWidth is off and the grid scrolls sideways.
            gridControl1.DataSource = clsasset.GetTransferData(DataCon.CustomerId, DataCon.CompanyId);
            gridView1.BestFitColumns();
        }
        public void Export()
        {
            using (ExportDialog dlg = new ExportDialog())
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The view is exported as currently shown, including any auto-filter row
                    // filtering.
                    gridView1.Export(dlg.ExportFormat, dlg.ExportPath);
                    XtraMessageBox.Show("Exported successfully");
                }        
        }

        public void ResetForm()
        {
            LoadGrid();
        }
        public void SaveData()
        {
        }
        public void DeleteData()
        {
        }
        public void SelectData()
        {
        }
        public void CloneData()
        {
        }
        public void EditData()
        {
        }
    }
}
