using System;
using System.Data;
using System.Data.SqlClient;
using easyTrack;

/// <summary>
/// Data access for custodians, departments and the event log; each call goes through one stored
/// procedure.
/// </summary>
public class ClsCustodian
{
    private readonly DataCon conn = new DataCon();

    #region CUSTODIAN

    public DataTable GetCustodian(string custid)
    {
        var sqlCmd2 = new SqlCommand();
        sqlCmd2.CommandType = CommandType.StoredProcedure;
        sqlCmd2.CommandText = "dev_spGetCustodian";
        sqlCmd2.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(sqlCmd2);
    }

    /// <summary>
    /// The caller receives an open reader and has to dispose of it.
    /// </summary>
    public SqlDataReader GetAutoCustodianId(string custid)
    {
        var sqlCmd2 = new SqlCommand();
        sqlCmd2.CommandType = CommandType.StoredProcedure;
        sqlCmd2.CommandText = "dev_spGetAutoCustodianId";
        sqlCmd2.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteReader(sqlCmd2);
    }

    public string InsertCustodian(int custodianid, string shortname, string custodianname, int deptid, string usrid,
                                  DateTime udatedate, string custid, string rmk, string Salutation, string Contactno,
                                  string Email)
    {
        var sqlCmd2 = new SqlCommand();
        sqlCmd2.CommandType = CommandType.StoredProcedure;
        sqlCmd2.CommandText = "dev_spInsertCustodian";
        sqlCmd2.Parameters.AddWithValue("@tncustodianid", custodianid);
        sqlCmd2.Parameters.AddWithValue("@tcshortname", shortname);
        // The parameter name "@tccustodinanname" is spelled the way the procedure expects;
        // changing it here breaks the binding.
        sqlCmd2.Parameters.AddWithValue("@tccustodinanname", custodianname);
        sqlCmd2.Parameters.AddWithValue("@tndeptid", deptid);
        sqlCmd2.Parameters.AddWithValue("@tcuserid", usrid);
        sqlCmd2.Parameters.AddWithValue("@tdupdatedate", udatedate);
        sqlCmd2.Parameters.AddWithValue("@tccustid", custid);
        sqlCmd2.Parameters.AddWithValue("@tcremarks", rmk);
        sqlCmd2.Parameters.AddWithValue("@tcSalutation", Salutation);
        sqlCmd2.Parameters.AddWithValue("@tccontact", Contactno);
        sqlCmd2.Parameters.AddWithValue("@tcemail", Email);
        return conn.ExecuteDB(sqlCmd2);
    }

    /// <summary>
    /// Takes the same parameters as InsertCustodian, so the two calls must stay in step with their
    /// procedures.
    /// </summary>
    public string UpdateCustodian(int custodianid, string shortname, string custodianname, int deptid, string usrid,
                                  DateTime udatedate, string custid, string rmk, string Salutation, string Contactno,
                                  string Email)
    {
        var sqlCmd2 = new SqlCommand();
        sqlCmd2.CommandType = CommandType.StoredProcedure;
        sqlCmd2.CommandText = "dev_spUpdateCustodian";
        sqlCmd2.Parameters.AddWithValue("@tncustodianid", custodianid);
        sqlCmd2.Parameters.AddWithValue("@tcshortname", shortname);
        sqlCmd2.Parameters.AddWithValue("@tccustodinanname", custodianname);
        sqlCmd2.Parameters.AddWithValue("@tndeptid", deptid);
        sqlCmd2.Parameters.AddWithValue("@tcuserid", usrid);
        sqlCmd2.Parameters.AddWithValue("@tdupdatedate", udatedate);
        sqlCmd2.Parameters.AddWithValue("@tccustid", custid);
        sqlCmd2.Parameters.AddWithValue("@tcremarks", rmk);
        sqlCmd2.Parameters.AddWithValue("@tcSalutation", Salutation);
        sqlCmd2.Parameters.AddWithValue("@tccontact", Contactno);
        sqlCmd2.Parameters.AddWithValue("@tcemail", Email);
        return conn.ExecuteDB(sqlCmd2);
    }

    public string DeleteCustodian(int custodianid, string custid)
    {
        var sqlCmd2 = new SqlCommand();
        sqlCmd2.CommandType = CommandType.StoredProcedure;
        sqlCmd2.CommandText = "dev_spDeleteCustodian";
        sqlCmd2.Parameters.AddWithValue("@tncustodianid", custodianid);
        sqlCmd2.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteDB(sqlCmd2);
    }

    public DataTable GetAssetWithCustodian(int custodianid)
    {
        var sqlCmd2 = new SqlCommand();
        sqlCmd2.CommandType = CommandType.StoredProcedure;
        sqlCmd2.CommandText = "dev_spGetassetWithCustodian";
        sqlCmd2.Parameters.AddWithValue("@tncustodianid", custodianid);
        return conn.GetTable(sqlCmd2);
    }

    /// <summary>
    /// Writes one audit row recording who did what and when, for a customer.
    /// </summary>
    public string LogEvent(DateTime logdate, string logid, string logaction, string custid)
    {
        var sqlCmd2 = new SqlCommand();
        sqlCmd2.CommandType = CommandType.StoredProcedure;
        sqlCmd2.CommandText = "dev_spLogevent";
        sqlCmd2.Parameters.AddWithValue("@tdlogdate", logdate);
        sqlCmd2.Parameters.AddWithValue("@tcloginid", logid);
        sqlCmd2.Parameters.AddWithValue("@tclogaction", logaction);
        sqlCmd2.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteDB(sqlCmd2);
    }

    public DataTable GetDepartment(string custid)
    {
        var sqlCmd2 = new SqlCommand();
        sqlCmd2.CommandType = CommandType.StoredProcedure;
        sqlCmd2.CommandText = "dev_spGetDepartment";
        sqlCmd2.Parameters.AddWithValue("@tccustid", custid);
        return conn.GetTable(sqlCmd2);
    }

    /// <summary>
    /// Looks for the short name across every customer, not just one.
    /// </summary>
    public bool CheckCustodianDuplicate(string name)
    {
        var _conn = new DataCon();
        // Doubling single quotes keeps the name a string literal; a null name is checked as an
        // empty string.
        var idcnt = (int) _conn.RunScalar("select count(*) from tbl_fa_custodian where Short_Name='" +
                                          (name ?? "").Replace("'", "''") + "'");
        return idcnt > 0;
    }

    #endregion
}
