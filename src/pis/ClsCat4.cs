/*
 * Wraps the stored procedures that list, add, change and delete level-4 asset sub-sub-categories,
 * along with event logging, for one customer id at a time. Each call builds a SqlCommand, binds
 * its parameters by name and passes it to the DataCon in conn. Reads come back as DataTables,
 * writes as the string that ExecuteDB returns, and one lookup as an open SqlDataReader. The
 * instance holds no state other than conn.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using easyTrack;

namespace pis
{
    public class ClsCat4
    {
        /// <summary>
        /// Every method uses this connection except CheckCat4Duplicate, which creates its own
        /// DataCon.
        /// </summary>
        DataCon conn = new DataCon();
        public ClsCat4()
        {
        }

        public DataTable GetAssetSubCategory(string custid)
        {
            SqlCommand objcmd = new SqlCommand();
            objcmd.CommandType = CommandType.StoredProcedure;
            objcmd.CommandText = "dev_spGetAssetSubSubcategory4";
            objcmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(objcmd);
        }

        /// <summary>
        /// The result is returned as a reader rather than a table, so the caller has to read it and
        /// is left to close it.
        /// </summary>
        public SqlDataReader GetAutoAssetSubSubcatId()
        {
            SqlCommand objcmd = new SqlCommand();
            objcmd.CommandType = CommandType.StoredProcedure;
            objcmd.CommandText = "dev_spGetAutoAssetSubSubCatId4";
            return conn.ExecuteReader(objcmd);
        }

        /// <summary>
        /// Lists the rows for one customer, narrowed by the given subcategory id.
        /// </summary>
        public DataTable GetAssetSubCategoryChange(string custid,int subcatid)
        {
            SqlCommand objcmd = new SqlCommand();
            objcmd.CommandType = CommandType.StoredProcedure;
            objcmd.CommandText = "dev_spGetcategory4";
            objcmd.Parameters.AddWithValue("@tccustid",custid);
            objcmd.Parameters.AddWithValue("@tnsubcatid",subcatid);
            return conn.GetTable(objcmd);
        }

        /// <summary>
        /// Records one action by a login id for a customer at the given date and returns the string
        /// from ExecuteDB.
        /// </summary>
        public string LogEvent(DateTime logdate,string logid,string logaction,string custid)
        {
            SqlCommand objcmd = new SqlCommand();
            objcmd.CommandType = CommandType.StoredProcedure;
            objcmd.CommandText = "dev_spLogevent";
            objcmd.Parameters.AddWithValue("@tdlogdate",logdate);
            objcmd.Parameters.AddWithValue("@tcloginid",logid);
            objcmd.Parameters.AddWithValue("@tclogaction",logaction);
            objcmd.Parameters.AddWithValue("@tccustid",custid); 
            return conn.ExecuteDB(objcmd);
        }

        public string InsertAssetSubSubCategory(int SubSubcatid, string SubSubcatname, string usrid, DateTime udatedate, string custid, string rmk,int Subcatid)
        {
            SqlCommand objcmd = new SqlCommand();
            objcmd.CommandType=CommandType.StoredProcedure;
            objcmd.CommandText="dev_spInsertAssetSubSubcategory4";
            objcmd.Parameters.AddWithValue("@tnsubsubcatid", SubSubcatid);
            objcmd.Parameters.AddWithValue("@tcsubsucatname", SubSubcatname);
            objcmd.Parameters.AddWithValue("@tcuserid", usrid);
            objcmd.Parameters.AddWithValue("@tnupdatedate", udatedate);
            objcmd.Parameters.AddWithValue("@tccustid", custid);
            objcmd.Parameters.AddWithValue("@tcremarks", rmk);
            objcmd.Parameters.AddWithValue("@tnsubcatid", Subcatid);
            return conn.ExecuteDB(objcmd);
        }

        /// <summary>
        /// Sends the same seven parameters as the insert, so the two methods and their procedures
        /// have to change together.
        /// </summary>
        public string UpdateAssetSubSubCategory(int SubSubcatid, string SubSubcatname, string usrid, DateTime udatedate, string custid, string rmk, int Subcatid)
        {
            SqlCommand objcmd = new SqlCommand();
            objcmd.CommandType=CommandType.StoredProcedure;
            objcmd.CommandText="dev_spUpdateAssetSubSubcategory4";
            objcmd.Parameters.AddWithValue("@tnsubsubcatid", SubSubcatid);
            objcmd.Parameters.AddWithValue("@tcsubsucatname", SubSubcatname);
            objcmd.Parameters.AddWithValue("@tcuserid", usrid);
            objcmd.Parameters.AddWithValue("@tnupdatedate", udatedate);
            objcmd.Parameters.AddWithValue("@tccustid", custid);
            objcmd.Parameters.AddWithValue("@tcremarks", rmk);
            objcmd.Parameters.AddWithValue("@tnsubcatid", Subcatid);
            return conn.ExecuteDB(objcmd);
        }

        /// <summary>
        /// Removes the sub-sub-category with this id, but only for the given customer.
        /// </summary>
        public string DeleteAssetSubCategory(int SubSubcatid, string custid)
        {
            SqlCommand objcmd = new SqlCommand();
            objcmd.CommandType=CommandType.StoredProcedure;
            objcmd.CommandText="dev_spDeleteAssetSubSubcategory4";
            objcmd.Parameters.AddWithValue("@tnsubsubcatid", SubSubcatid);
            objcmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteDB(objcmd);
        }

        /// <summary>
        /// Returns the assets filed under one sub-sub-category for the customer.
        /// </summary>
        public DataTable GetAssetWithSubSubCategory(int Subsubcatid,string custid)
        {
            SqlCommand objcmd = new SqlCommand();
            objcmd.CommandType=CommandType.StoredProcedure;
            objcmd.CommandText="dev_spGetassetWithSubSubCategoryId4";
            objcmd.Parameters.AddWithValue("@tnSubsubCatid", Subsubcatid);
            objcmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(objcmd);
        }

        public DataTable GetSubCategoryName(string custid)
        {
            SqlCommand objcmd = new SqlCommand();
            objcmd.CommandType=CommandType.StoredProcedure;
            objcmd.CommandText="dev_spGetassetSubCategoryName4";
            objcmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(objcmd);
        }

        /// <summary>
        /// Runs the caller's SQL text exactly as given, with no parameters, so any values must
        /// already be in the string.
        /// </summary>
        public DataTable GetSubSubCat(string sql)
        {
            SqlCommand objcmd = new SqlCommand();
            objcmd.CommandType = CommandType.Text;
            objcmd.CommandText = sql;    
            return conn.GetTable(objcmd);
        }

        //Check for duplicate name
        public bool CheckCat4Duplicate(string name)
        {
            DataCon dc = new DataCon();
            SqlCommand objcmd = new SqlCommand();
            objcmd.CommandType = CommandType.Text;
            // Unlike the procedures above, this count is not narrowed by customer id, so a name
            // used by any customer counts as a duplicate.
            objcmd.CommandText = "select count(*) from tbl_fa_Sub_SubCategory4 where Sub_SubCategory4_Name=@name";
            // A null name is searched as an empty string.
            objcmd.Parameters.AddWithValue("@name", name ?? string.Empty);
            // count(*) comes back as a single int cell. One existing row with that name gives 1
            // and returns true, and no rows give 0 and return false.
            int count = (int)dc.GetTable(objcmd).Rows[0][0];
            return (count > 0);
        }
    }



}
