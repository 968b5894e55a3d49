/*
 * Shows the verification report for the current customer and company in a grid whose column pairs
 * hold each asset's from and to branch, division, department, building, room, custodian and
 * status, and lets the user save, reopen and update named grid layouts. Load fills the grid,
 * renames the location columns from DataCon names, then snapshots the resulting layout so that New
 * can restore it. Open fills the lookup with the stored layout names for this view, and picking
 * one loads that layout's name and serialized layout into the grid. Save serializes the current
 * layout to text and inserts or updates it through ClsGridLayout, with the form's Tag supplying
 * the parent view id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.IO;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace easyTrack
{
    public partial class frmVerificationExplorer : DevExpress.XtraEditors.XtraForm, IAction
    {

        #region ---------- MEMBER VARIABLES ----------

        /// <summary>
        /// Shared by every instance: 0 means no window is shown yet, so LoadForm shows a new one;
        /// otherwise LoadForm only marks the open window as active. Closing resets it to 0.
        /// </summary>
        private static int i = 0;
        GridColumn gc;
        private readonly ClsReport RPT = new ClsReport();
        DataCon dc = new DataCon();
        private static volatile List<KeyValuePair<string, int>> ColList = new List<KeyValuePair<string, int>>();

        /// <summary>
        /// Replaced by a new instance in every layout action, so no settings carry over between
        /// actions. Its flag is set before each call: 2 for GetLayoutName, 3 for
        /// GetLayoutNameBasedOnid, 5 for GetLayoutFormat, and 1 or 4 for GridLayoutOperations.
        /// </summary>
        ClsGridLayout gridlayout;

        #endregion

        #region ------------- CONSTRUCTOR ---------

        public frmVerificationExplorer(string tag)
        {
            InitializeComponent();
            // The tag is later passed to Convert.ToInt32 as the parent view id, so a non-numeric
            // tag makes Open and Save throw.
            this.Tag = tag;
        }

        public string Mode { get;  set; }
        /// <summary>
        /// Layout text captured at load that btn_new restores. It stays null if SetIntialLayOut
        /// fails, and then GetBytes in btn_new throws.
        /// </summary>
        public string IntialLayout { get; set; }
        #endregion



        #region --------- WINDOW STATE EVENTS -----------

        private void frmVerificationExplorer_Load(object sender, EventArgs e)
        {
            LoadGrid();
            btn_save.Text = "Save";

            DataCon.DisableMainButtons();
            // Activated repeats both of these steps each time the form regains focus.
            DataCon.MainForm.iApprove.Enabled = false;

            Mode = "New";
            // In New mode there is no stored layout to pick, so the lookup stays disabled until
            // Open is pressed.
            lookupFormat.Enabled= false;

            LoadNames();
            // Runs after LoadGrid and LoadNames, so the captured default includes the best-fit
            // column widths and the captions set there.
            SetIntialLayOut();
        }

        private void frmVerificationExplorer_Activated(object sender, EventArgs e)
        {
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
           
        }

        private void frmVerificationExplorer_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataCon.DisableMainButtons();
            i = 0;
        }
        /// <summary>
        /// Columns are looked up by FieldName, so these keys must match the designer's field names,
        /// or the lookup returns null and setting Caption throws. For example, with BranchName
        /// "Site" the captions become "FROM SITE" and "TO SITE".
        /// </summary>
        public void LoadNames()
        {
            gridView1.Columns["FROM_BRANCH"].Caption = "FROM " + DataCon.BranchName.ToUpper();
            gridView1.Columns["TO_BRANCH"].Caption = "TO " + DataCon.BranchName.ToUpper();

            gridView1.Columns["FROM_DIVISION"].Caption = "FROM " + DataCon.DivName.ToUpper();
            gridView1.Columns["TO_DIVISION"].Caption = "TO " + DataCon.DivName.ToUpper();

            gridView1.Columns["FROM_DEPARTMENT"].Caption = "FROM " + DataCon.DeptName.ToUpper();
            gridView1.Columns["TO_DEPARTMENT"].Caption = "TO " + DataCon.DeptName.ToUpper();

            gridView1.Columns["FROM_BUILDING"].Caption = "FROM " + DataCon.BuildName.ToUpper();
            gridView1.Columns["TO_BUILDING"].Caption = "TO " + DataCon.BuildName.ToUpper();

            gridView1.Columns["FROM_ROOM"].Caption = "FROM " + DataCon.RoomName.ToUpper();
            gridView1.Columns["TO_ROOM"].Caption = "TO " + DataCon.RoomName.ToUpper();
        }
        #endregion



        #region --------- INTERFACE IMPLEMENTATION ------------
        public void LoadForm()
        {
            // The else branch finds the open window through Application.OpenForms by this form's
            // Name, which every instance shares.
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
        /// Rebinds to a freshly fetched report on each call, so NewData and ResetForm both reload
        /// the data, and BestFitColumns then sizes the columns to that content.
        /// </summary>
        public void LoadGrid()
        {
            gridControl1.DataSource = RPT.GetVerificationReport(DataCon.CustomerId,DataCon.CompanyId);
            gridView1.BestFitColumns();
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

        #endregion



        #region ----------- LAYOUT -----------

        public void EditData()
        {

        }

        private void btn_new_Click(object sender, EventArgs e)
        {
            Mode = "New";
            lookupFormat.Enabled = false;
            btn_save.Text = "Save";
            textLayoutName.Text = "";
            lookupFormat.Properties.DataSource = null;
           

            // Restoring the load-time snapshot returns the columns, widths and captions to their
            // state after LoadNames, which undoes any layout that was opened.
            var bytes = System.Text.Encoding.UTF8.GetBytes(IntialLayout);
            MemoryStream ms = new MemoryStream(bytes);
            gridView1.RestoreLayoutFromStream(ms);
          
        }

        private void btn_open_Click(object sender, EventArgs e)
        {
            Mode = "Edit";
            lookupFormat.Enabled = true;
            LoadLayoutLokkup();
            btn_save.Text = "Update";

        }
        public void LoadLayoutLokkup()
        {
            try
            {
                gridlayout = new ClsGridLayout();
                gridlayout.flag = 2;
                gridlayout.Customer_id = DataCon.CustomerId;
                gridlayout.App_Type = "D";
                // Only layouts stored for this view's Tag id, this customer and app type "D" are
                // listed.
                gridlayout.Parent_View_ID = Convert.ToInt32(this.Tag);
                DataTable Dtab = gridlayout.GetLayoutName();
                lookupFormat.Properties.DataSource = Dtab;
                lookupFormat.Properties.DisplayMember = "Layout_Name";
                // The lookup's value is Menu_ID, which Save and the change handler read back as
                // the layout id.
                lookupFormat.Properties.ValueMember = "Menu_ID";
            }
            catch (Exception)
            {
                
                throw;
            }
        }


        private void btn_save_Click(object sender, EventArgs e)
        {
            // Only an exactly empty name is rejected, so a name made only of spaces is accepted.
            if (textLayoutName.Text != "")
            {
                gridlayout = new ClsGridLayout();
                gridlayout.Customer_id = DataCon.CustomerId;
                gridlayout.App_Type = "D";
                gridlayout.Layout_Name = textLayoutName.Text;
                gridlayout.Parent_View_ID = Convert.ToInt32(this.Tag);

                // If no layout is picked, Menu_id is left unset on the new object.
                if (lookupFormat.EditValue != null)
                {
                    gridlayout.Menu_id = Convert.ToInt32(lookupFormat.EditValue);

                }
                Stream stream = new MemoryStream();
                gridView1.SaveLayoutToStream(stream);
                // Saving leaves the stream position at the end, so without this rewind ReadToEnd
                // would return an empty string.
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                StreamReader reader = new StreamReader(stream);
                gridlayout.Layout_Format = reader.ReadToEnd();


                // Mode is "New" after load or the New button and "Edit" after Open, so it picks
                // flag 1 to insert or flag 4 to update the layout picked in the lookup; with none
                // picked there is nothing to update, so it inserts.
                if (Mode == "New" || lookupFormat.EditValue == null)
                {
                    gridlayout.flag = 1;
                    gridlayout.GridLayoutOperations();

                    XtraMessageBox.Show("Custom Layout Saved", "Custom Report");
                }
                else
                {
                    gridlayout.flag = 4;
                    gridlayout.GridLayoutOperations();
                    XtraMessageBox.Show("Custom Layout Updated", "Custom Report");
                }
            }
            else
            {
                XtraMessageBox.Show("Enter Layout Name", "Custom Report");
            }

           

        }

        private void lookupFormat_EditValueChanged(object sender, EventArgs e)
        {
            gridlayout = new ClsGridLayout();
            gridlayout.flag = 3;
            gridlayout.Customer_id = DataCon.CustomerId;
            gridlayout.App_Type = "D";
            // A null EditValue converts to 0 here and does not throw.
            gridlayout.Menu_id = Convert.ToInt32(lookupFormat.EditValue);
            object oname = gridlayout.GetLayoutNameBasedOnid();
            if (oname != null)
            {
                textLayoutName.Text = oname.ToString();
            }


            // The same object is reused, so Menu_id and Customer_id carry over from the name query
            // to the format query.
            gridlayout.flag = 5;
            object olayout = gridlayout.GetLayoutFormat();
            if (olayout != null)
            {

                // The stored text is turned back into bytes with the same UTF-8 encoding that
                // btn_new uses for the snapshot.
                var bytes = System.Text.Encoding.UTF8.GetBytes(olayout.ToString());
                MemoryStream ms = new MemoryStream(bytes);
                gridView1.RestoreLayoutFromStream(ms);


            }
            
         
                  
        }
        /// <summary>
        /// Any exception while saving the layout is swallowed, which leaves IntialLayout at its
        /// previous value, null on first load.
        /// </summary>
        public void SetIntialLayOut()
        {

            try
            {
                Stream stream = new MemoryStream();
                gridView1.SaveLayoutToStream(stream);
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                StreamReader reader = new StreamReader(stream);
                IntialLayout = reader.ReadToEnd();
               
            }
            catch (Exception)
            {

            }
           
        }

        #endregion





    }
}
