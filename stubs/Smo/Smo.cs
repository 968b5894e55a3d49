// Stand-in for SQL Server Management Objects (SMO): the members that DataCon.BackupDatabase calls.
// SqlBackup sends BACKUP DATABASE through the connection the ServerConnection was made with.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        public ServerConnection(SqlConnection connection) { SqlConnectionObject = connection; }
        public SqlConnection SqlConnectionObject { get; }
        /// <summary>Seconds a statement may run; 0 waits without limit.</summary>
        public int StatementTimeout { get; set; } = 600;
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    using Microsoft.SqlServer.Management.Common;

    public enum BackupActionType { Database, Files, Log }
    public enum DeviceType { LogicalDevice, Tape, File, Pipe, VirtualDevice, Url }
    public enum BackupTruncateLogType { TruncateOnly, NoTruncate, Truncate }

    public class BackupDeviceItem
    {
        public BackupDeviceItem(string name, DeviceType deviceType) { Name = name; DeviceType = deviceType; }
        public string Name { get; }
        public DeviceType DeviceType { get; }
    }

    public class Database
    {
        public Database(string name) { Name = name; }
        public string Name { get; }
    }

    public class DatabaseCollection
    {
        readonly Server server;
        internal DatabaseCollection(Server server) { this.server = server; }
        /// <summary>The database of that name, or null when the server has none.</summary>
        public Database this[string name]
        {
            get
            {
                object found = server.Scalar("select name from sys.databases where name = @name", name);
                return found == null || found == DBNull.Value ? null : new Database(found.ToString());
            }
        }
    }

    public class Server
    {
        public Server(ServerConnection connection) { ConnectionContext = connection; Databases = new DatabaseCollection(this); }
        public ServerConnection ConnectionContext { get; }
        public DatabaseCollection Databases { get; }

        internal object Scalar(string sql, string name)
        {
            using (SqlCommand cmd = Command(sql))
            {
                cmd.Parameters.AddWithValue("@name", name);
                return Run(cmd, c => c.ExecuteScalar());
            }
        }

        internal void Execute(string sql)
        {
            using (SqlCommand cmd = Command(sql)) Run(cmd, c => c.ExecuteNonQuery());
        }

        SqlCommand Command(string sql)
        {
            return new SqlCommand(sql, ConnectionContext.SqlConnectionObject) { CommandTimeout = ConnectionContext.StatementTimeout };
        }

        static object Run(SqlCommand cmd, Func<SqlCommand, object> action)
        {
            bool open = cmd.Connection.State == ConnectionState.Open;
            if (!open) cmd.Connection.Open();
            try { return action(cmd); }
            finally { if (!open) cmd.Connection.Close(); }
        }
    }

    public class Backup
    {
        public BackupActionType Action { get; set; }
        public string BackupSetDescription { get; set; }
        public string BackupSetName { get; set; }
        public string Database { get; set; }
        public bool Initialize { get; set; }
        public bool Checksum { get; set; }
        public bool ContinueAfterError { get; set; }
        public List<BackupDeviceItem> Devices { get; } = new List<BackupDeviceItem>();
        public bool Incremental { get; set; }
        public DateTime ExpirationDate { get; set; }
        public BackupTruncateLogType LogTruncation { get; set; }
        public bool FormatMedia { get; set; }

        public void SqlBackup(Server server)
        {
            if (Devices.Count == 0) throw new InvalidOperationException("Backup has no device.");
            // Every device is written as DISK = whatever its DeviceType, so a Url or Tape device
            // still names a disk file here, unlike SMO, which sends URL = or TAPE = for those
            // types.
            var disks = Devices.ConvertAll(d => "DISK = " + Literal(d.Name));
            var with = new List<string>
            {
                FormatMedia ? "FORMAT" : "NOFORMAT",
                Initialize ? "INIT" : "NOINIT",
                "NAME = " + Literal(BackupSetName ?? ""),
                "DESCRIPTION = " + Literal(BackupSetDescription ?? ""),
            };
            if (Incremental) with.Add("DIFFERENTIAL");
            if (ExpirationDate != DateTime.MinValue) with.Add("EXPIREDATE = " + Literal(ExpirationDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)));
            if (Checksum) with.Add("CHECKSUM");
            if (ContinueAfterError) with.Add("CONTINUE_AFTER_ERROR");
            // LogTruncation is never read, so a log backup set to NoTruncate gets no NO_TRUNCATE
            // option here, unlike SMO, which adds it.
            string kind = Action == BackupActionType.Log ? "LOG" : "DATABASE";
            server.Execute("BACKUP " + kind + " [" + Database.Replace("]", "]]") + "] TO " + string.Join(", ", disks) + " WITH " + string.Join(", ", with));
        }

        static string Literal(string s) { return "N'" + s.Replace("'", "''") + "'"; }
    }
}

namespace Microsoft.SqlServer.Management.Smo.Agent
{
    /// <summary>Placeholder: clsUser imports this namespace and uses nothing from it.</summary>
    internal static class Placeholder { }
}
