/*
 * Wraps the custodian stored procedures. Each public method builds a SqlCommand of type
 * StoredProcedure, binds its arguments as named parameters and hands it to the shared DataCon
 * field. It returns whatever GetTable, ExecuteReader or ExecuteDB gives back: reads come back as a
 * DataTable or a SqlDataReader, and writes as the string from ExecuteDB. The duplicate check is
 * the one exception, sending inline SQL through RunScalar on a DataCon of its own. No state is
 * kept between calls beyond that field, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using easyTrack;

public class ClsCustodian
{
    /// <summary>
    /// Shared by every stored-procedure call in the class; CheckCustodianDuplicate creates its own
    /// instead.
    /// </summary>
    private readonly DataCon conn = new DataCon();

    #region CUSTODIAN

    public DataTable GetCustodian(string custid)
    {
        var sqlCmd = new SqlCommand();
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetCustodian";
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(sqlCmd);
    }

    /// <summary>
    /// Returns an open SqlDataReader, which keeps its connection busy until it is closed, so the
    /// caller must dispose it after reading.
    /// </summary>
    public SqlDataReader GetAutoCustodianId(string custid)
    {
        var sqlCmd = new SqlCommand();
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetAutoCustodianId";
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteReader(sqlCmd);
    }

    /// <summary>
    /// Takes the same eleven arguments as UpdateCustodian and binds them to the same parameter
    /// names; only the procedure name differs. A null string argument leaves that parameter's value
    /// null, which SqlClient treats as not supplied rather than as DBNull.
    /// </summary>
    public string InsertCustodian(int custodianid, string shortname, string custodianname, int deptid, string usrid,
                                  DateTime udatedate, string custid, string rmk, string Salutation, string Contactno,
                                  string Email)
    {
        var sqlCmd = new SqlCommand();
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spInsertCustodian";
        sqlCmd.Parameters.AddWithValue("@tncustodianid", custodianid);
        sqlCmd.Parameters.AddWithValue("@tcshortname", shortname);
        // The parameter name must match the procedure's declared name exactly as written here.
        sqlCmd.Parameters.AddWithValue("@tccustodinanname", custodianname);
        sqlCmd.Parameters.AddWithValue("@tndeptid", deptid);
        sqlCmd.Parameters.AddWithValue("@tcuserid", usrid);
        sqlCmd.Parameters.AddWithValue("@tdupdatedate", udatedate);
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        sqlCmd.Parameters.AddWithValue("@tcremarks", rmk);
        sqlCmd.Parameters.AddWithValue("@tcSalutation", Salutation);
        sqlCmd.Parameters.AddWithValue("@tccontact", Contactno);
        sqlCmd.Parameters.AddWithValue("@tcemail", Email);
        return conn.ExecuteDB(sqlCmd);
    }

    public string UpdateCustodian(int custodianid, string shortname, string custodianname, int deptid, string usrid,
                                  DateTime udatedate, string custid, string rmk, string Salutation, string Contactno,
                                  string Email)
    {
        var sqlCmd = new SqlCommand();
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spUpdateCustodian";
        sqlCmd.Parameters.AddWithValue("@tncustodianid", custodianid);
        sqlCmd.Parameters.AddWithValue("@tcshortname", shortname);
        sqlCmd.Parameters.AddWithValue("@tccustodinanname", custodianname);
        sqlCmd.Parameters.AddWithValue("@tndeptid", deptid);
        sqlCmd.Parameters.AddWithValue("@tcuserid", usrid);
        sqlCmd.Parameters.AddWithValue("@tdupdatedate", udatedate);
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        sqlCmd.Parameters.AddWithValue("@tcremarks", rmk);
        sqlCmd.Parameters.AddWithValue("@tcSalutation", Salutation);
        sqlCmd.Parameters.AddWithValue("@tccontact", Contactno);
        sqlCmd.Parameters.AddWithValue("@tcemail", Email);
        return conn.ExecuteDB(sqlCmd);
    }

    public string DeleteCustodian(int custodianid, string custid)
    {
        var sqlCmd = new SqlCommand();
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spDeleteCustodian";
        sqlCmd.Parameters.AddWithValue("@tncustodianid", custodianid);
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteDB(sqlCmd);
    }

    public DataTable GetAssetWithCustodian(int custodianid)
    {
        var sqlCmd = new SqlCommand();
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetassetWithCustodian";
        sqlCmd.Parameters.AddWithValue("@tncustodianid", custodianid);
        return conn.GetTable(sqlCmd);
    }

    public string LogEvent(DateTime logdate, string logid, string logaction, string custid)
    {
        var sqlCmd = new SqlCommand();
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spLogevent";
        sqlCmd.Parameters.AddWithValue("@tdlogdate", logdate);
        sqlCmd.Parameters.AddWithValue("@tcloginid", logid);
        sqlCmd.Parameters.AddWithValue("@tclogaction", logaction);
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteDB(sqlCmd);
    }

    public DataTable GetDepartment(string custid)
    {
        var sqlCmd = new SqlCommand();
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetDepartment";
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(sqlCmd);
    }

    /// <summary>
    /// Counts rows in tbl_fa_custodian whose Short_Name equals name, across the whole table with no
    /// customer filter, and reports true for one match or more.
    /// </summary>
    public bool CheckCustodianDuplicate(string name)
    {
        var _conn = new DataCon();
        // The name is spliced into the SQL text, so each single quote is doubled to keep it inside
        // the literal: O'Neil becomes 'O''Neil'. A null name is searched as the empty string.
        // count(*) comes back as a boxed int, which the cast unboxes.
        var idcnt = (int) _conn.RunScalar("select count(*) from tbl_fa_custodian where Short_Name='" +
                                          (name ?? "").Replace("'", "''") + "'");
        return idcnt > 0;
    }

    #endregion
}
