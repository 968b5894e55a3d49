/*
 * Wraps the company stored procedures behind typed methods. Each method builds a fresh
 * stored-procedure SqlCommand, binds its arguments to named parameters and hands the command to
 * the single DataCon held by the instance. Reads come back as a DataTable from GetTable or as an
 * SqlDataReader from ExecuteReader. Inserts, updates, deletes and logging return whatever string
 * ExecuteDB produces. Every call except GetIndvComapany passes a customer id as @tccustid, and no
 * method relies on another having run first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using easyTrack;

   public class ClsCompany
    {
        //DataBase Connection
        DataCon conn = new DataCon();

        public ClsCompany()
        {
        }

        /// <summary>
        /// Returns the rows dev_spGetCompany yields for one customer id; the procedure decides
        /// which columns the table holds.
        /// </summary>
        public DataTable GetComapany(string custid)
        {
            // No connection or transaction is set on the command here; it carries only the
            // procedure name and parameters for DataCon to run.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetCompany";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(cmd);
        }

        public string InsertCompany(int compcode, string compname, string addrs,string zip,string phone,string city,string state,string country,string email,string web,string fax,string custid,string usrid,DateTime udatedate,int active,string rmk,string currency,string prefix)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spInsertCompany";
            cmd.Parameters.AddWithValue("@tncompcode", compcode);
            cmd.Parameters.AddWithValue("@tccompname", compname);
            cmd.Parameters.AddWithValue("@tcaddress", addrs);
            cmd.Parameters.AddWithValue("@tczip", zip);
            cmd.Parameters.AddWithValue("@tcphone", phone);
            cmd.Parameters.AddWithValue("@tccity", city);
            cmd.Parameters.AddWithValue("@tcstate", state);
            cmd.Parameters.AddWithValue("@tccountry",country);
            cmd.Parameters.AddWithValue("@tcemail",email);
            cmd.Parameters.AddWithValue("@tcweb", web);
            cmd.Parameters.AddWithValue("@tcfax", fax);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tcuserid", usrid);
            cmd.Parameters.AddWithValue("@tdupdaatedate",udatedate);
            // active is an int, so AddWithValue infers an integer parameter type even though the
            // name starts with @tc.
            cmd.Parameters.AddWithValue("@tcactive",active);
            cmd.Parameters.AddWithValue("@tcremarks", rmk);
            cmd.Parameters.AddWithValue("@tccurrency", currency);
            cmd.Parameters.AddWithValue("@tcbcdprefix", prefix);
            return conn.ExecuteDB(cmd);
        }

        /// <summary>
        /// Takes the same arguments and binds the same parameter names as InsertCompany, but runs
        /// dev_spUpdateCompany; which row changes is decided by that procedure.
        /// </summary>
        public string UpdateCompany(int compcode, string compname, string addrs, string zip, string phone, string city, string state, string country, string email, string web, string fax, string custid, string usrid, DateTime udatedate, int active, string rmk,string currency,string prefix)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spUpdateCompany";
            cmd.Parameters.AddWithValue("@tncompcode", compcode);
            cmd.Parameters.AddWithValue("@tccompname", compname);
            cmd.Parameters.AddWithValue("@tcaddress", addrs);
            cmd.Parameters.AddWithValue("@tczip", zip);
            cmd.Parameters.AddWithValue("@tcphone", phone);
            cmd.Parameters.AddWithValue("@tccity", city);
            cmd.Parameters.AddWithValue("@tcstate", state);
            cmd.Parameters.AddWithValue("@tccountry", country);
            cmd.Parameters.AddWithValue("@tcemail", email);
            cmd.Parameters.AddWithValue("@tcweb", web);
            cmd.Parameters.AddWithValue("@tcfax", fax);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tcuserid", usrid);
            cmd.Parameters.AddWithValue("@tdupdaatedate", udatedate);
            cmd.Parameters.AddWithValue("@tcactive", active);
            cmd.Parameters.AddWithValue("@tcremarks", rmk);
            cmd.Parameters.AddWithValue("@tccurrency", currency);
            cmd.Parameters.AddWithValue("@tcbcdprefix", prefix);
            return conn.ExecuteDB(cmd);
        }

        /// <summary>
        /// Passes only the company code and customer id; no check is made here before
        /// dev_spDeleteCompany runs.
        /// </summary>
        public string DeleteCompany(int compcode,string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spDeleteCompany";
            cmd.Parameters.AddWithValue("@tncompcode", compcode);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteDB(cmd);
        }
        /// <summary>
        /// Returns the reader from dev_spGetAutoCompId without reading or closing it, so the caller
        /// reads it and is left to close it.
        /// </summary>
        public SqlDataReader GetAutoCompId(string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAutoCompId";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteReader(cmd);
        }

        /// <summary>
        /// Records an action for a login id and customer through dev_spLogevent;
        /// ClsDepartment.LogEvent calls the same procedure with the same parameters.
        /// </summary>
        public string LogEvent(DateTime logdate, string logid, string logaction, string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spLogevent";
            cmd.Parameters.AddWithValue("@tdlogdate", logdate);
            cmd.Parameters.AddWithValue("@tcloginid", logid);
            cmd.Parameters.AddWithValue("@tclogaction", logaction);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteDB(cmd);
        }

        /// <summary>
        /// Takes the same login id and customer id as GetUnAssignedComapany but reads from
        /// dev_spGetAssignedCompany.
        /// </summary>
        public DataTable GetAssignedComapany(string loginid, string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAssignedCompany";
            cmd.Parameters.AddWithValue("@tcloginid", loginid);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(cmd);
        }

        /// <summary>
        /// Same inputs as GetAssignedComapany, read from dev_spUnassignedCompany instead.
        /// </summary>
        public DataTable GetUnAssignedComapany(string loginid, string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spUnassignedCompany";
            cmd.Parameters.AddWithValue("@tcloginid", loginid);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(cmd);
        }

        public string InsertAssignedCompany(string loginid, int compcode,int defaultcomp,string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spInsertAssignedCompany";
            cmd.Parameters.AddWithValue("@tcloginid", loginid);
            cmd.Parameters.AddWithValue("@tncompcode", compcode);
            cmd.Parameters.AddWithValue("@tndefault", defaultcomp);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteDB(cmd);
        }

        public string DeleteAssignedCompany(string loginid,int compcode,string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spDeleteAssignedCompany";
            cmd.Parameters.AddWithValue("@tcloginid", loginid);
            // The company code goes out as @tccompanycode here, while InsertAssignedCompany binds
            // it as @tncompcode; each name has to match its own procedure.
            cmd.Parameters.AddWithValue("@tccompanycode", compcode);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteDB(cmd);
        }

        /// <summary>
        /// Runs the given text as a plain SQL command with no parameters, so the caller supplies
        /// the whole statement, and returns its rows as a DataTable.
        /// </summary>
        public DataTable GetIndvComapany(string sql)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            return conn.GetTable(cmd);
        }
    }
