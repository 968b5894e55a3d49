/*
 * Shows asset transfer records in a grid, each row pairing the source and target branch, division,
 * department, building, room and custodian, and lets the user save, reopen and update named grid
 * layouts. Load fills the grid, renames the location columns with configured names, and keeps the
 * resulting layout as an XML snapshot in IntialLayout. Open fills the lookup with the layouts
 * stored for this form's Tag, and picking one restores its name and layout. Save writes the
 * current layout through ClsGridLayout, either inserting or updating. The static counter i, shared
 * by every instance, lets LoadForm choose between showing a new MDI child and activating the open
 * one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace easyTrack
{ 
    public partial class frmTransferExplorer : DevExpress.XtraEditors.XtraForm, IAction
    { 
        /// <summary>
        /// 0 while no explorer is shown. LoadForm sets it to 1 and FormClosing sets it back to 0.
        /// </summary>
        private static int i;
        private DataCon dc = new DataCon();
        private readonly ClsAsset clsasset = new ClsAsset();
        private readonly Clsparameter param = new Clsparameter();
        private DevExpress.XtraGrid.Columns.GridColumn gc;

        /// <summary>
        /// A fresh ClsGridLayout is assigned for each lookup fill, save and selection, so no flag
        /// or id carries over from an earlier operation.
        /// </summary>
        private ClsGridLayout gridlayout = null;
        /// <summary>
        /// Holds "New" or "Edit". Only btn_save_Click reads it, to choose between insert and
        /// update.
        /// </summary>
        public string Mode
        {
            get { return mode; }
            set { mode = value; }
        }


        /// <summary>
        /// New turns this into UTF-8 bytes and restores it, so it must have been filled by Load
        /// before New is clicked.
        /// </summary>
        public string IntialLayout
        {
            get { return intialLayout; }
            set { intialLayout = value; }
        }
        static volatile List<KeyValuePair<string, int>> ColList = new List<KeyValuePair<string, int>>();
        
        /// <summary>
        /// The tag is later passed to Convert.ToInt32 as Parent_View_ID, so it must be a numeric
        /// string.
        /// </summary>
        public frmTransferExplorer(string tag)
        { 
            InitializeComponent();

            this.Tag = tag;
        }

        private void frmTransferExplorer_Load(object sender, EventArgs e)
        {          
            LoadGrid();
            btn_save.Text = "Save";
            // Activated repeats these two steps, so returning to this child from another window
            // puts the toolbar back into this form's state.
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
            Mode = "New";
            // The lookup stays disabled until Open fills it.
            lookupFormat.Enabled = false;
            LoadNames();
            // Must run after LoadGrid and LoadNames and before any saved layout is restored, so
            // IntialLayout holds the designer layout with columns already best-fitted and
            // captioned; New restores this snapshot.
            SetIntialLayOut();
        }

        private void frmTransferExplorer_Activated(object sender, EventArgs e)
        {
            DataCon.DisableMainButtons();
            DataCon.MainForm.iApprove.Enabled = false;
        }

        private void frmTransferExplorer_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataCon.DisableMainButtons();
            // Resetting the counter lets the next LoadForm call show a new instance instead of
            // looking for this closed one.
            i = 0;
        }

        public void LoadNames()
        {
           
            // Columns are looked up by field name. For example, if BranchName is "Region", the
            // captions become "FROM REGION" and "TO REGION". The asset and custodian columns keep
            // their designer captions.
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

        /// <summary>
        /// The first call attaches the form to the main MDI window and shows it; later calls, while
        /// the flag is still 1, only make the open instance the active form.
        /// </summary>
        public void LoadForm()
        {
            if (i == 0)
            {
                i = 1;
                MdiParent = DataCon.MainForm;
                Show();
            }
            else
            {
                // Finds the open form by its Name, "frmTransferExplorer". If none is open under
                // that name, null is assigned.
                DataCon.ActiveForm = (XtraForm)Application.OpenForms[Name];
            }
        }

        #region IAction Members

        public void NewData()
        {
            ResetForm();
        }

        #endregion

        public void LoadGrid()
        {
            gridControl1.DataSource = clsasset.GetTransferData(DataCon.CustomerId, DataCon.CompanyId);
            // Sizes each column to its current content, so widths depend on the rows just loaded.
            gridView1.BestFitColumns();
        }


        public void ResetForm()
        {
            // Only rebinds the data. The layout name, lookup and column arrangement stay as they
            // are.
            this.LoadGrid();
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


        string mode;
        string intialLayout;
        
        private void btn_new_Click(object sender, EventArgs e)
        {
            Mode = "New";
            lookupFormat.Enabled = false;
            btn_save.Text = "Save";
            textLayoutName.Text = "";
            // Empties the lookup list, so a layout can only be picked again after Open.
            lookupFormat.Properties.DataSource = null;
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(IntialLayout);
            MemoryStream xmlMemStream = new MemoryStream(bytes);
            gridView1.RestoreLayoutFromStream(xmlMemStream);     
        }

        private void btn_open_Click(object sender, EventArgs e)
        {
            Mode = "Edit";
            lookupFormat.Enabled = true;
            // This is the only place the lookup list is filled.
            LoadLayoutLokkup();
            btn_save.Text = "Update";
        }

        public void LoadLayoutLokkup()
        {
            try
            {
                gridlayout = new ClsGridLayout();
                // The listing is keyed by customer, app type "D" and this form's numeric Tag, so
                // each form that hosts a grid sees only its own layouts.
                gridlayout.flag = 2;
                gridlayout.Customer_id = DataCon.CustomerId;
                gridlayout.App_Type = "D";
                gridlayout.Parent_View_ID = Convert.ToInt32(this.Tag);
                DataTable dt = gridlayout.GetLayoutName();
                lookupFormat.Properties.DataSource = dt;
                lookupFormat.Properties.DisplayMember = "Layout_Name";
                // The lookup displays Layout_Name, but its EditValue is Menu_ID. Save and
                // selection both convert that value to an int.
                lookupFormat.Properties.ValueMember = "Menu_ID";

            }
            catch (Exception)
            {

                throw;
            }
        }


        private void btn_save_Click(object sender, EventArgs e)
        {
            // Only an empty name is rejected. A name made only of spaces passes.
            if (textLayoutName.Text != "")
            {             
                gridlayout = new ClsGridLayout();

                gridlayout.Customer_id = DataCon.CustomerId;
                gridlayout.App_Type = "D";
                gridlayout.Layout_Name = textLayoutName.Text;
                gridlayout.Parent_View_ID = Convert.ToInt32(this.Tag);

                // Menu_id is set only when a layout is selected. Otherwise it stays at whatever
                // value ClsGridLayout starts with.
                if (lookupFormat.EditValue != null)
                {
                    gridlayout.Menu_id = Convert.ToInt32(lookupFormat.EditValue);                
                }
                Stream str = new MemoryStream();
                gridView1.SaveLayoutToStream(str);
                // The stream is rewound after writing, or the reader would start at the end and
                // return an empty string.
                str.Seek(0, SeekOrigin.Begin);
                StreamReader reader = new StreamReader(str);
                gridlayout.Layout_Format = reader.ReadToEnd();

                // Mode is "Edit" only after Open is pressed; saving a new name while a layout is
                // selected in Edit mode updates that record, name included. With no layout
                // selected there is nothing to update, so it is saved as a new one.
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
            // Convert.ToInt32 turns a null EditValue into 0.
            gridlayout.Menu_id = Convert.ToInt32(lookupFormat.EditValue);
            // The same object is reused for two lookups: flag 3 fetches the name and flag 5
            // fetches the XML. A null result leaves the name box or the grid unchanged.
            object name = gridlayout.GetLayoutNameBasedOnid();
            if (name != null)
            {
                textLayoutName.Text = name.ToString();
            }
            gridlayout.flag = 5;
            object layout = gridlayout.GetLayoutFormat();
            if (layout != null)
            {
                // Restored as UTF-8 bytes, the encoding the grid saves its layout in.
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(layout.ToString());
                MemoryStream xmlMemStream = new MemoryStream(bytes);
                gridView1.RestoreLayoutFromStream(xmlMemStream);      
            }
        }

        /// <summary>
        /// Captures the grid's current layout as a string. Any failure is swallowed and leaves
        /// IntialLayout unchanged, which on first load means null.
        /// </summary>
        public void SetIntialLayOut()
        {
            try
            {
                Stream str = new MemoryStream();
                gridView1.SaveLayoutToStream(str);
                str.Seek(0, SeekOrigin.Begin);
                StreamReader reader = new StreamReader(str);
                IntialLayout = reader.ReadToEnd();
            }
            catch (Exception)
            {              
            }
        }

    }

}
