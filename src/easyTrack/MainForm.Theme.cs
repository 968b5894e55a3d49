/*
 * Skin names flow from SkinManager into menu items. Each item's click passes that item and the
 * shared Theme menu to SaveTheme, which stores the name through Utility, applies it and moves the
 * check mark.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace easyTrack
{
    public partial class MainForm
    {
        /// <summary>
        /// Applies the skin the user chose last time and lists the skins under Help > Theme; the
        /// one picked there is applied and kept for the user.
        /// </summary>
        internal void LoadTheme()
        {
            DataTable saved = new Utility().GetUserTheme(DataCon.UserId, DataCon.CustomerId);
            // Only the first row's Themename is used; with no row the skin is left unchanged.
            if (saved.Rows.Count > 0) UserLookAndFeel.Default.SetSkinStyle(saved.Rows[0]["Themename"].ToString());
            ToolStripMenuItem theme = new ToolStripMenuItem("Theme");
            foreach (SkinContainer skin in SkinManager.Default.Skins)
            {
                // The check is read after the saved skin is applied above, so it marks the
                // restored skin.
                ToolStripMenuItem item = new ToolStripMenuItem(skin.SkinName) { Checked = skin.SkinName == UserLookAndFeel.Default.SkinName };
                item.Click += (s, e) => SaveTheme(theme, item);
                theme.DropDownItems.Add(item);
            }
            helpToolStripMenuItem.DropDownItems.Add(theme);
        }

        void SaveTheme(ToolStripMenuItem theme, ToolStripMenuItem picked)
        {
            Utility utility = new Utility();
            // The stored theme is read again at click time instead of reusing the load result, so
            // a row inserted by an earlier pick is updated rather than inserted a second time.
            if (utility.GetUserTheme(DataCon.UserId, DataCon.CustomerId).Rows.Count > 0)
                utility.UpdateUserTheme(DataCon.UserId, DataCon.CustomerId, picked.Text);
            else
                utility.InsertUserTheme(DataCon.UserId, DataCon.CustomerId, picked.Text);
            UserLookAndFeel.Default.SetSkinStyle(picked.Text);
            foreach (ToolStripMenuItem item in theme.DropDownItems) item.Checked = item == picked;
        }
    }
}
