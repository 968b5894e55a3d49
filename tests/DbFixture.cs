/*
 * Gives each test collection one private database server. The constructor picks a free loopback
 * port, starts SqlServer.dll on it with a fresh temp data folder, and waits until the server
 * reports it is listening. It then creates the database, runs every shipped .sql script against
 * it, and writes the encrypted connection string into the tested assembly's config file. Last, it
 * signs in as admin and loads the program's parameters. Dispose kills the server and removes the
 * folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using DBConfiguration;
using easyTrack;
using Xunit;

namespace easyTrack.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free port with a new data folder, creates the database
    /// with the program's own code and script, writes the encrypted connection string beside the
    /// tested assembly, and sets what a login sets (behind the licence check).
    /// </summary>
    public sealed class DbFixture : IDisposable
    {
        public const string Login = "sa", Password = "Test#Pass1", Database = "FATS";
        readonly Process server;
        /// <summary>
        /// A GUID suffix gives each fixture its own folder, so runs never share data files.
        /// </summary>
        public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "easyTrack-tests-" + Guid.NewGuid().ToString("N"));
        public readonly int Port;

        public DbFixture()
        {
            Directory.CreateDirectory(DataFolder);
            // Binding to port 0 makes the OS choose a free port; the probe is stopped so the
            // server can bind that port itself.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = StartServer();
            new DBConfig().CreateDatabase(ConnectionString("master"), Database);
            // Ordinal ordering runs the scripts by file name, so a numbered prefix such as 01_
            // decides which script runs first.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database"), "*.sql").OrderBy(f => f, StringComparer.Ordinal))
                new DataCon(ConnectionString("master")).CreateDatabaseObjectsFromScript(file, ConnectionString(Database));
            WriteConfig(typeof(DataCon).Assembly.Location + ".config", clsDecrypt.Encrypt(ConnectionString(Database)));
            // SignIn must come before the loads, because LoadParameters reads rows for
            // DataCon.CustomerId.
            SignIn("admin", 1);
            Utility.LoadParameters();
            Utility.LoadMasterNames();
        }

        public string ConnectionString(string database)
        {
            return string.Format("Data Source=127.0.0.1,{0};Initial Catalog={1};User ID={2};Password={3}", Port, database, Login, Password);
        }

        /// <summary>What clsUser.LoginTo and the login screen set for a user.</summary>
        public static void SignIn(string user, int role)
        {
            DataCon.UserId = user;
            DataCon.Role = role;
            DataCon.CustomerId = "00";
            DataCon.CompanyId = 1;
        }

        Process StartServer()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "easyTrack.slnx"))) root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            // The output folder is assumed to be bin/<configuration>/<framework>/, so for
            // bin/Debug/net10.0/ this gives Debug and the server build of the same configuration
            // is used.
            string configuration = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name;
            string dll = Path.Combine(root, "stubs", "SqlServer", "bin", configuration, "net10.0", "SqlServer.dll");
            ProcessStartInfo info = new ProcessStartInfo("dotnet", string.Format("\"{0}\" --port {1} --data \"{2}\" --login {3} --password {4}", dll, Port, DataFolder, Login, Password))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            Process p = Process.Start(info);
            // Standard error is drained in the background and thrown away, so the server never
            // blocks writing to a full pipe.
            p.ErrorDataReceived += (s, e) => { };
            p.BeginErrorReadLine();
            string line;
            // Blocks until a line contains "listening"; a null line means the server closed its
            // output before it was ready.
            while ((line = p.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
            if (line == null) throw new Exception("The SQL Server stand-in did not start: " + dll);
            // Standard output is drained for the rest of the server's life; as a background thread
            // it does not keep the test host alive.
            new System.Threading.Thread(() => { while (p.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
            return p;
        }

        /// <summary>The exe config with the given ConString, keeping the rest of App.config.</summary>
        static void WriteConfig(string path, string conString)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            ((XmlElement)doc.SelectSingleNode("//connectionStrings/add[@name='ConString']")).SetAttribute("connectionString", conString);
            doc.Save(path);
        }

        public void Dispose()
        {
            // Errors are swallowed so that folder deletion still runs even if the process has
            // already exited.
            try { server.Kill(); server.WaitForExit(5000); } catch (Exception) { }
            try { Directory.Delete(DataFolder, true); } catch (Exception) { }
        }
    }

    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<DbFixture> { }
}
