// Stand-in for the OLE DB Excel providers (Microsoft.Jet.OLEDB.4.0 for .xls, Microsoft.ACE.OLEDB.12.0
// for .xlsx): the System.Data.OleDb members that ImportClass calls, compiled into easyTrack.exe, where
// these types take precedence over System.Data's (warning CS0436). NPOI reads the workbook named by
// the connection string's Data Source. The schema lists each sheet as "Name$"; SELECT * FROM [Name$]
// gives the sheet's used range, with HDR=YES its first row as the column names (an empty or repeated
// one named F and its 1-based position), then a row per further row of the sheet; with HDR=NO every
// row is data and the columns are F1, F2, ...
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = Guid.NewGuid();
    }

    public class OleDbConnection : IDisposable
    {
        readonly DbConnectionStringBuilder settings = new DbConnectionStringBuilder();

        public OleDbConnection(string connectionString)
        {
            settings.ConnectionString = connectionString;
        }

        /// <summary>Reads the workbook; a missing file or one that is not a workbook throws.</summary>
        public void Open()
        {
            if (!settings.TryGetValue("Data Source", out object file))
                throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            using (FileStream stream = new FileStream(file.ToString(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                try { Workbook = WorkbookFactory.Create(stream); }
                catch (Exception ex) { throw new InvalidOperationException("'" + file + "' is not an Excel workbook: " + ex.Message, ex); }
            }
        }

        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable tables = new DataTable("Tables");
            tables.Columns.Add("TABLE_NAME", typeof(string));
            for (int i = 0; i < Workbook.NumberOfSheets; i++)
                tables.Rows.Add(Workbook.GetSheetName(i) + "$");
            return tables;
        }

        internal IWorkbook Workbook { get; private set; }

        internal bool HasHeader
        {
            get { return !settings.TryGetValue("Extended Properties", out object properties) || !Regex.IsMatch(properties.ToString(), @"\bHDR\s*=\s*NO\b", RegexOptions.IgnoreCase); }
        }

        public void Dispose()
        {
            if (Workbook != null) Workbook.Close();
            Workbook = null;
        }
    }

    public class OleDbCommand
    {
        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; }
        public OleDbConnection Connection { get; }
        public CommandType CommandType { get; set; }
    }

    public class OleDbDataAdapter : IDisposable
    {
        readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand command)
        {
            this.command = command;
        }

        /// <summary>Runs SELECT * FROM [Name$] into table; returns the number of rows added.</summary>
        public int Fill(DataTable table)
        {
            Match query = Regex.Match(command.CommandText, @"^\s*SELECT\s+\*\s+FROM\s+\[(.*)\$\]\s*$", RegexOptions.IgnoreCase);
            if (!query.Success)
                throw new NotSupportedException("Only SELECT * FROM [Sheet$] is served: " + command.CommandText);
            ISheet sheet = command.Connection.Workbook.GetSheet(query.Groups[1].Value);
            if (sheet == null)
                throw new InvalidOperationException("The workbook has no sheet '" + query.Groups[1].Value + "$'.");

            List<IRow> rows = Enumerable.Range(sheet.FirstRowNum, sheet.LastRowNum - sheet.FirstRowNum + 1).Select(sheet.GetRow).ToList();
            List<IRow> used = rows.Where(r => r != null && r.FirstCellNum >= 0).ToList();
            if (used.Count == 0) return 0;
            int first = used.Min(r => r.FirstCellNum), width = used.Max(r => r.LastCellNum) - first;
            List<object[]> cells = rows.Select(r => Enumerable.Range(first, width).Select(c => Value(r == null ? null : r.GetCell(c))).ToArray()).ToList();
            object[] header = command.Connection.HasHeader ? cells[0] : new object[width];
            if (command.Connection.HasHeader) cells.RemoveAt(0);

            for (int c = 0; c < width; c++)
            {
                string name = Convert.ToString(header[c]);
                if (name == "" || table.Columns.Contains(name)) name = "F" + (c + 1);
                table.Columns.Add(name, typeof(object));
            }
            foreach (object[] row in cells)
                table.Rows.Add(row);
            return cells.Count;
        }

        /// <summary>A cell's value: a number as double, a date cell as DateTime, text as string,
        /// true/false as bool; a blank, empty or error cell as DBNull. A formula gives its result.</summary>
        static object Value(ICell cell)
        {
            CellType type = cell == null ? CellType.Blank : cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric: return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                case CellType.String: return cell.StringCellValue == "" ? DBNull.Value : (object)cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                default: return DBNull.Value;
            }
        }

        public void Dispose()
        {
        }
    }
}
