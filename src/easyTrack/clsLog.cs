/*
 * Appends a line to a timestamp-named log file in the application's startup folder.
 */
using System;
using System.Linq;
using System.IO;

namespace easyTrack
{
    class clsLog
    {
        public static void WriteLog(string log)
        {
            // Writes within the same second reuse one file through FileMode.Append; each new
            // second starts another file.
            string filePath = string.Format("{0}{1}Log_{2}.log",System.Windows.Forms.Application.StartupPath, Path.AltDirectorySeparatorChar, System.DateTime.Now.ToString("ddMMyyyyHHmmss") );
            FileStream fileStream = new FileStream(filePath, FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fileStream);
            sw.WriteLine(log);
            sw.Flush();
            sw.Close();
            fileStream.Close();

        }
    }
}
