using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using Xunit;

namespace easyTrack.Tests
{
    [Collection("db")]
    public class Issue7ThemeTests
    {
        public Issue7ThemeTests(DbFixture db) { DbFixture.SignIn("admin", 1); }

        [Fact]
        public void A_picked_theme_is_kept_for_the_user_and_applied_at_the_next_start()
        {
            MainForm main = DataCon.MainForm;
            string start = UserLookAndFeel.Default.SkinName, picked = SkinManager.Default.Skins.Cast<SkinContainer>().Last(s => s.SkinName != start).SkinName;
            try
            {
                using (MainForm first = new MainForm())
                {
                    first.LoadTheme();
                    ToolStripMenuItem theme = first.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == "Help").DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == "Theme");
                    theme.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == picked).PerformClick();
                }
                Assert.Equal(picked, new Utility().GetUserTheme("admin", "00").Rows[0]["Themename"]);
                UserLookAndFeel.Default.SetSkinStyle(start);
                using (MainForm next = new MainForm())
                {
                    next.LoadTheme();
                    Assert.Equal(picked, UserLookAndFeel.Default.SkinName);
                }
            }
            finally
            {
                UserLookAndFeel.Default.SetSkinStyle(start);
                DataCon.MainForm = main;
            }
        }
    }
}
