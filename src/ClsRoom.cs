/*
 * Gives callers room, building and asset data, and writes room changes and log entries, through
 * named stored procedures. Each method builds a fresh SqlCommand, sets it to stored-procedure
 * mode, adds its parameters and passes it to the shared DataCon, which runs it and returns a
 * table, a reader or a string. Most calls carry the customer id so results stay scoped to one
 * customer. The duplicate-name check differs: it builds a text query itself and runs it on its own
 * DataCon.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using easyTrack;

public class ClsRoom
{
    //Intialize Connection
    private DataCon conn = new DataCon();

    public ClsRoom()
    {

    }

    public DataTable GetRoom(string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetRoom";
        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.GetTable(cmd);
    }

    /// <summary>
    /// The reader is returned as ExecuteReader gives it; nothing in this class closes it.
    /// </summary>
    public SqlDataReader GetAutoRoomId(string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetAutoRoomId";
        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.ExecuteReader(cmd);
    }

    /// <summary>
    /// Sends the same seven parameters as UpdateRoom; only the procedure name differs.
    /// </summary>
    public string InsertRoom(int buildingid, int roomid, string roomname, string rmk, string usrid, DateTime udatedate, string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spInsertRoom";
        cmd.Parameters.AddWithValue("@tnbuildingid", buildingid);
        cmd.Parameters.AddWithValue("@tnroomid", roomid);
        cmd.Parameters.AddWithValue("@tcroomname", roomname);
        cmd.Parameters.AddWithValue("@tcremarks", rmk);
        cmd.Parameters.AddWithValue("@tcuserid", usrid);
        cmd.Parameters.AddWithValue("@tdupdatedate", udatedate);
        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.ExecuteDB(cmd);
    }

    public string UpdateRoom(int buildingid, int roomid, string roomname, string rmk, string usrid, DateTime udatedate, string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spUpdateRoom";
        cmd.Parameters.AddWithValue("@tnbuildingid", buildingid);
        cmd.Parameters.AddWithValue("@tnroomid", roomid);
        cmd.Parameters.AddWithValue("@tcroomname", roomname);
        cmd.Parameters.AddWithValue("@tcremarks", rmk);
        cmd.Parameters.AddWithValue("@tcuserid", usrid);
        cmd.Parameters.AddWithValue("@tdupdatedate", udatedate);
        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.ExecuteDB(cmd);
    }

    public string DeleteRoom(int roomid, string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spDeleteRoom";
        cmd.Parameters.AddWithValue("@tnroomid", roomid);
        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.ExecuteDB(cmd);
    }

    /// <summary>
    /// Filters by room id alone, without the customer id the other lookups pass.
    /// </summary>
    public DataTable GetAssetWithRoom(int roomid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetassetWithRoom";
        cmd.Parameters.AddWithValue("@tnRoomid", roomid);

        return conn.GetTable(cmd);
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

    public DataTable GetBuilding(string custid)
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetBuilding";
        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.GetTable(cmd);
    }

    /// <summary>
    /// Counts rooms with exactly this name across the whole table, with no customer filter; any
    /// count above zero means a duplicate.
    /// </summary>
    public bool CheckRoomDuplicate(string name)
    {
        // This local DataCon hides the shared field, so the check runs on its own instance.
        DataCon conn = new DataCon();

        // Null becomes an empty string, and each single quote is doubled so it stays inside the
        // SQL literal: Lab's becomes Lab''s.
        string safeName = (name ?? string.Empty).Replace("'", "''");
        // The count comes back boxed, and the cast unboxes it as an int.
        int result = (int)conn.RunScalar("select count(*) from tbl_fa_room where room_name='" + safeName + "'");

        return (result > 0);
    }
}
