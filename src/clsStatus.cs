/*
 * Sends a customer's status records to stored procedures and reads them back: listing statuses,
 * getting the next status id, inserting, updating and deleting a status, logging an event, and
 * listing the assets that have a given status. Each method builds a new SqlCommand, adds named
 * parameters and passes it to a DataCon, returning that call's DataTable, SqlDataReader or string
 * unchanged. The only state is the DataCon field, which every method except the duplicate check
 * uses.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using easyTrack;

public class ClsStatus
{
    /// <summary>
    /// One DataCon per ClsStatus instance, created with the object and reused by every procedure
    /// call below.
    /// </summary>
    DataCon conn = new DataCon();

    public ClsStatus()
    {
    }

    public DataTable GetStatus(string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetStatus";
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(cmd);
    }

    /// <summary>
    /// The procedure takes no parameters, so the reader's result is not scoped by customer id in
    /// this code.
    /// </summary>
    public SqlDataReader GetAutoStatusId()
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetAutoStatusId";
        return conn.ExecuteReader(cmd);
    }

    /// <summary>
    /// InsertStatus and UpdateStatus send the same six parameters in the same order; only the
    /// procedure name differs.
    /// </summary>
    public string InsertStatus(int statid, string statname, string usrid, DateTime udatedate, string custid, string rmk)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spInsertStatus";
        cmd.Parameters.AddWithValue("@tnstatusid", statid);
        cmd.Parameters.AddWithValue("@tcstatusname", statname);
        cmd.Parameters.AddWithValue("@tcuserid", usrid);
        cmd.Parameters.AddWithValue("@tdupdatedate", udatedate);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tcremarks", rmk);
        return conn.ExecuteDB(cmd);
    }

    public string UpdateStatus(int statid, string statname, string usrid, DateTime udatedate, string custid, string rmk)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spUpdateStatus";
        cmd.Parameters.AddWithValue("@tnstatusid", statid);
        cmd.Parameters.AddWithValue("@tcstatusname", statname);
        cmd.Parameters.AddWithValue("@tcuserid", usrid);
        cmd.Parameters.AddWithValue("@tdupdatedate", udatedate);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tcremarks", rmk);
        return conn.ExecuteDB(cmd);
    }

    /// <summary>
    /// The row to delete is chosen by both the status id and the customer id passed to the
    /// procedure.
    /// </summary>
    public string DeleteStatus(int statusid, string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spDeleteStatus";
        cmd.Parameters.AddWithValue("@tnstatusid", statusid);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteDB(cmd);
    }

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

    public DataTable GetAssetWithStatus(int statid, string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetassetWithStatus";
        cmd.Parameters.AddWithValue("@tnstatid", statid);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(cmd);
    }

    /// <summary>
    /// Uses inline SQL on its own DataCon and matches only on the status name, with no customer id.
    /// </summary>
    public bool CheckStatusDuplicate(String name)
    {
        DataCon db = new DataCon();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = "select count(*) from tbl_fa_status where Status_name=@statusname";
        // A null name is sent as an empty string.
        cmd.Parameters.AddWithValue("@statusname", name ?? string.Empty);
        DataTable result = db.GetTable(cmd);
        // A null or empty result table counts as 0, giving false; a count of 2 gives true.
        int count = (result != null && result.Rows.Count > 0) ? Convert.ToInt32(result.Rows[0][0]) : 0;
        return count > 0;
        
    }
}
