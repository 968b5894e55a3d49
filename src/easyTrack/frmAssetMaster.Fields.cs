using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PrintLabel;

namespace easyTrack
{
    public partial class frmAssetMaster : DevExpress.XtraEditors.XtraForm, IAction, IExport
    {
        /// <summary>
        /// The "already shown" counter of LoadForm, kept in the designer's static i as in the other
        /// forms.
        /// </summary>
        private static int frmcount { get { return i; } set { i = value; } }

        #region IExport Members

        public void Export()
        {
            using (ExportDialog dlg = new ExportDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    gridView1.Export(dlg.ExportFormat, dlg.ExportPath);
                    XtraMessageBox.Show("Exported successfully");
                }
            }
        }

        #endregion

        #region Enable/Clear Methods

        public void EnableMainButtons()
        {
            // Export stays enabled in every mode.
            DataCon.MainForm.iExport.Enabled = true;

            switch (DataCon.AssetFlag)
            {
                case 1: // New Mode
                case 3: // Edit Mode
                case 4: // Clone Mode
                    DataCon.MainForm.iNew.Enabled = false;
                    DataCon.MainForm.iOpen.Enabled = false;
                    DataCon.MainForm.iEdit.Enabled = false;
                    DataCon.MainForm.iClone.Enabled = false;
                    DataCon.MainForm.iDelete.Enabled = false;
                    DataCon.MainForm.iSave.Enabled = true;
                    DataCon.MainForm.iCan.Enabled = true;
                    EnableAllFields(true);
                    break;
                default: // 0 loaded, 2 viewing, 5 after delete
                    DataCon.MainForm.iNew.Enabled = true;
                    DataCon.MainForm.iOpen.Enabled = true;
                    DataCon.MainForm.iEdit.Enabled = true;
                    DataCon.MainForm.iClone.Enabled = true;
                    DataCon.MainForm.iDelete.Enabled = true;
                    DataCon.MainForm.iSave.Enabled = false;
                    DataCon.MainForm.iCan.Enabled = false;
                    EnableAllFields(false);
                    break;
            }
            DataCon.MainForm.iApprove.Enabled = false;
            DataCon.MainForm.iReject.Enabled = false;
            DataCon.MainForm.iForward.Enabled = false;
            DataCon.MainForm.iSent.Enabled = false;
            DataCon.MainForm.iPurge.Enabled = false;
            DataCon.MainForm.iRestore.Enabled = false;

            // Role rights can only turn buttons off. Without a menu row for this role and tag,
            // new, clone, edit and delete are all off.
            try
            {
                DataRow oRow = clsMenu.GetMenuByRole(DataCon.Role + "", Tag + "").Rows[0];
                if (int.Parse(oRow["AllowMaint"].ToString()) == 0)
                {
                    DataCon.MainForm.iNew.Enabled = false;
                    DataCon.MainForm.iClone.Enabled = false;
                    DataCon.MainForm.iEdit.Enabled = false;
                }
                if (int.Parse(oRow["AllowDelete"].ToString()) == 0)
                    DataCon.MainForm.iDelete.Enabled = false;
            }
            catch (Exception)
            {
                DataCon.MainForm.iNew.Enabled = false;
                DataCon.MainForm.iClone.Enabled = false;
                DataCon.MainForm.iEdit.Enabled = false;
                DataCon.MainForm.iDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or disables the editors on every tab page. Labels keep their state, and the
        /// picture, the document list and its Preview stay usable while viewing. The insurance
        /// inputs and the label format then follow their check boxes.
        /// </summary>
        public void EnableAllFields(bool flag)
        {
            for (int n = 0; n < xtraTabControl1.TabPages.Count; n++)
                EnableAllFields(xtraTabControl1.TabPages[n], flag);
            insuranceCheck_CheckedChanged(insuranceCheck, EventArgs.Empty);
            cmbformat.Enabled = flag && barcodePrintCheck.Checked;
        }

        private void EnableAllFields(Control parent, bool flag)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is GroupControl || c is PanelControl)
                    EnableAllFields(c, flag);
                else if (!(c is LabelControl) && c != pictureEdit1 && c != checkedListBoxControl1 && c != sbPreview)
                    c.Enabled = flag;
            }
        }

        /// <summary>
        /// Clears every editor on all tab pages, the document list and the picture with its image
        /// id.
        /// </summary>
        public void ClearAllFields()
        {
            for (int n = 0; n < xtraTabControl1.TabPages.Count; n++)
                ClearAllFields(xtraTabControl1.TabPages[n]);
            checkedListBoxControl1.Items.Clear();
            pictureEdit1.Image = null;
            pictureEdit1.Tag = null;
        }

        private void ClearAllFields(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                // Lookups are tested first: in DevExpress they derive from TextEdit.
                if (c is DevExpress.XtraEditors.LookUpEditBase)
                    ((DevExpress.XtraEditors.LookUpEditBase)c).EditValue = null;
                else if (c is DevExpress.XtraEditors.TextEdit)
                    c.Text = "";
                else if (c is DevExpress.XtraEditors.CheckEdit)
                    ((DevExpress.XtraEditors.CheckEdit)c).Checked = false;
                else if (c is GroupControl || c is PanelControl)
                    ClearAllFields(c);
            }
        }

        #endregion

        #region Grid

        /// <summary>
        /// Captions of the category levels and the user-defined fields, and the customer's column
        /// visibility from tbl_fa_asset_grid (1 shows, any other number hides; reading stops at
        /// the first null setting).
        /// </summary>
        public void LoadGridViewFields()
        {
            gridView1.Columns["category_name"].Caption = DataCon.MajorDesc;
            gridView1.Columns["SubCategory_Name"].Caption = DataCon.MinorDesc;
            DataTable details = param.GetValue(string.Format("select * from tbl_fa_asset_grid where Customer_ID='{0}' ", DataCon.CustomerId.Replace("'", "''")));
            DataRow dr = details.Rows[0];
            foreach (DataColumn c in details.Columns)
            {
                if (c.ColumnName.Equals("Customer_Id", StringComparison.OrdinalIgnoreCase))
                    continue;
                if (dr[c] == DBNull.Value)
                    break;
                gridView1.Columns[c.ColumnName].Visible = Convert.ToInt32(dr[c]) == 1;
            }
            for (int n = 0; DataCon.UDF != null && n < DataCon.UDF.Count; n++)
                gridView1.Columns["Udf" + (n + 1).ToString().PadLeft(2, '0')].Caption = DataCon.UDF[n].Key;
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (gridView1.GetFocusedRow() != null)
            {
                // Selecting a row while new, edit or clone is in progress would overwrite the
                // unsaved fields, so the double-click is ignored.
                if (DataCon.AssetFlag == 1 || DataCon.AssetFlag == 3 || DataCon.AssetFlag == 4)
                    return;

                SelectData();
            }
        }

        #endregion

        #region Picture and Documents

        /// <summary>
        /// Shows the asset's picture from the image table and keeps its id in the picture's Tag,
        /// where SaveData reads it.
        /// </summary>
        private void BindImage(int imageId)
        {
            DataTable dt = new ClsImage().GetImageWithImgid(DataCon.CustomerId, imageId);
            if (dt.Rows.Count > 0 && dt.Rows[0]["Picture"] != DBNull.Value)
                pictureEdit1.Image = ClsImage.byteArrayToImage((byte[])dt.Rows[0]["Picture"]);
            else
                pictureEdit1.Image = null;
            pictureEdit1.Tag = imageId;
        }

        /// <summary>
        /// Replaces the asset's document links by the ticked documents of the list. Returns ""
        /// on success, else the message.
        /// </summary>
        private string SaveDoc(string assetCode)
        {
            ClsFile file = new ClsFile();
            string msg = file.DeleteAssetDoc(DataCon.CustomerId, assetCode);
            for (int n = 0; n < checkedListBoxControl1.Items.Count && msg.Equals(""); n++)
            {
                CheckedListBoxItem item = checkedListBoxControl1.Items[n];
                if (item.CheckState == CheckState.Checked)
                    msg = file.InsertAssetDoc(DataCon.CustomerId, assetCode, Convert.ToInt32(item.Value));
            }
            return msg;
        }

        /// <summary>
        /// Add Photo: the chosen picture file is stored in the image table and shown; its id goes
        /// into the picture's Tag for SaveData.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Images (*.jpg;*.jpeg;*.png;*.gif;*.bmp)|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
                if (dlg.ShowDialog() != DialogResult.OK) return;
                try
                {
                    Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(dlg.FileName)));
                    ClsImage img = new ClsImage();
                    int imageId;
                    using (SqlDataReader reader = img.GetImageId(DataCon.CustomerId))
                    {
                        reader.Read();
                        imageId = Convert.ToInt32(reader[0]);
                    }
                    // GetImageFormat knows lower-case extensions only; anything else is kept as PNG.
                    ImageFormat format = ClsImage.GetImageFormat(dlg.FileName.ToLower()) ?? ImageFormat.Png;
                    string msg = img.ImageOperations(1, imageId, Path.GetFileNameWithoutExtension(dlg.FileName), ClsImage.imageToByteArray(image, format), DataCon.UserId, DateTime.Now, DataCon.CustomerId);
                    if (!msg.Equals(""))
                        throw new Exception(msg);
                    pictureEdit1.Image = image;
                    pictureEdit1.Tag = imageId;
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message, "Asset Master");
                }
            }
        }

        private void previewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ImagePreviewDialog dlg = new ImagePreviewDialog())
            {
                dlg.Picture = pictureEdit1.Image;
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Add File: the documents ticked in the document gallery are added to the list, ticked.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            using (DocumentBrowserDialog dlg = new DocumentBrowserDialog())
            {
                if (dlg.ShowDialog() != DialogResult.OK) return;
                foreach (DataRow dr in dlg.Docs.Rows)
                {
                    bool listed = false;
                    for (int n = 0; n < checkedListBoxControl1.Items.Count; n++)
                        listed |= checkedListBoxControl1.Items[n].Value + "" == dr["Doc_Id"] + "";
                    if (!listed)
                        checkedListBoxControl1.Items.Add(new CheckedListBoxItem(dr["Doc_Id"] + "", dr["Doc_Name"] + "", CheckState.Checked, true));
                }
            }
        }

        /// <summary>
        /// Preview: opens the selected document's file with the program the system associates
        /// with it.
        /// </summary>
        private void sbPreview_Click(object sender, EventArgs e)
        {
            CheckedListBoxItem item = checkedListBoxControl1.SelectedItem as CheckedListBoxItem;
            if (item == null)
            {
                XtraMessageBox.Show("Select a document", "Asset Master");
                return;
            }
            try
            {
                DataTable dt = new ClsFile().GetDocWithDocid(DataCon.CustomerId, Convert.ToInt32(item.Value));
                Process.Start(dt.Rows[0]["Path"].ToString());
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Asset Master");
            }
        }

        #endregion

        #region Labels

        /// <summary>
        /// Prints one label (barcode of the code, and the name) per saved asset in the chosen
        /// format, when Print Barcode is ticked. A printing failure is shown; the assets stay
        /// saved.
        /// </summary>
        private void PrintLabelAsset(List<string> assetCodes)
        {
            if (!barcodePrintCheck.Checked || cmbformat.EditValue == null || assetCodes.Count == 0)
                return;
            try
            {
                LabelPrinter printer = new LabelPrinter(DataCon.PrinterName, cmbformat.Text);
                foreach (string assetCode in assetCodes)
                    printer.Add(assetCode, textName.Text);
                printer.Print();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Label printing failed: " + ex.Message, "Asset Master");
            }
        }

        private void barcodePrintCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The label format can be chosen only while barcode printing is ticked.
            cmbformat.Enabled = barcodePrintCheck.Checked;
        }

        #endregion

        #region Field Handlers

        /// <summary>
        /// The refresh icons carry the LoadMasters list name in their Tag ("parent" clears the
        /// main asset).
        /// </summary>
        private void RefreshMasters(object sender, EventArgs e)
        {
            LoadMasters(((Control)sender).Tag.ToString());
        }

        /// <summary>
        /// Enter moves to the next input.
        /// </summary>
        private void text_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                SelectNextControl((Control)sender, true, true, true, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The local purchase value follows the foreign one while it is entered (new, edit,
        /// clone); a loaded asset keeps its stored value.
        /// </summary>
        private void textPurchaseVal2_EditValueChanged(object sender, EventArgs e)
        {
            if (DataCon.AssetFlag == 1 || DataCon.AssetFlag == 3 || DataCon.AssetFlag == 4)
                ChangeCurrency();
        }

        /// <summary>
        /// Keeps the installation date on or after the purchase date, as SaveData requires.
        /// </summary>
        private void purchaseDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (installDateEdit.DateTime < purchaseDateEdit.DateTime)
                installDateEdit.DateTime = purchaseDateEdit.DateTime;
        }

        #endregion
    }
}
