/*
 * Reads and writes division records for a customer through stored procedures, and also writes an
 * activity log entry and checks division names. Each method builds a new SqlCommand, binds its
 * arguments and passes it to the shared DataCon field. The DataCon method it calls sets the return
 * type: a DataTable, a live SqlDataReader, a string or a scalar. No state carries over between
 * calls, so the methods can run in any order. Only CheckDivisionDuplicate uses inline SQL and its
 * own DataCon.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using easyTrack;
public class ClsDivision
{
    DataCon conn = new DataCon();
    public ClsDivision()
    {
    }

    public DataTable GetDivision(string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetDivision";
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(cmd);
    }
    /// <summary>
    /// The reader comes straight back to the caller, who must read it and dispose of it.
    /// </summary>
    public SqlDataReader GetAutoDivisionId(string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetAutoDivisionId";
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteReader(cmd);
    }

    /// <summary>
    /// Takes the same six arguments, bound to the same parameter names, as UpdateDivision; only the
    /// procedure name differs.
    /// </summary>
    public string InsertDivision(int divid, string divname, string usrid, DateTime udatedate, string custid, string rmk)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spInsertDivision";
        cmd.Parameters.AddWithValue("@tndivisionid", divid);
        cmd.Parameters.AddWithValue("@tcdivisionname", divname);
        cmd.Parameters.AddWithValue("@tcuserid", usrid);
        cmd.Parameters.AddWithValue("@tdupdatedate", udatedate);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tcremarks", rmk);
        return conn.ExecuteDB(cmd);
    }
    public string UpdateDivision(int divid, string divname, string usrid, DateTime udatedate, string custid, string rmk)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spUpdateDivision";
        cmd.Parameters.AddWithValue("@tndivisionid", divid);
        cmd.Parameters.AddWithValue("@tcdivisionname", divname);
        cmd.Parameters.AddWithValue("@tcuserid", usrid);
        cmd.Parameters.AddWithValue("@tdupdatedate", udatedate);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tcremarks", rmk);
        return conn.ExecuteDB(cmd);
    }

    public string DeleteDivision(int divid, string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spDeleteDivision";
        cmd.Parameters.AddWithValue("@tndivisionid", divid);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteDB(cmd);
    }
    /// <summary>
    /// Filters by division id alone and sends no customer id, unlike the division procedures above.
    /// </summary>
    public DataTable GetAssetWithDivision(int divid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetassetWithDivision";
        cmd.Parameters.AddWithValue("@tnDivid", divid);
        return conn.GetTable(cmd);
    }
    /// <summary>
    /// Uses the same ExecuteDB path as the insert, update and delete calls and returns its string
    /// result.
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
    /// Returns true when any row in tbl_fa_division has this name, across every customer's
    /// divisions, because the query has no customer filter.
    /// </summary>
    public Boolean CheckDivisionDuplicate(string name)
    {
        DataCon dc = new DataCon();
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = "select count(*) from tbl_fa_division where division_name=@division_name";
        // A null name is sent as DBNull.Value rather than as a null parameter value.
        cmd.Parameters.AddWithValue("@division_name", (object)name ?? DBNull.Value);
        int i = (int)dc.RunScalardata(cmd);
        // For example, a count of 2 gives true and a count of 0 gives false.
        if (i > 0)
            return true;
        else
            return false;
    }
}
