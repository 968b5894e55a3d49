/*
 * Wraps the database operations for branch records. All methods except the duplicate check build a
 * SqlCommand for a named stored procedure, bind their arguments as named parameters, and pass it
 * to the shared DataCon helper, which runs it and returns a table, a reader or a string. The
 * duplicate check uses its own DataCon and an inline SQL query. The only state held is the
 * connection helper, so the methods can be called in any order.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace easyTrack
{
    public class ClsBranch
    {
        /// <summary>
        /// One helper per ClsBranch instance, reused by every stored-procedure method here.
        /// </summary>
        DataCon conn = new DataCon();

        public ClsBranch()
        { }

        /// <summary>
        /// Returns the rows that DataCon.GetTable produces for one customer id.
        /// </summary>
        public DataTable GetBranch(string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetBranch";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.GetTable(cmd);
        }

        /// <summary>
        /// The reader from ExecuteReader is handed back unread, so reading and closing it is left
        /// to the caller.
        /// </summary>
        public SqlDataReader GetBranchCode(string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spGetAutoBranchId";
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteReader(cmd);
        }

        /// <summary>
        /// SqlClient binds stored-procedure parameters by name, so the order of the AddWithValue
        /// calls does not need to match the procedure's declaration order.
        /// </summary>
        public string InsertBranch(int code, string branchname, string address, string phno, string custid, string userid, DateTime updatedate, int compcode, int active, string rmk,
                                            string country,string state,string city,string pincode)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spInsertBranch";
            cmd.Parameters.AddWithValue("@tnbranchcode", code);
            cmd.Parameters.AddWithValue("@tcbranchname", branchname);
            cmd.Parameters.AddWithValue("@tcaddress", address);
            cmd.Parameters.AddWithValue("@tcphone", phno);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tcusrid", userid);
            cmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
            cmd.Parameters.AddWithValue("@tncompanycode", compcode);
            cmd.Parameters.AddWithValue("@tnactive", active);
            cmd.Parameters.AddWithValue("@tcremarks", rmk);

            // The location fields are bound after the core fields, and each maps to its own named
            // parameter.
            cmd.Parameters.AddWithValue("@tccountry", country);
            cmd.Parameters.AddWithValue("@tcstate", state);
            cmd.Parameters.AddWithValue("@tccity", city);
            cmd.Parameters.AddWithValue("@tcpin", pincode);
            return conn.ExecuteDB(cmd);
        }

        /// <summary>
        /// Unlike the insert, this sends no company code or active flag, and the user id is bound
        /// last; by-name binding makes that order harmless.
        /// </summary>
        public string UpdateBranch(int code, string branchname, string address, string phno, string custid, DateTime updatedate, string rmk,
                                            string Country, string State, string City, string pin,string userid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spUpdateBranch";
            cmd.Parameters.AddWithValue("@tnbranchcode", code);
            cmd.Parameters.AddWithValue("@tcbranchname", branchname);
            cmd.Parameters.AddWithValue("@tcaddress", address);
            cmd.Parameters.AddWithValue("@tcphone", phno);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            cmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
            cmd.Parameters.AddWithValue("@tcremarks", rmk);

            cmd.Parameters.AddWithValue("@tccountry", Country);
            cmd.Parameters.AddWithValue("@tcstate", State);
            cmd.Parameters.AddWithValue("@tccity", City);
            cmd.Parameters.AddWithValue("@tcpin", pin);
            cmd.Parameters.AddWithValue("@tcusrid", userid);
            return conn.ExecuteDB(cmd);
        }

        /// <summary>
        /// The branch is identified by its code and customer id together.
        /// </summary>
        public string DeleteBranch(int code, string custid)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "dev_spDeleteBranch";
            cmd.Parameters.AddWithValue("@tnbranchcode", code);
            cmd.Parameters.AddWithValue("@tccustid", custid);
            return conn.ExecuteDB(cmd);
        }

        /// <summary>
        /// Writes an action entry through the same helper.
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

        public bool CheckBranchDuplicate(string name)
        {
            DataCon cn = new DataCon();
            // A null name becomes an empty string, and doubling each single quote keeps the name
            // inside the SQL literal; for example, O'Neil is sent as O''Neil.
            string safeName = (name ?? "").Replace("'", "''");
            // count(*) yields an int, which the unboxing cast relies on.
            int i = (int)cn.RunScalar("select count(*) from tbl_fa_Branch where Branch_Name='" + safeName + "'");
            // Any row with the same name counts as a duplicate.
            return (i > 0);
        }
    }
}
