/*
 * Reads Excel workbooks through OLE DB. The constructor chooses a provider connection string from
 * the file extension, GetExcelSheetNames lists the tables the provider exposes, and ImportExcelXLS
 * loads one of those tables into a DataTable. Only the connection string is shared, and each call
 * opens and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;

public class  ImportClass
    {
        /// <summary>
        /// These fields are assigned only in the constructor.
        /// </summary>
        private readonly string fileUrl;
        private readonly bool hasHeader;
        private readonly string strCon;
        
        public ImportClass(string file, bool hasHeader)
        {
            fileUrl = file;
            this.hasHeader = hasHeader;

           

            // .xls files use the Jet provider with Excel 8.0, and .xlsx files use ACE with Excel
            // 12.0. HDR chooses whether the first row supplies column names. Any other extension,
            // like the parameterless constructor, leaves strCon null, so no connection can be
            // opened later.
            if (Path.GetExtension(file).Equals(".xls", StringComparison.OrdinalIgnoreCase))
                strCon = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR={1};IMEX=1\"", file, hasHeader ? "YES" : "NO");
            else if (Path.GetExtension(file).Equals(".xlsx", StringComparison.OrdinalIgnoreCase))
                strCon = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0;HDR={1};IMEX=1\"", file, hasHeader ? "YES" : "NO");

           
        }

        public ImportClass()
        {
        }
      
        public DataTable ImportExcelXLS(string sheet)
        {

            DataTable dt = null;
            using (var con = new OleDbConnection(strCon))
            {
                con.Open();
                // The sheet name goes inside brackets as the provider reports it, for example
                // "Sheet1$".
                var cmd = new OleDbCommand(string.Format("SELECT * FROM [{0}]", sheet), con)
                              {CommandType = CommandType.Text};
                // The returned table is named after the sheet it came from.
                dt = new DataTable(sheet);
                using (var adapter = new OleDbDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
                return dt;
            }
        }

        public List<string> GetExcelSheetNames()
        {
            var tableNames = new List<string>();
            int count = 0;

            using (var con = new OleDbConnection(strCon))
            {
                try
                {
                    con.Open();



                    // Each schema row is one table the provider exposes, and its TABLE_NAME is the
                    // string ImportExcelXLS accepts.
                    using (DataTable dt = con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null))
                    {
                        if (dt != null)
                        {
                            foreach (DataRow dataRow in dt.Rows)
                            {
                                tableNames.Add(dataRow["TABLE_NAME"].ToString());
                                count += 1;
                            }
                        }


                    }

                }
                catch
                {
                    throw;
                }

                return tableNames;
            }
        }
    }
