/*
 * Exercises the program's start-up path: the database settings dialog, the login screen with its
 * licence check, and the main form's role-based menu and toolbar. The constructor signs in through
 * the shared database fixture, so every test starts as the same user. The first test runs a copy
 * of the built program in a separate mono process and drives its windows with keystrokes through
 * Type, Window and Xdotool. The other tests create the forms in this process and drive them
 * through the Gui helpers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using DBConfiguration;
using DevExpress.XtraEditors;
using Xunit;

namespace easyTrack.Tests
{
    /// <summary>The start: database settings, login, MainForm's menu and toolbar.</summary>
    [Collection("db")]
    public class StartTests
    {
        /// <summary>
        /// This is the shared fixture of the "db" collection, which supplies the server port, the
        /// data folder and the connection strings. xUnit gives every class in the collection the
        /// same instance and does not run the collection's classes in parallel.
        /// </summary>
        readonly DbFixture db;

        public StartTests(DbFixture db)
        {
            this.db = db;
            // xUnit builds a new instance for every test, so this runs before each one. It undoes
            // the user switch that the menu test makes near its end.
            DbFixture.SignIn("admin", 1);
        }

        /// <summary>
        /// The program as a new user starts it, in its own process on the display: the settings
        /// dialog creates the database and writes the encrypted connection string, then the login
        /// is refused by the licence check.
        /// </summary>
        [Fact]
        public void A_new_user_gets_the_settings_then_the_login_which_the_licence_check_refuses()
        {
            // Copies the whole test output folder into a folder under the fixture's data folder,
            // so the program can rewrite its own config without touching the test run's copy.
            // Because output loses any trailing slash, Substring keeps the leading slash of each
            // relative path: for output "/bin" and the file "/bin/x/a.dll", the target is folder +
            // "/x/a.dll".
            string folder = Path.Combine(db.DataFolder, "program"), output = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            foreach (string file in Directory.GetFiles(output, "*", SearchOption.AllDirectories))
            {
                string target = folder + file.Substring(output.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // File.Copy without overwrite throws if the target already exists, so the program
                // folder must not already hold these files.
                File.Copy(file, target);
            }
            string config = Path.Combine(folder, "easyTrack.exe.config");
            // Empties the ConString value in the copied config but keeps the attribute, so the
            // program starts with no connection string and the test expects the Database Settings
            // window first.
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), "(name=\"ConString\" connectionString=\")[^\"]*", "$1"));
            Process program = Process.Start(new ProcessStartInfo("mono", "easyTrack.exe") { WorkingDirectory = folder, UseShellExecute = false });
            try
            {
                // Fills the settings window field by field: the server as host comma port, then
                // the second field with its last four characters replaced by NEWDB, then login and
                // password, and Return to confirm. Type splits each string into literal text and
                // {Key} names.
                Type(program, "Database Settings", "127.0.0.1," + db.Port, "{Tab}", "{End}{BackSpace}{BackSpace}{BackSpace}{BackSpace}NEWDB", "{Tab}", DbFixture.Login, "{Tab}", DbFixture.Password, "{Return}");
                // In the login window it types the login id and password, then Down picks an entry
                // in the next field and Return submits.
                Type(program, "easyTrack Login", "admin", "{Tab}", "admin", "{Tab}{Down}{Return}");
                // Window returns "" when no visible window with exactly this title shows up within
                // the wait, so a non-empty id means a window titled Login appeared after the
                // refused login.
                Assert.NotEqual("", Window(program, "Login"));
                Assert.False(program.HasExited);
                // The settings dialog writes the connection string back into the config in
                // encrypted form, so clsDecrypt.Decrypt turns the captured value back into text
                // before it is checked.
                string conString = clsDecrypt.Decrypt(Regex.Match(File.ReadAllText(config), "name=\"ConString\" connectionString=\"([^\"]+)").Groups[1].Value);
                Assert.Contains("Initial Catalog=NEWDB", conString);
                // The new database must exist, and its users table must hold the admin login.
                Assert.Equal(1, new DataCon(conString).RunScalar("select count(*) from tbl_fa_user where login_id='admin'"));
            }
            finally
            {
                // Kill runs in finally, so a failed assertion never leaves the GUI process running
                // on the display.
                program.Kill();
            }
        }

        /// <summary>
        /// A wrong password must produce exactly one message naming the server and port, and
        /// DialogResult must stay None, so the dialog stays open.
        /// </summary>
        [Fact]
        public void Settings_report_a_wrong_password_and_keep_the_dialog_open()
        {
            using (frmDBSettings settings = new frmDBSettings())
            {
                settings.Show();
                Gui.Find<TextEdit>(settings, "textServer").Text = "127.0.0.1," + db.Port;
                Gui.Find<TextEdit>(settings, "textUser").Text = DbFixture.Login;
                Gui.Find<TextEdit>(settings, "textPassword").Text = "wrong";
                var shown = Gui.Messages(() => Gui.Click(settings, "btnOk"));
                Assert.Equal(new[] { "Cannot connect to the server 127.0.0.1," + db.Port + " with this login and password" }, shown);
                Assert.Equal(DialogResult.None, settings.DialogResult);
                settings.Close();
                // DoEvents lets the window messages queued by Close run before the using block
                // disposes the form.
                Application.DoEvents();
            }
        }

        /// <summary>DBConfig runs a script file batch by batch, split at the lines that hold GO alone.</summary>
        [Fact]
        public async Task A_script_runs_batch_by_batch_split_at_its_GO_lines()
        {
            // The script is written under this name in the current directory, where CreateTable is
            // expected to find it, and finally deletes it again.
            string script = Path.Combine(Environment.CurrentDirectory, "Garments.sql");
            // Split at its GO lines, this gives the batches "", "", the CREATE and the INSERT. The
            // empty batches must be passed over, and the CREATE must run before the INSERT that
            // needs its table.
            File.WriteAllText(script, "\nGO\nGO\nCREATE TABLE tbl_Goods (CATEGORY_ID int)\nGO\nINSERT tbl_Goods VALUES (7)\n");
            try
            {
                // The call runs on a pool thread so that a hang can be caught: if CreateTable
                // takes longer than 60 seconds, WhenAny returns the delay task and Assert.Same
                // fails.
                Task<bool> run = Task.Run(() => new DBConfig().CreateTable(db.ConnectionString(DbFixture.Database)));
                Assert.Same(run, await Task.WhenAny(run, Task.Delay(TimeSpan.FromSeconds(60))));
                Assert.True(await run);
                Assert.Equal(7, new DataCon().RunScalar("select CATEGORY_ID from tbl_Goods"));
            }
            finally { File.Delete(script); }
        }

        [Fact]
        public void Login_without_a_licence_file_is_refused_and_sets_nothing()
        {
            // Clears the static customer id first, so the Assert.Null below shows that the refused
            // login did not set it.
            DataCon.CustomerId = null;
            using (frmLogin login = new frmLogin())
            {
                login.Show();
                Gui.Find<TextEdit>(login, "textLogin").Text = "admin";
                Gui.Find<TextEdit>(login, "textPassword").Text = "admin";
                Gui.Find<LookUpEdit>(login, "lookUpCompany").EditValue = 1;
                var shown = Gui.Messages(() => Gui.Click(login, "btnLogin"));
                Assert.Equal(new[] { "Invalid License file" }, shown);
                Assert.Equal(DialogResult.None, login.DialogResult);
                Assert.Null(DataCon.CustomerId);
                login.Close();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The menu holds what the role may open; a second click brings the open screen forward
        /// instead of opening another, and the toolbar drives the active screen.
        /// </summary>
        [Fact]
        public void The_menu_opens_the_roles_screens_once_and_the_toolbar_drives_them()
        {
            // Keeps the current DataCon.MainForm, which the test restores at the end after its own
            // MainForm has been used.
            MainForm before = DataCon.MainForm, main = new MainForm();
            main.Show();
            // LoadMenu builds the menu for the signed-in user. It is called again below after the
            // user switch.
            main.LoadMenu();
            ToolStripMenuItem status = Item(main, "Masters", "Status Master"), division = Item(main, "Masters", "Division Master");
            // The order status, division, status must end with one frmStatus, brought back to the
            // front by the second click.
            status.PerformClick();
            division.PerformClick();
            status.PerformClick();
            // DoEvents lets MDI activation finish before ActiveMdiChild is read.
            Application.DoEvents();
            Assert.Single(main.MdiChildren.OfType<frmStatus>());
            Assert.IsType<frmStatus>(main.ActiveMdiChild);

            frmStatus screen = (frmStatus)main.ActiveMdiChild;
            // The toolbar's New and Save act on the active child. After a save the row is stored
            // and Save is disabled.
            main.iNew.PerformClick();
            Gui.Find<TextEdit>(screen, "textName").Text = "Menu Status";
            var shown = Gui.Messages(() => main.iSave.PerformClick());
            Assert.Equal(1, new DataCon().RunScalar("select count(*) from tbl_fa_status where Status_name='Menu Status'"));
            Assert.False(main.iSave.Enabled);
            screen.Close();
            // Once every child is closed, New must be disabled, since there is no screen for it to
            // act on.
            main.MdiChildren.ToList().ForEach(f => f.Close());
            Application.DoEvents();
            Assert.False(main.iNew.Enabled);

            // After signing in as another user and reloading, every top menu except Help must have
            // no entries.
            DbFixture.SignIn("nobody", 99);
            main.LoadMenu();
            Assert.All(main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Where(m => m.Text != "Help"), m => Assert.Empty(m.DropDownItems));
            main.Close();
            DataCon.MainForm = before;
        }

        /// <summary>
        /// Single throws when a menu or item is missing or duplicated, which fails the calling
        /// test.
        /// </summary>
        static ToolStripMenuItem Item(MainForm main, string top, string item)
        {
            return main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == top).DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text == item);
        }

        /// <summary>The program's window of that title, once it shows; "" after a minute without.</summary>
        static string Window(Process program, string title)
        {
            // --sync makes xdotool wait for a match, --onlyvisible skips hidden windows, and ^ and
            // $ anchor the whole title. Only the first window id is kept.
            return Xdotool("search --sync --onlyvisible --name \"^" + title + "$\"").Split('\n')[0];
        }

        /// <summary>Types into the program's window of that title once it shows: text, or {Key} names.</summary>
        static void Type(Process program, string title, params string[] keys)
        {
            // Waits until the window is focused, then the regex splits each argument into {Name}
            // tokens, sent as key presses, and runs of plain text, typed with 20 ms between
            // characters. For example, "{End}{BackSpace}NEWDB" becomes key End, key BackSpace,
            // then type "NEWDB".
            Xdotool("windowfocus --sync " + Window(program, title));
            foreach (string k in keys)
                foreach (Match m in Regex.Matches(k, @"\{(\w+)\}|[^{]+"))
                    Xdotool(m.Groups[1].Success ? "key " + m.Groups[1].Value : "type --delay 20 \"" + m.Value + "\"");
        }

        static string Xdotool(string args)
        {
            // The timeout of 60 seconds ends a sync that never finds its window, which gives empty
            // output. Reading all output before WaitForExit keeps a full output pipe from blocking
            // the child.
            using (Process p = Process.Start(new ProcessStartInfo("timeout", "60 xdotool " + args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                return output;
            }
        }
    }
}
