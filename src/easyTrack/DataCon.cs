/*
 * Wraps one SQL Server connection per instance and runs text queries, commands, scalars, stored
 * procedures, transactions and data-adapter inserts through it. Each database method builds a
 * fresh SqlCommand on the shared connection, opens the connection, runs, and closes it again in
 * finally. Most methods catch failures and report them through Err with a null, -1 or empty
 * result, while the older GetTable, ExecuteDB and backup helpers either rethrow or return the
 * message text. The class also creates databases, runs script files, takes SMO backups, reads the
 * license file and writes its contents to setup tables. It holds a large set of static settings
 * shared by the rest of the program.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Configuration;
using System.Reflection;

namespace easyTrack
{
    #region DataCon
    /// <summary>
    /// Instances are not meant to be shared across threads or used for overlapping calls, because
    /// every method stores its command, transaction, reader and table in the same instance fields
    /// and reuses one connection.
    /// </summary>
    public class DataCon : IDisposable
    {
        /// <summary>
        /// Holds the message of the last caught exception. A later successful call does not clear
        /// it, so callers should check it right after the failed result, not after some later call.
        /// </summary>
        private string err = "";
        /// <summary>
        /// Created by the constructors and opened and closed per call. CreateDatabase and
        /// CreateDatabaseObjectsFromScript assign a new connection here from the string they are
        /// given, so later calls on the same instance use that server.
        /// </summary>
        SqlConnection con;
        SqlCommand com;
        SqlTransaction tran;
        /// <summary>
        /// com, tran, sdr and dt are overwritten by each call and kept only so Dispose can release
        /// the most recent ones.
        /// </summary>
        SqlDataReader sdr;

        DataTable dt;
        public string Err
        {
            get { return err; }
            set { err = value; }
        }

        #region Globa & Static Variables
        /// <summary>
        /// Process-wide values held as statics, so every DataCon instance and every form reads the
        /// same copy. Nothing in this class assigns them. Other code must set them before anything
        /// reads them.
        /// </summary>
        public static int Depr { get; set; }
        public static DateTime AccPeriod { get; set; }
        public static string Currency { get; set; }
        public static string CustomerId { get; set; }
        public static int CompanyId { get; set; }
        public static string UserId { get; set; }
        public static int Role { get; set; }
        public static int AutoGenerate { get; set; }
        public static int CompanyGenerate { get; set; }
        public static int CategoryGenerate { get; set; }
        public static int CatAbbr { get; set; }
        public static int CatDigit { get; set; }
        public static int ComDigit { get; set; }
        public static int CatSeqDigit { get; set; }

        public static string CompanyName { get; set; }
        public static string CompanyShort { get; set; }
        public static string CompanyPrefix { get; set; }
        public static string CustomerName { get; set; }
        public static int Category3Flag { get; set; }
        public static int Category4Flag { get; set; }

        public static string MajorDesc { get; set; }
        public static string MinorDesc { get; set; }
        public static string Cat3Desc { get; set; }
        public static string Cat4Desc { get; set; }
        public static int Category2Link { get; set; }
        public static int Category3Link { get; set; }
        public static int Category4Link { get; set; }
        public static int EditMaster { get; set; }
        /// <summary>
        /// Pairs of strings kept for the whole process. It stays null until other code assigns a
        /// list.
        /// </summary>
        public static List<KeyValuePair<string, string>> UDF { get; set; }
        public static int NoOfAssets { get; set; }
        public static int NoOfUsers { get; set; }
        /// <summary>
        /// DisableMainButtons reaches the toolbar items through this reference, so it must be set
        /// before that method is called.
        /// </summary>
        public static MainForm MainForm { get; set; }
        public static DevExpress.XtraEditors.XtraForm ActiveForm { get; set; }

        //Assetflag
        public static int AssetFlag { get; set; }
        public static int Cat1Flag { get; set; }
        public static int Cat2Flag { get; set; }
        public static int Cat3Flag { get; set; }
        public static int Cat4Flag { get; set; }
        public static int BranchFlag { get; set; }
        public static int DivFlag { get; set; }
        public static int DeptFlag { get; set; }
        public static int BuildFlag { get; set; }
        public static int RoomFlag { get; set; }
        public static int CustFlag { get; set; }
        public static int VenFlag { get; set; }
        public static int ComFlag { get; set; }
        public static int StatFlag { get; set; }
        public static int UserFlag { get; set; }
        public static int RoleFlag { get; set; }
        public static int ImageFlag { get; set; }
        public static int DocFlag { get; set; }
        public static int CurrFlag { get; set; }
        public static int ConfigFlag { get; set; }
        public static int BacodeLbl { get; set; }

        /// <summary>
        /// A static connection string store. The constructors here take their string from a
        /// parameter or from the config file, not from this property.
        /// </summary>
        public static string ConString
        {
            get { return conString; }
            set { conString = value; }
        }
        private static string conString = "";
        
        /// <summary>
        /// Built from the executable's folder with the alternate separator. For a startup path of
        /// C:\App it gives C:\App/License/License.lic, which Windows file APIs accept.
        /// </summary>
        public static readonly string LicensePath = string.Format("{0}{1}License{1}License.lic", Application.StartupPath, System.IO.Path.AltDirectorySeparatorChar);
        public static string PrinterName { get; set; }
        public static string RfidPadding { get; set; }
        public static int deprCalculation { get; set; }
        public static int MnthPurchase { get; set; }
        public static int MnthSale { get; set; }
        #endregion
        
        /// <summary>
        /// Standard dispose pattern. The finalizer is suppressed because the managed objects are
        /// released here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// When called from the finalizer (disposing false), it returns at once and touches no
        /// managed objects. Otherwise it releases the connection, last command, transaction, reader
        /// and table, and nulls each so a second Dispose does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            if (con != null)
            {
                con.Dispose();
                con = null;
            }
            if (com != null)
            {
                com.Dispose();
                com = null;
            }
            if (tran != null)
            {
                tran.Dispose();
                tran = null;
            }
            if (sdr != null)
            {
                sdr.Dispose();
                sdr = null;
            }
            if (dt == null) return;
            dt.Dispose();
            dt = null;
        }
        
        /// <summary>
        /// Only reaches Dispose(false), which does no work. Undisposed connections are left to
        /// their own finalization.
        /// </summary>
        ~DataCon()
        {
            Dispose(false);
        }
        
        public static string BranchName { get; set; }
        public static string DivName { get; set; }
        public static string DeptName { get; set; }
        public static string BuildName { get; set; }
        public static string RoomName { get; set; }

        public static int LsPrinter { get; set; }
        
        #region DataCon Constructors
        /// <summary>
        /// Only creates the connection object. Nothing is opened until a method runs.
        /// </summary>
        public DataCon(string str)
        {
            con = new SqlConnection(str);
        }

        /// <summary>
        /// Reads the "ConString" entry from the executable's own config file and passes it through
        /// clsDecrypt.Decrypt before creating the connection. An empty entry throws "No database
        /// configured".
        /// </summary>
        public DataCon()
        {
            string str = string.Empty;
            Configuration config = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
            // If the entry is missing, the indexer yields null and reading ConnectionString
            // throws, so the constructor fails before the empty check.
            str = config.ConnectionStrings.ConnectionStrings["ConString"].ConnectionString;
            if (str != string.Empty)
            {
                con = new SqlConnection(clsDecrypt.Decrypt(str));
            }
            else
            {
                throw new Exception("No database configured");
            }
        }
        #endregion

        #region Database methods

        /// <summary>
        /// Returns all rows of the query as a DataTable, or null on any failure with the message in
        /// Err.
        /// </summary>
        public DataTable RunQuery(string query)
        {
            try
            {
                com = new SqlCommand(query, con);
                // Forces a clean open, because the connection may have been left open by another
                // path such as OpenConnection.
                if (com.Connection.State == ConnectionState.Open) com.Connection.Close();
                com.Connection.Open();
                sdr = com.ExecuteReader();
                dt = new DataTable();
                // Load reads the whole reader into memory before finally closes the connection, so
                // the returned table stays usable afterward.
                dt.Load(sdr);
            }
            catch (Exception ex)
            {
                dt = null;
                err = ex.Message;
            }
            finally
            {
                com.Connection.Close();
            }
            return dt;
        }

        /// <summary>
        /// names and values pair up by index. The loop is driven by values.Length, so names needs
        /// at least that many entries.
        /// </summary>
        public DataTable RunQuery(string query, string[] names, params object[] values)
        {
            try
            {

                com = new SqlCommand(query, con);

                for (int i = 0; i < values.Length; i++)
                {
                    // Each value is sent as its string form, so a null value throws here and the
                    // method returns null. SQL Server converts the string to the column type, for
                    // example "12" compared with an int column.
                    com.Parameters.AddWithValue(names[i], values[i].ToString());
                }

                if (com.Connection.State == ConnectionState.Open)
                {
                    com.Connection.Close();
                }
                com.Connection.Open();
                sdr = com.ExecuteReader();
                dt = new DataTable();
                dt.Load(sdr);
            }
            catch (Exception e)
            {
                dt = null;
                err = e.Message;
            }
            finally
            {
                com.Connection.Close();
            }
            return dt;
        }

        /// <summary>
        /// Returns the rows affected by an insert, update or delete, or -1 on failure with the
        /// message in Err.
        /// </summary>
        public int RunCommand(string cmd)
        {
            int i = 0;
            try
            {
                com = new SqlCommand(cmd, con);
                if (com.Connection.State == ConnectionState.Open) com.Connection.Close();
                com.Connection.Open();
                i = com.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                i = -1;
                err = e.Message;
            }
            finally
            {
                com.Connection.Close();
            }
            return i;
        }

        /// <summary>
        /// Pairs names[j] with values[j]. Here the loop is driven by names.Length, and values keep
        /// their types instead of being turned into strings.
        /// </summary>
        public int RunCommand(string cmd, string[] names, params object[] values)
        {
            int i = 0;
            try
            {
                com = new SqlCommand(cmd, con);

                for (int j = 0; j < names.Length; j++)
                {
                    // A parameter whose value is null is not sent at all, so null is swapped for
                    // DBNull.Value to store SQL NULL. This writes back into the caller's array.
                    if (values[j] == null) values[j] = DBNull.Value;
                    com.Parameters.AddWithValue(names[j], values[j]);
                }

                if (com.Connection.State == ConnectionState.Open)
                {
                    com.Connection.Close();
                }

                com.Connection.Open();
                i = com.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                i = -1;
                err = e.Message;
            }
            finally
            {
                com.Connection.Close();
            }
            return i;
        }

        /// <summary>
        /// Runs both statements on one transaction so that either both are committed or neither is.
        /// The return value is the sum of both row counts, for example 1 + 3 = 4.
        /// </summary>
        public int RunTransaction(string cmd1, string cmd2)
        {
            int i = -1;
            try
            {
                con.Open();
                // The connection is opened directly, not through the state check the other methods
                // use. It must be closed on entry.
                tran = con.BeginTransaction();
                com = new SqlCommand(cmd1, con, tran);
                i = com.ExecuteNonQuery();
                com.Parameters.Clear();
                com = new SqlCommand(cmd2, con, tran);
                i += com.ExecuteNonQuery();
                tran.Commit();
            }
            catch (Exception ex)
            {
                // After a commit or rollback, a transaction's Connection becomes null. This check
                // rolls back only a transaction that is still pending.
                if (tran?.Connection != null) tran.Rollback();
                err = ex.Message;
            }
            finally
            {
                con.Close();
            }
            return i;
        }

        /// <summary>
        /// Executes the statements in list order inside one transaction and commits only after the
        /// last one succeeds. If any statement throws, all of them are rolled back.
        /// </summary>
        public int RunTransaction(List<string> cmds)
        {
            int i = -1;
            try
            {
                con.Open();
                tran = con.BeginTransaction();
                foreach (string cmd1 in cmds)
                {
                    com = new SqlCommand(cmd1, con, tran);
                    i += com.ExecuteNonQuery();
                }

                tran.Commit();
            }
            catch (Exception ex)
            {
                if (tran?.Connection != null) tran.Rollback();
                err = ex.Message;
            }
            finally
            {
                con.Close();
            }
            return i;
        }

        /// <summary>
        /// Parameterised form of the two-statement transaction. Each statement gets its own
        /// name/value arrays, paired by index. On failure the result is forced to -1 after the
        /// rollback.
        /// </summary>
        public int RunTransaction(string cmd1, string[] names1, object[] values1, string cmd2, string[] names2, object[] values2)
        {
            int i = -1;
            try
            {
                con.Open();
                tran = con.BeginTransaction();
                com = new SqlCommand(cmd1, con, tran);

                for (int j = 0; j < names1.Length; j++)
                {
                    com.Parameters.AddWithValue(names1[j], values1[j]);
                }

                i = com.ExecuteNonQuery();
                com.Parameters.Clear();
                com = new SqlCommand(cmd2, con, tran);

                for (int j = 0; j < names2.Length; j++)
                {
                    com.Parameters.AddWithValue(names2[j], values2[j]);
                }

                i += com.ExecuteNonQuery();
                tran.Commit();
            }
            catch (Exception ex)
            {
                i = -1;
                if (tran?.Connection != null) tran.Rollback();
                err = ex.Message;
            }
            finally
            {
                con.Close();
            }
            return i;
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no rows or when
        /// it fails. A SQL NULL comes back as DBNull.Value, not null.
        /// </summary>
        public object RunScalar(string cmd)
        {
            object obj = null;
            try
            {
                com = new SqlCommand(cmd, con);
                if (com.Connection.State == ConnectionState.Open) com.Connection.Close();
                com.Connection.Open();
                obj = com.ExecuteScalar();
            }
            catch (Exception ex)
            {
                err = ex.Message;
            }
            finally
            {
                com.Connection.Close();
            }
            return obj;
        }

        /// <summary>
        /// Same as RunScalar, with parameters paired by index. The values keep their types, and
        /// names.Length controls the count.
        /// </summary>
        public object RunScalar(string cmd, string[] names, params object[] values)
        {
            object obj = null;
            try
            {
                com = new SqlCommand(cmd, con);

                for (int i = 0; i < names.Length; i++)
                {
                    com.Parameters.AddWithValue(names[i], values[i]);
                }

                if (com.Connection.State == ConnectionState.Open)
                {
                    com.Connection.Close();
                }
                com.Connection.Open();
                obj = com.ExecuteScalar();
            }
            catch (Exception ex)
            {
                err = ex.Message;
            }
            finally
            {
                com.Connection.Close();
            }

            return obj;
        }

        /// <summary>
        /// Returns the same value as RunScalar(string) through the same steps. It gives null on
        /// failure, with the message in Err.
        /// </summary>
        public object RunGetValue(string sql)
        {
            object retval = null;
            try
            {
                com = new SqlCommand(sql, con);
                if (com.Connection.State == ConnectionState.Open) com.Connection.Close();
                com.Connection.Open();
                retval = com.ExecuteScalar();
            }
            catch (Exception e)
            {
                err = e.Message;
            }
            finally
            {
                com.Connection.Close();
            }
            return retval;
        }

        /// <summary>
        /// Runs a stored procedure by name and returns ExecuteNonQuery's count. It stays -1 when
        /// the call fails.
        /// </summary>
        public int RunSP(string sp_name, string[] names, params object[] values)
        {
            int i = -1;
            try
            {
                com = new SqlCommand(sp_name, con);
                com.CommandType = CommandType.StoredProcedure;

                for (int j = 0; j < values.Length; j++)
                    com.Parameters.AddWithValue(names[j], values[j]);

                if (com.Connection.State == ConnectionState.Open) com.Connection.Close();
                com.Connection.Open();
                i = com.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                err = e.Message;
            }
            finally
            {
                com.Connection.Close();
            }
            return i;
        }

        /// <summary>
        /// SqlDataAdapter.Fill opens a closed connection itself and closes it again. It returns one
        /// table per result set, or null on failure.
        /// </summary>
        public DataSet GenerateDataSet(string query)
        {
            DataSet ds = new DataSet();
            try
            {
                SqlDataAdapter adp = new SqlDataAdapter(query, con);
                adp.Fill(ds);
            }
            catch (Exception ex)
            {
                ds = null;
                err = ex.Message;
            }
            finally
            {
            }
            return ds;
        }

        /// <summary>
        /// Parameters are added to the adapter's select command by index before Fill. A
        /// multi-statement query fills several tables in order.
        /// </summary>
        public DataSet GenerateDataSet(string query, string[] names, params object[] values)
        {
            DataSet ds = new DataSet();
            try
            {
                SqlDataAdapter adp = new SqlDataAdapter(query, con);

                for (int i = 0; i < values.Length; i++)
                    adp.SelectCommand.Parameters.AddWithValue(names[i], values[i]);

                adp.Fill(ds);
            }
            catch (Exception error)
            {
                ds = null;
                err = error.Message;
            }
            finally
            {
                con.Close();
            }
            return ds;
        }
        #endregion

        #region Common methods

        /// <summary>
        /// Removes every single quote instead of escaping it, so "O'Neil" becomes "ONeil". A null
        /// argument throws.
        /// </summary>
        public string ReplaceSymbol(string str)
        {
            string rev = str;
            if (str.Contains("'"))
                rev = rev.Replace("'", "");
            return rev;
        }

        /// <summary>
        /// Maps null to the text NULL and a value whose text is "0" to an empty string. For
        /// example, 5 gives "5", 0 gives "" and null gives "NULL".
        /// </summary>
        public string ReplaceNull(object obj)
        {
            if (obj == null) return "NULL";
            else if (obj.ToString() == "0") return "";
            else return obj.ToString();
        }

        /// <summary>
        /// Computes the next reference number as the highest Ref_No plus one. On an empty table,
        /// ISNULL turns the missing maximum into 0, so the result is 1.
        /// </summary>
        public int GetRef_No()
        {
            object obj = 1;
            try
            {
                obj = RunScalar("select ISNULL(MAX(Ref_No),0) +1  from tbl_fa_asset_txn");
                // RunScalar returns null when the query fails, so a failure also yields 1.
                if (obj == null) obj = 1;
            }
            catch (Exception e)
            {
                err = e.Message;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Writes a log row with today's date formatted as a short date string in the current
        /// culture. Failures are only recorded in Err.
        /// </summary>
        public void LogEvent(string userid, string action,string cust)
        {
            string sql = "insert into tbl_fa_log(LOG_DATE,LOGIN_ID,LOG_ACTION,Customer_ID) values(@date,@login,@action,@cust)";
            string[] names = new string[] { "@date", "@login", "@action","@cust" };
            RunCommand(sql, names, DateTime.Now.ToShortDateString(), userid, action,cust);
        }

        /// <summary>
        /// Calls the dev_spLogevent procedure through a new instance built from the config file. It
        /// returns "" on success or the exception message on failure, and it throws if no database
        /// is configured.
        /// </summary>
        public static string LogEvent(DateTime logdate, string logid, string logaction,string custid)
        {
            SqlCommand comm = new SqlCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "dev_spLogevent";
            comm.Parameters.AddWithValue("@tdlogdate", logdate);
            comm.Parameters.AddWithValue("@tcloginid", logid);
            comm.Parameters.AddWithValue("@tclogaction", logaction);
            comm.Parameters.AddWithValue("@tccustid", custid);
            return new DataCon().ExecuteDB(comm);
        }

        /// <summary>
        /// Looks up the AllowDelete flag of the user's role. It is true only for a non-zero value.
        /// No matching row, or a failed query, gives null and so false.
        /// </summary>
        public bool AllowDelete(string uid)
        {
            bool flag = false;
            object obj = RunScalar("select AllowDelete from TBL_FA_ROLE where ROLE_ID=(select ROLE_ID from TBL_FA_USER_ROLE where LOGIN_ID=@uid)", new string[] { "@uid" }, uid);
            if (obj == null) flag = false;
            else
            {
                int i = Convert.ToInt32(obj.ToString());
                if (i == 0) flag = false;
                else flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Loads every row of tbl_fa_asset, adds one new row, and lets the adapter insert it. It
        /// returns the adapter's count, 1 for a single added row, or -1 on failure.
        /// </summary>
        public int UpdateDatabase(DataRow dr)
        {
            DataSet ds = new DataSet();
            int i = 0;
            try
            {
                SqlDataAdapter adp = new SqlDataAdapter("select asset_code,asset_name,asset_cat_id,asset_subcat_id,asset_type,division_id,dept_id,building_id,room_id,vendor_id,warranty,warranty_date,depreciation,purchase_date,purchase_value,opening_value,opening_value_as_of,last_depreciated_date,total_depreciated_amount,current_book_value,asset_status,sub_asset,custodian_id,make,model,serial_no,service_due_date,add_on_value,remarks,project,user_id,updated_date,TagCode,Customer_ID,Company_ID,Branch_ID,Accessories,Manufacturer,Status,Exp_Req,Main_Asset_Code,RFID from tbl_fa_asset", con);
                // The command builder derives the INSERT from the select list, so the added row's
                // columns map to those 42 columns.
                SqlCommandBuilder bd = new SqlCommandBuilder(adp);
                adp.Fill(ds, "tbl_fa_asset");
                DataTable dt = ds.Tables["tbl_fa_asset"];

                DataRow newrow = dt.NewRow();
                // Values are copied by position, so dr must hold at least 42 items in the same
                // order as the select list. The first item is asset_code.
                for (int k = 0; k < dt.Columns.Count; k++)
                {
                    newrow[k] = dr.ItemArray[k];
                }
                dt.Rows.Add(newrow);

                i = adp.Update(ds, "tbl_fa_asset");
            }
            catch (Exception e)
            {
                err = e.Message;
                i = -1;
            }
            finally
            {
                con.Close();
            }
            return i;
        }

        /// <summary>
        /// Inserts the rows of dt whose asset_code is not yet in the table. For three input rows
        /// where one code already exists, two rows are added and Update returns 2.
        /// </summary>
        public int UpdateDatabase(DataTable dt)
        {
            DataSet ds = new DataSet();
            int i = 0;
            try
            {
                SqlDataAdapter adp = new SqlDataAdapter("select asset_code,asset_name,asset_cat_id,asset_subcat_id,asset_type,division_id,dept_id,building_id,room_id,vendor_id,warranty,warranty_date,depreciation,purchase_date,purchase_value,opening_value,opening_value_as_of,last_depreciated_date,total_depreciated_amount,current_book_value,asset_status,sub_asset,custodian_id,make,model,serial_no,service_due_date,add_on_value,remarks,project,user_id,updated_date,TagCode,Customer_ID,Company_ID,Branch_ID,Accessories,Manufacturer,Status,Exp_Req,Main_Asset_Code,RFID from tbl_fa_asset", con);
                SqlCommandBuilder bd = new SqlCommandBuilder(adp);
                adp.Fill(ds, "tbl_fa_asset");
                DataTable dt1 = ds.Tables["tbl_fa_asset"];
                foreach (DataRow dr in dt.Rows)
                {
                    string sql = "select count(*) from tbl_fa_asset where asset_code=@param";
                    string[] names = new string[] { "@param" };
                    // The check runs against the database, not against rows added earlier in this
                    // loop. RunScalar reopens the same connection that Fill already closed.
                    if(RunScalar(sql,names,dr.ItemArray[0].ToString()).ToString()=="0")
                    {
                    DataRow newrow = dt1.NewRow();
                    for (int k = 0; k < dt1.Columns.Count; k++)
                    {
                        newrow[k] = dr.ItemArray[k];
                    }
                    dt1.Rows.Add(newrow);
                    }
                }

                i = adp.Update(ds, "tbl_fa_asset");
            }
            catch (Exception e)
            {
                err = e.Message;
                i = -1;
            }
            finally
            {
                con.Close();
            }
            return i;
        }

        #endregion


        #region  Old DataCon method
        /// <summary>
        /// Closes an already open connection before reopening it, so callers always get a freshly
        /// opened connection.
        /// </summary>
        SqlConnection OpenConnection()
        {
            if (con.State == ConnectionState.Open) //check if connection is already open
                con.Close(); //close the connection if already open
            con.Open();
            return con;
        }

        void CloseConnection()
        {
            con.Close();
        }

        /// <summary>
        /// Wraps the SQL text in a command and returns the filled table. Unlike RunQuery, errors
        /// are rethrown to the caller.
        /// </summary>
        public DataTable GetTable(string sql)
        {
            SqlCommand cmd = new SqlCommand(); //create a new database command object
            cmd.CommandText = sql; // añadir a la propiedad texto del comando el SQL
            cmd.CommandType = CommandType.Text; // decirle que es de tipo texto
            return GetTable(cmd); //call over-loaded method to return the data
        }

        /// <summary>
        /// Attaches the shared connection to the caller's command. The connection is closed in
        /// finally whether Fill succeeds or throws.
        /// </summary>
        public DataTable GetTable(SqlCommand cmd)
        {
            SqlDataAdapter adapter = new SqlDataAdapter(); //new data adapter
            DataTable table = new DataTable(); // new data table

            try
            {
                cmd.Connection = OpenConnection(); //add the opened connection to the command passed in
                adapter.SelectCommand = cmd; // add the command to the adapter
                adapter.Fill(table); // Fill the datatable with the command&connection
            }
            catch { throw; }
            finally { CloseConnection(); } //close connection

            return table;
        }

        /// <summary>
        /// Runs the text as a non-query and returns "" on success or the exception message.
        /// </summary>
        public string ExecuteDB(string sql)
        {
            SqlCommand cmd = new SqlCommand(); //create a new database command object
            cmd.CommandText = sql; // añadir a la propiedad texto del comando el SQL
            cmd.CommandType = CommandType.Text; // decirle que es de tipo texto
            return ExecuteDB(cmd); //call over-load to execute database
        }

        public SqlDataReader ExecuteReader(SqlCommand cmd)
        {
            try
            {
                cmd.Connection = OpenConnection();
                // CloseConnection ties the connection's life to the reader, so the caller must
                // close the reader to release it. Returns null if opening or executing fails,
                // with the connection closed and the message left in Err.
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                err = ex.Message;
                CloseConnection();
                return null;
            }
        }

        /// <summary>
        /// Wraps the text in a command. The caller owns the returned reader and must close it to
        /// free the connection.
        /// </summary>
        public SqlDataReader ExecuteReader(string sql)
        {
            SqlCommand cmd = new SqlCommand(); //create a new database command object
            cmd.CommandText = sql; // añadir a la propiedad texto del comando el SQL
            cmd.CommandType = CommandType.Text; // decirle que es de tipo texto
            return ExecuteReader(cmd);
        }

        /// <summary>
        /// The row count is discarded. Success is signalled only by an empty string, and finally
        /// still closes the connection when the catch returns the message.
        /// </summary>
        public string ExecuteDB(SqlCommand cmd)
        {
            int result = 0; //to count number of rows affected
            try
            {
                cmd.Connection = OpenConnection(); // add opened connection to Command
                result = cmd.ExecuteNonQuery(); // execute command (insert,update,delete)
            }
            catch (Exception ex)
            {
                return ex.Message; // return error message
            }
            finally
            {
                CloseConnection(); // connection is closed
            }
            return ""; // return result -> no exceptions
        }


        #endregion

        #region Database backup and restore
        /// <summary>
        /// Recreates a database from scratch on the server named by constring: it clears backup
        /// history, forces single-user mode, drops the old database and then creates a new one.
        /// Errors are shown in a message box and not thrown.
        /// </summary>
        public void CreateDatabase(string db_name, string constring)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                try
                {
                    con = new SqlConnection(constring);
                    // The name is quoted two ways: doubled quotes for use inside string literals,
                    // and doubled closing brackets inside a bracketed identifier. For example, a]b
                    // becomes [a]]b].
                    string dbLiteral = db_name.Replace("'", "''");
                    string dbIdentifier = "[" + db_name.Replace("]", "]]") + "]";
                    
                    // Removes msdb's backup and restore history rows for this name before the
                    // database is dropped.
                    cmd.CommandText = String.Format("EXEC msdb.dbo.sp_delete_database_backuphistory @database_name ='{0}'", dbLiteral);
                    cmd.Connection = con;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();

                    // Single-user mode with immediate rollback ends other sessions, which would
                    // otherwise keep the DROP from running.
                    cmd.CommandText = String.Format("IF  EXISTS (SELECT name FROM sys.databases WHERE name = N'{0}') ALTER DATABASE {1} SET  SINGLE_USER WITH ROLLBACK IMMEDIATE", dbLiteral, dbIdentifier);
                    cmd.Connection = con;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();

                    cmd.CommandText = String.Format("IF  EXISTS (SELECT name FROM sys.databases WHERE name = N'{0}') DROP DATABASE {1}", dbLiteral, dbIdentifier);
                    cmd.Connection = con;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();

                    // Runs last on the same connection, which finally closes.
                    cmd.CommandText = String.Format("create database {0}", dbIdentifier);
                    cmd.Connection = con;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                }
                finally 
                { 
                    cmd.Connection.Close(); 
                }
            }
        }

        /// <summary>
        /// Executes a script file statement by statement against constring. It appends non-blank
        /// lines with a space and sends the buffer each time a line contains a semicolon. Failures
        /// are rethrown with the original message.
        /// </summary>
        public void CreateDatabaseObjectsFromScript(string fileName,string constring)
        {
            using (SqlCommand cmd = new SqlCommand())
            {

                try
                {
                    using (System.IO.StreamReader r = new System.IO.StreamReader(fileName))
                    {
                        string line;
                        StringBuilder sb = new StringBuilder();
                        while ((line = r.ReadLine()) != null)
                        {
                            if (line.Trim().Equals("") == true) continue;
                            sb.Append(line + " ");
                            // Any semicolon ends a batch, even one inside a string literal or
                            // comment. Text after the last semicolon in the file is never
                            // executed.
                            if (line.Contains(";"))
                            {
                                con = new SqlConnection(constring);
                                cmd.CommandText = sb.ToString();
                                cmd.Connection = con;
                                cmd.Connection.Open();
                                cmd.ExecuteNonQuery();
                                cmd.Connection.Close();
                                sb.Remove(0, sb.Length);
                            }
                        }
                        r.Close();
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }

                finally
                {
                    cmd.Connection?.Close();
                }
            }
        }

        /// <summary>
        /// Reports whether a connection can be opened: true on success, false for an empty string
        /// or any exception. A null argument falls back to the configured "ConString" entry.
        /// </summary>
        public static bool CheckConnection(string conStr)
        {
            SqlConnection connection = null;
            string strConnection = null;
            try
            {
                if (conStr == null)
                {
                    // This reads the application's default configuration through
                    // ConfigurationManager.ConnectionStrings. The constructor instead opens the
                    // executing assembly's config file.
                    string str = ConfigurationManager.ConnectionStrings["ConString"].ConnectionString;
                    if (str == string.Empty) return false;
                    else strConnection = clsDecrypt.Decrypt(str);
                }
                else strConnection = conStr;

                if (strConnection != string.Empty)
                {
                    connection = new SqlConnection(strConnection);
                    connection.Open();
                    return true;
                }
                else return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                try
                {
                    // The connection is still null when the failure came before it was created.
                    // The inner catch absorbs that NullReferenceException as well as any close
                    // error.
                    connection.Close();
                }
                catch (Exception) { }
            }
        }

        #endregion

        #region LicenseData
        /// <summary>
        /// Reads the license file, which must have exactly two lines, and decrypts both. It returns
        /// six strings: the first decrypted line, the license count, the login flag, the start
        /// date, the end date and a 12-character segment.
        /// </summary>
        public static List<string> GetLicenseData()
        {
            try
            {
                if (!System.IO.File.Exists(LicensePath)) 
                { 
                    throw new Exception("License file not found"); 
                }
                System.IO.StreamReader file = new System.IO.StreamReader(LicensePath);
                List<string> line = new List<string>();
                string val = string.Empty;
                while ((val = file.ReadLine()) != null) line.Add(val);
                // One line too many or too few is rejected before any decryption.
                if (line.Count != 2)
                {
                    throw new Exception("Invalid License file");
                }
                file.Close();
                string s1 = clsDecrypt.Decrypt(line[0]);
                string s2 = clsDecrypt.Decrypt(line[1]);
                // The second line must decrypt to 44 characters. Positions 0 to 5 hold the count,
                // 6 to 7 the flag, 8 to 15 and 16 to 23 the start and end dates as yyyyMMdd, and
                // 24 to 35 the segment.
                if (s2.Length != 44)
                {
                    throw new Exception("License file is corrupted");
                }

                // Leading zeros are dropped by parsing, so "000025" becomes 25, and a flag of "07"
                // is returned as "7".
                int nLic = int.Parse(s2.Substring(0, 6));
                int cLoginFlag = int.Parse(s2.Substring(6, 2));
                string cStartDate = s2.Substring(8, 8);
                // The yyyyMMdd text is rebuilt as yyyy-MM-dd so that DateTime.Parse reads it the
                // same way in any culture.
                string Sdt = cStartDate.Substring(0, 4) + "-" + cStartDate.Substring(4, 2) + "-" + cStartDate.Substring(6, 2);
                DateTime startdate = DateTime.Parse(Sdt);
                string cEndDate = s2.Substring(16, 8);
                string Edt = cEndDate.Substring(0, 4) + "-" + cEndDate.Substring(4, 2) + "-" + cEndDate.Substring(6, 2);
                DateTime enddate = DateTime.Parse(Edt);
                string cReadOnly = s2.Substring(24, 12);

                return new List<string>() { s1, nLic + "", cLoginFlag + "", startdate.ToString("dd/MMM/yyyy"), enddate.ToString("dd/MMM/yyyy"), cReadOnly };
            }
            catch
            {
                // Every failure, including the more specific messages thrown above, reaches the
                // caller as "Invalid License file".
                throw new Exception("Invalid License file");
            }
        }

        /// <summary>
        /// Stores license data in the setup tables through a new DataCon on connection string s.
        /// LicData must be in the order and format returned by GetLicenseData.
        /// </summary>
        public void WriteLicenseDataToDb(List<string> LicData,string s,bool flag)
        {
            try
            {
                string cCustomerName = LicData[0];
                int nLicense = int.Parse(LicData[1]);
                int cLoginFlag = int.Parse(LicData[2]);
                // The dates come back as dd/MMM/yyyy text and are parsed with the current culture.
                DateTime start = DateTime.Parse(LicData[3]);
                DateTime end = DateTime.Parse(LicData[4]);
                string s2 = LicData[5];
                string safeName = cCustomerName.Replace("'", "''");
                // The first three characters of the name become the barcode prefix, so a name
                // shorter than three characters throws here.
                string safePrefix = cCustomerName.Substring(0, 3).Replace("'", "''");
                DataCon objdata=new DataCon(s);
                List<string> sql = new List<string>();
                // true updates the existing customer "00" setup row and every tbl_Company row.
                // false deletes and re-inserts the setup, company and user-company rows.
                if (flag==true)
                {
                sql.Add("update FASETUP set Customer_Name='" + safeName + "',Start_Date='" + start.Date + "',NoofRecords=" + nLicense + " where Customer_ID='00'");
                sql.Add("update tbl_Company set Company_Name='" + safeName + "',user_id='admin',updated_date=getdate(),[Bcdprefix]='" + safePrefix + "',[Remarks]='" + safeName + "'");
                }
                else
                {
                    // The deletes run from the user-company table up to FASETUP, and the inserts
                    // run in the reverse order.
                    sql.Add("delete from tbl_User_CompanyDetails");
                    sql.Add("delete from tbl_Company");
                    sql.Add("delete from FASETUP");
                    sql.Add("INSERT FASETUP ([Customer_ID], [Customer_Name], [Start_Date], [NoofRecords]) VALUES ('00','" + safeName + "','" + start.Date + "'," + nLicense + ")");
                    sql.Add("INSERT tbl_Company([Company_Code], [Company_Name],[Customer_ID], [user_id], [updated_date], [Active], [AutoGenerateBarcode], [Currency], [Bcdprefix],[Remarks]) VALUES (1, '" + safeName + "','00', 'admin','" + start.Date + "', 1, 1, 'INR', '" + safePrefix + "','" + safeName + "')");
                    sql.Add("INSERT tbl_User_CompanyDetails ([login_id], [Company_Code], [DefaultCompany], [Customer_ID]) VALUES ('admin', 1, 1, '00')");
                }
                // All statements run in one transaction. A failure there is rolled back and
                // recorded in objdata.Err, not thrown, so this method returns normally.
                objdata.RunTransaction(sql);
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Old Dataos
        /// <summary>
        /// Disables the main form's toolbar items through the static MainForm reference. It throws
        /// if MainForm has not been set.
        /// </summary>
        public static void DisableMainButtons()
        {
            MainForm.iNew.Enabled = false;
            MainForm.iOpen.Enabled = false;
            MainForm.iEdit.Enabled = false;
            MainForm.iClone.Enabled = false;
            MainForm.iDelete.Enabled = false;
            MainForm.iSave.Enabled = false;
            MainForm.iCan.Enabled = false;
            MainForm.iExport.Enabled = false;
            MainForm.iApprove.Enabled = false;
            MainForm.iReject.Enabled = false;
            MainForm.iForward.Enabled = false;
            MainForm.iSent.Enabled = false;
            MainForm.iPurge.Enabled = false;
            MainForm.iRestore.Enabled = false;
            MainForm.iExport.Enabled = false;
        }
        #endregion

        #region Database Backup (new)
        /// <summary>
        /// Backs up the database named FATS on the same server as this instance's connection.
        /// Exceptions from the overload reach the caller unchanged.
        /// </summary>
        public void BackupDatabase(string file)
        {
            try
            {
                string ConStr = con.ConnectionString;
                // Every occurrence of "FATS" in the connection string is replaced, so the backup
                // runs connected to master rather than the database being backed up. The
                // instance keeps its own connection.
                ConStr = ConStr.Replace("FATS", "master");
                SqlConnection master = new SqlConnection(ConStr);
                BackupDatabase("FATS", master, file);
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Takes a full SMO backup of databaseName into a new timestamped file in destinationPath.
        /// The path is resolved by the SQL Server service, not by this client.
        /// </summary>
        public void BackupDatabase(string databaseName, System.Data.SqlClient.SqlConnection con, string destinationPath)
        {
            Microsoft.SqlServer.Management.Smo.Backup sqlBackup = new Microsoft.SqlServer.Management.Smo.Backup();
            sqlBackup.Action = Microsoft.SqlServer.Management.Smo.BackupActionType.Database;
            sqlBackup.BackupSetDescription = "BackUp of:" + databaseName + "on" + System.DateTime.Now.ToShortDateString();
            sqlBackup.BackupSetName = "FullBackUp";
            sqlBackup.Database = databaseName;
            // The folder and file name are joined with a backslash. For example, D:\Bak gives
            // D:\Bak\AssetDb_ddMMyyyyHHmmss.bak with the current time filled in.
            string destinationFile = destinationPath + "\\AssetDb_" + DateTime.Now.ToString("ddMMyyyyHHmmss") + ".bak";
            
            Microsoft.SqlServer.Management.Smo.BackupDeviceItem deviceItem = new Microsoft.SqlServer.Management.Smo.BackupDeviceItem(destinationFile, Microsoft.SqlServer.Management.Smo.DeviceType.File);
            Microsoft.SqlServer.Management.Common.ServerConnection connection = new Microsoft.SqlServer.Management.Common.ServerConnection(con);
            Microsoft.SqlServer.Management.Smo.Server sqlServer = new Microsoft.SqlServer.Management.Smo.Server(connection);
            // Allows statements up to 3600 seconds, one hour, before SMO times out.
            sqlServer.ConnectionContext.StatementTimeout = 3600;
            Microsoft.SqlServer.Management.Smo.Database db = sqlServer.Databases[databaseName];
            // Initialize overwrites any existing backup sets in the target file. Checksum has the
            // server verify pages as it writes them.
            sqlBackup.Initialize = true;
            sqlBackup.Checksum = true;
            sqlBackup.ContinueAfterError = true;
            sqlBackup.Devices.Add(deviceItem);
            sqlBackup.Incremental = false;
            // The backup set is marked to expire three days after it was taken.
            sqlBackup.ExpirationDate = System.DateTime.Now.AddDays(3);
            sqlBackup.LogTruncation = Microsoft.SqlServer.Management.Smo.BackupTruncateLogType.TruncateOnly;
            sqlBackup.FormatMedia = false;
            sqlBackup.SqlBackup(sqlServer);
            // Removes the device from the Backup object after a successful run. This line is not
            // reached if SqlBackup throws.
            sqlBackup.Devices.Remove(deviceItem);
        }
        #endregion

        /// <summary>
        /// Executes the caller's command on the shared connection and returns the scalar result. On
        /// failure it returns the exception message string instead, so callers must check the
        /// result's type.
        /// </summary>
        public object RunScalardata(SqlCommand cmd)
        {
            object obj = 0;
            try
            {
                cmd.Connection = OpenConnection(); // add opened connection to Command
                obj = cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                return ex.Message; // return error message
            }
            finally
            {
                CloseConnection(); // connection is closed
            }
            return obj; // return result -> no exceptions
        }

    }
    #endregion
}
