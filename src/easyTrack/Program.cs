using System;
using System.Windows.Forms;

namespace easyTrack
{
    static class Program
    {
        /// <summary>
        /// Asks for the database when the configured one can't be reached, then for the login,
        /// and runs MainForm.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!DataCon.CheckConnection(null))
            {
                using (frmDBSettings settings = new frmDBSettings())
                    if (settings.ShowDialog() != DialogResult.OK) return;
            }
            using (frmLogin login = new frmLogin())
                if (login.ShowDialog() != DialogResult.OK) return;
            Application.Run(new MainForm());
        }
    }
}
