/*
 * Shows a read-only list of assets in a DevExpress grid inside an MDI child. On load, LoadGrid
 * binds the asset table from ClsAsset and applies per-customer column visibility and caption
 * settings. LoadLayout then restores a saved grid layout and title, and LoadNames sets the
 * location captions. The main window drives the form through IAction and IExport. A static flag
 * shared by all instances keeps it shown once at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using System.Text;

namespace easyTrack
{

    public partial class frmAssetscustom : DevExpress.XtraEditors.XtraForm, IAction, IExport
    {
        private static int i = 0;
        private readonly ClsAsset clsasset = new ClsAsset();
        private readonly Clsparameter param = new Clsparameter();
        /// <summary>
        /// Holds column-name and flag pairs read by LoadGridViewFields; a flag of 1 makes a column
        /// visible.
        /// </summary>
        private static volatile List<KeyValuePair<string, int>> ColList = new List<KeyValuePair<string, int>>();
        DataCon dc = new DataCon();

        public frmAssetscustom(string tag)
        {
            InitializeComponent();
            this.Tag = tag;
        }

        /// <summary>
        /// Data is bound before the saved layout is restored, and LoadNames runs last, so its
        /// captions replace any set before.
        /// </summary>
        private void frmAssetscustom_Load(object sender, EventArgs e)
        {
            LoadGrid();
            LoadLayout();
            LoadNames();
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
            DataCon.MainForm.iExport.Enabled = true;
        }

        /// <summary>
        /// Runs whenever this child regains focus, so the main toolbar matches this form after
        /// another form has changed it.
        /// </summary>
        private void frmAssetscustom_Activated(object sender, EventArgs e)
        {
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
            DataCon.MainForm.iExport.Enabled = true;
        }

        /// <summary>
        /// One ClsGridLayout object serves both lookups, so flag must be set before each call: 3
        /// fetches the title and 5 fetches the layout. Menu_id comes from the tag given to the
        /// constructor, which must parse as an integer.
        /// </summary>
        public void LoadLayout()
        {
            try
            {
                gridlayout = new ClsGridLayout();
                gridlayout.Customer_id = DataCon.CustomerId;
                gridlayout.App_Type = "D";
                gridlayout.Menu_id = Convert.ToInt32(this.Tag);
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
                    byte[] byteArray = Encoding.UTF8.GetBytes(layout.ToString());
                    MemoryStream strm = new MemoryStream(byteArray);
                    gridView1.RestoreLayoutFromStream(strm);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        private void frmAssetscustom_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataCon.DisableMainButtons();
            // Clearing the flag lets the next LoadForm call show a form again.
            i = 0;
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        #region IAction Members

        public void LoadForm()
        {
            // The static flag lets only one instance be shown as an MDI child; later calls just
            // make the open form active. The flag is cleared again when the form closes.
            if (i == 0)
            {
                i = 1;
                this.MdiParent = DataCon.MainForm;
                this.Show();
            }
            else DataCon.ActiveForm = (XtraForm)Application.OpenForms[Name];
        }

        public void NewData()
        {
            ResetForm();
        }

        public void LoadGrid()
        {
            LoadGridViewFields();
            gridControl1.DataSource = clsasset.GetAssetforasset(DataCon.CustomerId, DataCon.CompanyId);
            gridView1.BestFitColumns();
        }

        /// <summary>
        /// Writes the grid as shown, with its filters and visible columns, in the format and to the
        /// path chosen in the dialog.
        /// </summary>
        public void Export()
        {
            using (ExportDialog ed = new ExportDialog())
            {
                if (ed.ShowDialog() == DialogResult.OK)
                {
                    gridView1.Export(ed.ExportFormat, ed.ExportPath);
                    XtraMessageBox.Show("Exported successfully");
                }
            }
        }

        /// <summary>
        /// Grid columns are looked up by FieldName, so the settings table's column names must match
        /// field names. The settings row must exist, or Rows[0] throws.
        /// </summary>
        public void LoadGridViewFields()
        {
            gridView1.Columns["category_name"].Caption = DataCon.MajorDesc;
            gridView1.Columns["SubCategory_Name"].Caption = DataCon.MinorDesc;
            DataTable dt = param.GetValue
                (string.Format("select * from tbl_fa_asset_grid where Customer_ID='{0}' ", Convert.ToString((object)DataCon.CustomerId).Replace("'", "''")));
            DataRow dr = dt.Rows[0];
            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.ColumnName.Equals("Customer_Id"))
                {
                    continue;
                }
                // Reading stops at the first null setting, so later columns keep their designer
                // visibility.
                if (!(dr[dc.ColumnName] == DBNull.Value))
                    ColList.Add(new KeyValuePair<string, int>(dc.ColumnName, Convert.ToInt32(dr[dc.ColumnName])));
                else
                    break;
            }
            foreach (KeyValuePair<string, int> kvp in ColList)
            {
                string key = kvp.Key;
                gridView1.Columns[key].Visible = (kvp.Value == 1) ? true : false;
            }
            // Entry i maps to a padded key, for example i = 0 gives Udf01 and i = 9 gives Udf10.
            // This needs a grid column for each entry, so no more than twelve.
            for (int i = 0; i < DataCon.UDF.Count; i++)
            {
                string key = "Udf" + (i + 1).ToString().PadLeft(2, '0');
                gridView1.Columns[key].Caption = DataCon.UDF[i].Key;
            }
        }

        /// <summary>
        /// Rebind Data Individual
        /// </summary>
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
        /// <summary>
        /// Each line looks up a column by its FieldName, not the designer member name.
        /// </summary>
        public void LoadNames()
        {
            gridView1.Columns["Branch_Name"].Caption = DataCon.BranchName;
            gridView1.Columns["division_name"].Caption = DataCon.DivName;
            gridView1.Columns["department_name"].Caption = DataCon.DeptName;
            gridView1.Columns["building_name"].Caption = DataCon.BuildName;
            gridView1.Columns["room_name"].Caption = DataCon.RoomName;
        }
        #endregion


        public void EditData()
        {

        }
    }
}
