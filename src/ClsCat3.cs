/*
 * Runs stored procedures that read and change per-customer asset sub-subcategory rows, plus one
 * event-log procedure. Every method builds a fresh SqlCommand with a procedure name and parameters
 * and hands it to the shared DataCon, which executes it and returns a DataTable, a SqlDataReader
 * or a string result. Nearly every call is scoped by the customer id passed as @tccustid. No
 * method keeps state between calls, so they can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using easyTrack;

public class ClsCat3
    {
        /// <summary>
        /// The commands built below never set a Connection, so this DataCon is what attaches one
        /// and runs them; it is shared by every method except CheckCat3Duplicate.
        /// </summary>
        readonly DataCon conn = new DataCon();

        public DataTable GetAssetSubCategory(string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAssetSubSubcategory";
            // AddWithValue infers the SQL type from the .NET value, so a string goes as nvarchar
            // and an int as int.
            cmd.Parameters.AddWithValue("@tccustid", custid);

            return conn.GetTable(cmd);
        }

        public DataTable GetAssetSubCategoryChange(string custid,int subcatid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAssetsubSubcategory1";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tnsubcatid", subcatid);

            return conn.GetTable(cmd);
        }

        /// <summary>
        /// The caller receives an open reader and must read and dispose it. The procedure takes no
        /// parameters, so its result does not depend on the customer.
        /// </summary>
        public SqlDataReader GetAutoAssetSubSubcatId()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAutoAssetSubSubCatId";

            return conn.ExecuteReader(cmd);

        }

        /// <summary>
        /// Writes one log row made of the time, login, action text and customer, and returns
        /// whatever string DataCon.ExecuteDB reports for the call.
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
        /// Insert and Update send the same seven parameters under the same names. A change to one
        /// parameter list usually has to be made in the other as well.
        /// </summary>
        public string InsertAssetSubSubCategory(int SubSubcatid, string SubSubcatname, string usrid, DateTime udatedate, string custid, string rmk,int Subcatid)
       {
           SqlCommand cmd = new SqlCommand();
           cmd.CommandType = CommandType.StoredProcedure;
           cmd.CommandText = "dev_spInsertAssetSubSubcategory";
           cmd.Parameters.AddWithValue("@tnsubsubcatid", SubSubcatid);
           cmd.Parameters.AddWithValue("@tcsubsucatname", SubSubcatname);
           cmd.Parameters.AddWithValue("@tcuserid", usrid);
           cmd.Parameters.AddWithValue("@tnupdatedate", udatedate);
           cmd.Parameters.AddWithValue("@tccustid", custid);
           cmd.Parameters.AddWithValue("@tcremarks", rmk);
           cmd.Parameters.AddWithValue("@tnsubcatid", Subcatid);

           return conn.ExecuteDB(cmd);

       }

       public string UpdateAssetSubSubCategory(int SubSubcatid, string SubSubcatname, string usrid, DateTime udatedate, string custid, string rmk,int Subcatid)
        {
           SqlCommand cmd = new SqlCommand();
           cmd.CommandType = CommandType.StoredProcedure;
           cmd.CommandText = "dev_spUpdateAssetSubSubcategory";
           cmd.Parameters.AddWithValue("@tnsubsubcatid", SubSubcatid);
           cmd.Parameters.AddWithValue("@tcsubsucatname", SubSubcatname);
           cmd.Parameters.AddWithValue("@tcuserid", usrid);
           cmd.Parameters.AddWithValue("@tnupdatedate", udatedate);
           cmd.Parameters.AddWithValue("@tccustid", custid);
           cmd.Parameters.AddWithValue("@tcremarks", rmk);
           cmd.Parameters.AddWithValue("@tnsubcatid", Subcatid);

           return conn.ExecuteDB(cmd);

        }

       /// <summary>
       /// Only the row id and the customer are sent.
       /// </summary>
       public string DeleteAssetSubCategory(int SubSubcatid, string custid)
        {
           SqlCommand cmd = new SqlCommand();
           cmd.CommandType = CommandType.StoredProcedure;
           cmd.CommandText = "dev_spDeleteAssetSubSubcategory";
           cmd.Parameters.AddWithValue("@tnsubsubcatid", SubSubcatid);
           cmd.Parameters.AddWithValue("@tccustid", custid);

           return conn.ExecuteDB(cmd);
       }

       /// <summary>
       /// Fetches the assets filed under one sub-subcategory for the given customer.
       /// </summary>
       public DataTable GetAssetWithSubSubCategory(int Subsubcatid, string custid)
       {
           SqlCommand cmd = new SqlCommand();
           cmd.CommandType = CommandType.StoredProcedure;
           cmd.CommandText = "dev_spGetassetWithSubSubCategoryId";
           cmd.Parameters.AddWithValue("@tnSubsubCatid", Subsubcatid);
           cmd.Parameters.AddWithValue("@tccustid", custid);

           return conn.GetTable(cmd);

       }

       public DataTable GetSubCategoryName(string custid)
       {
           SqlCommand cmd = new SqlCommand();
           cmd.CommandType = CommandType.StoredProcedure;
           cmd.CommandText = "dev_spGetassetSubCategoryName";
           cmd.Parameters.AddWithValue("@tccustid", custid);

           return conn.GetTable(cmd);
       }

       /// <summary>
       /// Runs the given text as an ad-hoc query rather than a procedure, so the caller supplies
       /// the whole statement.
       /// </summary>
       public DataTable GetSubSubCat(string sql)
       {
           SqlCommand cmd = new SqlCommand();
           cmd.CommandType = CommandType.Text;
           cmd.CommandText = sql;

           return conn.GetTable(cmd);
       }

       /// <summary>
       /// Counts matching names across the whole table with no customer filter, so a name used by
       /// any customer counts as a duplicate.
       /// </summary>
       public bool CheckCat3Duplicate(string name)
       {
           DataCon conn = new DataCon();
           // A null name is treated as an empty string, and each quote is doubled to stay inside
           // the literal: O'Brien becomes 'O''Brien'. The cast relies on count(*) coming back as a
           // boxed int.
           int i = (int)conn.RunScalar("select count(*) from tbl_fa_Sub_SubCategory where Sub_SubCategory_Name='" + (name ?? string.Empty).Replace("'", "''") + "'");
           // Any count above zero, for example 2, returns true.
           return (i > 0)?true:false;
       }

    }
