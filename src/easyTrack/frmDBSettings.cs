/*
 * Checks the server and login by connecting to the master catalog. Only if the named database is
 * missing does it create it and run every .sql script from the Database folder beside the
 * executable. It then saves the settings and the encrypted connection string. The dialog closes
 * with OK only after all of these steps succeed; any exception shows its message and leaves the
 * dialog open.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DBConfiguration;

namespace easyTrack
{
    /// <summary>
    /// Asks for the SQL Server and the database when the configured one can't be reached,
    /// creates the database from the scripts of the Database folder when it is absent, and
    /// writes the encrypted connection string.
    /// </summary>
    public partial class frmDBSettings : XtraForm
    {
        public frmDBSettings()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the password is left untrimmed, so any spaces around it reach the connection
            // string as typed.
            string server = textServer.Text.Trim(), db = textDatabase.Text.Trim(), user = textUser.Text.Trim(), pswd = textPassword.Text;
            // The master catalog is used because it can be reached before the target database
            // exists.
            string master = ConnectionString(server, "master", user, pswd);
            if (!DataCon.CheckConnection(master))
            {
                XtraMessageBox.Show("Cannot connect to the server " + server + " with this login and password", "Database Settings");
                return;
            }
            try
            {
                string conStr = ConnectionString(server, db, user, pswd);
                DBConfig config = new DBConfig();
                if (!config.CheckDatabase(master, db))
                {
                    if (!config.CreateDatabase(master, db))
                        throw new Exception("The database " + db + " could not be created");
                    DataCon dc = new DataCon(master);
                    // Ordinal order runs the scripts by file name, e.g. 01_Tables.sql before
                    // 02_Procs.sql; conStr, which names the new database, is passed with each
                    // script.
                    foreach (string file in Directory.GetFiles(Path.Combine(Application.StartupPath, "Database"), "*.sql").OrderBy(f => f, StringComparer.Ordinal))
                        dc.CreateDatabaseObjectsFromScript(file, conStr);
                }
                ClsConfig.SaveConfig(server, db, user, pswd);
                ClsConfig.WriteConnectionString(clsDecrypt.Encrypt(conStr));
                // Refreshing the section makes ConfigurationManager reread connectionStrings from
                // the file instead of keeping its cached copy.
                ConfigurationManager.RefreshSection("connectionStrings");
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Database Settings");
            }
        }

        static string ConnectionString(string server, string db, string user, string pswd)
        {
            return string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3}", server, db, user, pswd);
        }
    }
}
