/*
 * Provides database access for buildings. Each method builds a SqlCommand, binds its arguments as
 * named parameters and passes it to the shared DataCon field. Results come back as a DataTable
 * from GetTable, an open SqlDataReader from ExecuteReader, or the string from ExecuteDB, which is
 * returned to the caller unchanged. Most methods call stored procedures, while the duplicate check
 * runs inline SQL text. The class holds no other state, so its methods can be called in any order.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using System.Data.SqlClient;
using easyTrack;

public class ClsBuilding
{
    /// <summary>
    /// One DataCon instance is shared by every method except CheckBuildingDuplicate, which creates
    /// its own.
    /// </summary>
    DataCon conn = new DataCon();

    /// <summary>
    /// Function is used to get building details from DB
    /// </summary>
    /// <returns>DataTable</returns>
    public DataTable GetBuilding(string custid)
    {
        SqlCommand Cmd = new SqlCommand();
        Cmd.CommandType = CommandType.StoredProcedure;
        Cmd.CommandText = "dev_spGetBuilding";
        Cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(Cmd);
    }

    /// <summary>
    /// Returns the reader before any row has been read, so the caller must call Read before reading
    /// a column and must Close the reader afterwards.
    /// </summary>
    public SqlDataReader GetAutoBuildingId(string custid)
    {
        SqlCommand Cmd = new SqlCommand();
        Cmd.CommandType = CommandType.StoredProcedure;
        Cmd.CommandText = "dev_spGetAutoBuildingId";
        Cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteReader(Cmd);
    }

    /// <summary>
    /// Function is used to insert building details to DB 
    /// </summary>
    /// <returns>string</returns>
    public string InsertBuilding(int buildid, string buildname, string usrid, DateTime udatedate, string custid, string rmk)
    {
        SqlCommand Cmd = new SqlCommand();
        Cmd.CommandType = CommandType.StoredProcedure;
        Cmd.CommandText = "dev_spInsertBuilding";
        Cmd.Parameters.AddWithValue("@tnbuildingd", buildid);
        Cmd.Parameters.AddWithValue("@tcbuildingname", buildname);
        Cmd.Parameters.AddWithValue("@tcuserid",  usrid);
        Cmd.Parameters.AddWithValue("@tdupdatedate", udatedate);
        Cmd.Parameters.AddWithValue("@tccustid", custid);
        Cmd.Parameters.AddWithValue("@tcremarks", rmk);
        return conn.ExecuteDB(Cmd);
    }

    /// <summary>
    /// Function is used to update building details in DB
    /// </summary>
    /// <returns>string</returns>
    public string UpdateBuilding(int buildid,string buildname, string usrid, DateTime udatedate,string custid,string rmk)
    {
        SqlCommand Cmd = new SqlCommand();
        Cmd.CommandType = CommandType.StoredProcedure;
        Cmd.CommandText = "dev_spUpdateBuilding";
        Cmd.Parameters.AddWithValue("@tnbuildingid", buildid);
        Cmd.Parameters.AddWithValue("@tcbuildingame", buildname);
        Cmd.Parameters.AddWithValue("@tcuserid", usrid);
        Cmd.Parameters.AddWithValue("@tdupdatedate", udatedate);
        Cmd.Parameters.AddWithValue("@tccustid", custid);
        Cmd.Parameters.AddWithValue("@tcremarks", rmk);
        return conn.ExecuteDB(Cmd);
    }

    /// <summary>
    /// Function is used to delete building details from DB.
    /// </summary>
    /// <returns>string</returns>
    public string DeleteBuilding(int buildid, string custid)
    {
        SqlCommand Cmd = new SqlCommand();
        Cmd.CommandType = CommandType.StoredProcedure;
        Cmd.CommandText = "dev_spDeleteBuilding";
        Cmd.Parameters.AddWithValue("@tnbuildid", buildid);
        Cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteDB(Cmd);
    }



    /// <summary>
    /// Takes only a building id, with no customer id.
    /// </summary>
    public DataTable GetAssetWithBuilding(int buildid)
    {
        SqlCommand Cmd = new SqlCommand();
        Cmd.CommandType = CommandType.StoredProcedure;
        Cmd.CommandText = "dev_spGetassetWithBuilding";
        Cmd.Parameters.AddWithValue("@tnBuildid", buildid);
        return conn.GetTable(Cmd);
    }

    /// <summary>
    /// Records an action with its date, login id and customer id through the logevent procedure.
    /// </summary>
    public string LogEvent(DateTime logdate, string logid, string logaction, string custid)
    {
        SqlCommand Cmd = new SqlCommand();
        Cmd.CommandType = CommandType.StoredProcedure;
        Cmd.CommandText = "dev_spLogevent";
        Cmd.Parameters.AddWithValue("@tdlogdate", logdate);
        Cmd.Parameters.AddWithValue("@tcloginid", logid);
        Cmd.Parameters.AddWithValue("@tclogaction", logaction);
        Cmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteDB(Cmd);
    }
    public DataTable GetRoomWithBuilding(int buildid)
    {
        SqlCommand Cmd = new SqlCommand();
        Cmd.CommandType = CommandType.StoredProcedure;
        Cmd.CommandText = "dev_spGetRoomWithBuilding";
        Cmd.Parameters.AddWithValue("@tnbuildid", buildid);
        return conn.GetTable(Cmd);
    }
    /// <summary>
    /// Returns true when at least one row already has this exact building name, and false
    /// otherwise. The query matches on building_name alone.
    /// </summary>
    public Boolean CheckBuildingDuplicate(string name)
    {
        DataCon conn = new DataCon();
        SqlCommand Cmd = new SqlCommand();
        Cmd.CommandType = CommandType.Text;
        Cmd.CommandText = "select count(*) from tbl_fa_building where building_name=@name";
        // A null name is replaced with an empty string, so the parameter always has a value.
        Cmd.Parameters.AddWithValue("@name", name ?? string.Empty);
        // COUNT(*) returns one row with a single int column, so the direct cast works. For
        // example, two rows named "Block A" give cnt 2, and the method returns true.
        int cnt = (int)conn.GetTable(Cmd).Rows[0][0];
        if (cnt > 0)
            return true;
        else
            return false;

    }

}
