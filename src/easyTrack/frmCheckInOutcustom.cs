/*
 * Shows a read-only list of asset check-in and check-out records and lets the user export it. On
 * load, the grid is filled from ClsAsset. Next, a layout stored for this customer and the form's
 * numeric Tag is read through ClsGridLayout to set the window title and restore the grid's
 * columns. Export writes the grid in the format and to the path picked in an ExportDialog. A
 * static counter allows one open copy at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;

namespace easyTrack
{
    public partial class frmCheckInOutcustom : DevExpress.XtraEditors.XtraForm, IAction, IExport
    {
        readonly ClsAsset clsasset = new ClsAsset();
        DataCon dc = new DataCon();
        static volatile List<KeyValuePair<string, int>> ColList = new List<KeyValuePair<string, int>>();

        private static int i;
        private ClsGridLayout gridlayout;

        #region "Events"
        public frmCheckInOutcustom(string tag)
        {
            InitializeComponent();
            Tag = tag;
        }


        private void frmCheckInOutcustom_Load(object sender, EventArgs e)
        {
            // The layout is restored after the data is bound. An error from LoadLayout is rethrown
            // and skips the button updates that follow.
            LoadGrid();
            LoadLayout();
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
            // Unlike the check-in/out form, this view turns the main form's Export button on, both
            // here and on each activation.
            DataCon.MainForm.iExport.Enabled = true;
        }

        private void frmCheckInOutcustom_Activated(object sender, EventArgs e)
        {
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
            DataCon.MainForm.iExport.Enabled = true;
        }
        #endregion

        public void LoadLayout()
        {
            try
            {
                // Tag must hold a number, since Convert.ToInt32 turns it into the menu ID. The
                // same ClsGridLayout object is queried twice: flag 3 gives the title and flag 5
                // gives the layout. A null result at either step leaves that part unchanged.
                gridlayout = new ClsGridLayout();
                gridlayout.Customer_id = DataCon.CustomerId;
                gridlayout.App_Type = "D";
                gridlayout.Menu_id = Convert.ToInt32(Tag);
                
                gridlayout.flag = 3;
                object name = gridlayout.GetLayoutNameBasedOnid();
                if (name != null)
                {
                    this.Text = name.ToString();
                }

                gridlayout.flag = 5;
                object layout = gridlayout.GetLayoutFormat();
                if (layout != null)
                {
                    // The stored layout text goes back as UTF-8, the encoding the grid saves it in.
                    Byte[] byteArray = Encoding.UTF8.GetBytes(layout.ToString());
                    MemoryStream ms = new MemoryStream(byteArray);
                    gridView1.RestoreLayoutFromStream(ms);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        private void frmCheckInOutcustom_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataCon.DisableMainButtons();
            i = 0;
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGrid();

        }

        #region "Interface methods and properities"




        /// <summary>
        /// Shows the form as an MDI child the first time. If a copy is already open, it only sets
        /// DataCon.ActiveForm to that copy.
        /// </summary>
        public void LoadForm()
        {
             
                // Because i is static, this check covers every instance, and FormClosing sets it
                // back to 0.
                if (i == 0)
                {
                    i = 1;
                    MdiParent = DataCon.MainForm;
                    Show();
                }
                else
                    DataCon.ActiveForm = (XtraForm)Application.OpenForms[Name];
            
        }
        public void NewData()
        {
            ResetForm();
        }
        public void LoadGrid()
        {
            // Passes 1 and 4 as the last two arguments, whereas the check-in/out form passes 0 or
            // 1 with 3.
            gridControl1.DataSource = clsasset.GetCheckinOutData(DataCon.CustomerId, DataCon.CompanyId, 1, 4);
        }
        public void Export()
        {
            // Nothing is written if the dialog is cancelled, and the using block disposes the
            // dialog either way.
            using (ExportDialog dialog = new ExportDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                { 
                    gridView1.Export(dialog.ExportFormat, dialog.ExportPath);
                    DevExpress.XtraEditors.XtraMessageBox.Show("Exported successfully");
                }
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
        #endregion
    }
}
