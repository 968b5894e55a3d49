/*
 * Calls SQL Server stored procedures for asset codes, add-on values, asset transactions, approval
 * users, transaction history and event logging. Every method builds a fresh SqlCommand, names a
 * procedure (or, in GetValues, takes raw SQL text), attaches its arguments with AddWithValue and
 * hands the command to the single DataCon held by the instance. Reads come back as a DataTable
 * through GetTable or as a SqlDataReader through ExecuteReader, and writes go through ExecuteDB,
 * whose string result is returned unchanged. Besides that DataCon, the class keeps no state
 * between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using easyTrack;

public class ClsAssetaddon
{
    /// <summary>
    /// Every method sends its command through this one DataCon, and each ClsAssetaddon instance
    /// creates its own.
    /// </summary>
    private DataCon conn = new DataCon();

    public DataTable GetAssetCode(string custid,int compid)
    {
        // The command is built without a connection, timeout or transaction, and it is passed to
        // GetTable in that state.
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetAssetcode";
        sqlCmd.Parameters.AddWithValue("@tccustomerid", custid);
        sqlCmd.Parameters.AddWithValue("@tncompid",compid);
        return conn.GetTable(sqlCmd);
    }

    /// <summary>
    /// With no parameters, the result depends only on database state; the reader goes back to the
    /// caller, who has to read it and close it.
    /// </summary>
    public SqlDataReader GetRefno()
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetRefTxnno";

        return conn.ExecuteReader(sqlCmd);
    }

    /// <summary>
    /// AddWithValue types the double as SQL float, so a value such as 0.1 reaches the procedure as
    /// its nearest binary double, not as an exact decimal.
    /// </summary>
    public DataTable GetAssetCodeWithAddonvalue(double addonvalue, string assetcode)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetAssetcountWithAddonvalue";
        sqlCmd.Parameters.AddWithValue("@tnaddonvalue", addonvalue);
        sqlCmd.Parameters.AddWithValue("@tcassetcode", assetcode);
        return conn.GetTable(sqlCmd);
    }

    public string InsertTxn(string assetcode, int refno, string txntype, DateTime txndate, double txnamt, string rmk, string userid, DateTime updatedate, string custid, string authorized, int approved,int ID,string currentlyat, int slno, int approvedstatus)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spInsertAssetTxn";
        sqlCmd.Parameters.AddWithValue("@tcassetcode", assetcode);
        sqlCmd.Parameters.AddWithValue("@tnrefno", refno);
        sqlCmd.Parameters.AddWithValue("@tctxntype", txntype);
        sqlCmd.Parameters.AddWithValue("@tdtxndate", txndate);
        sqlCmd.Parameters.AddWithValue("@tntxnamount", txnamt);
        sqlCmd.Parameters.AddWithValue("@tcremarks", rmk);
        sqlCmd.Parameters.AddWithValue("@tcuserid", userid);
        sqlCmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
        sqlCmd.Parameters.AddWithValue("@tccustmerid", custid);
        sqlCmd.Parameters.AddWithValue("@tcauthorized", authorized);
        sqlCmd.Parameters.AddWithValue("@tnapproved", approved);
        sqlCmd.Parameters.AddWithValue("@tnid", ID);
        sqlCmd.Parameters.AddWithValue("@tccurrentlyat", currentlyat);
        sqlCmd.Parameters.AddWithValue("@tncurrentlyslno", slno);
        sqlCmd.Parameters.AddWithValue("@tnApprovalStatus", approvedstatus);

        return conn.ExecuteDB(sqlCmd);
    }

    /// <summary>
    /// Sends the same fifteen parameter names in the same order as InsertTxn, with only the
    /// procedure name different, so a change to one list that is not made in the other makes the
    /// two calls drift apart.
    /// </summary>
    public string UpdateTxndrft(string assetcode, int refno, string txntype, DateTime txndate, double txnamt, string rmk, string userid, DateTime updatedate, string custid,string authorized,int approved,int ID,string currentlyat,int slno,int approvedstatus)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spUpdateAssetTxnDraft";
        sqlCmd.Parameters.AddWithValue("@tcassetcode", assetcode);
        sqlCmd.Parameters.AddWithValue("@tnrefno", refno);
        sqlCmd.Parameters.AddWithValue("@tctxntype", txntype);
        sqlCmd.Parameters.AddWithValue("@tdtxndate", txndate);
        sqlCmd.Parameters.AddWithValue("@tntxnamount", txnamt);
        sqlCmd.Parameters.AddWithValue("@tcremarks", rmk);
        sqlCmd.Parameters.AddWithValue("@tcuserid", userid);
        sqlCmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
        sqlCmd.Parameters.AddWithValue("@tccustmerid", custid);
        sqlCmd.Parameters.AddWithValue("@tcauthorized", authorized);
        sqlCmd.Parameters.AddWithValue("@tnapproved", approved);
        sqlCmd.Parameters.AddWithValue("@tnid", ID);
        sqlCmd.Parameters.AddWithValue("@tccurrentlyat", currentlyat);
        sqlCmd.Parameters.AddWithValue("@tncurrentlyslno", slno);
        sqlCmd.Parameters.AddWithValue("@tnApprovalStatus", approvedstatus);
        return conn.ExecuteDB(sqlCmd);
    }


    public string UpdateAssetAddonvalue(double addonvalue, string assetcode)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spUpdateAssetAddon";
        sqlCmd.Parameters.AddWithValue("@tntxnaddonvalue", addonvalue);
        sqlCmd.Parameters.AddWithValue("@tcassetcode", assetcode);
        return conn.ExecuteDB(sqlCmd);
    }

    /// <summary>
    /// This is the same procedure, parameters and return as ClsFile.LogEvent, so either class can
    /// write the same log entry.
    /// </summary>
    public string LogEvent(DateTime logdate, string logid, string logaction, string custid)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spLogevent";
        sqlCmd.Parameters.AddWithValue("@tdlogdate", logdate);
        sqlCmd.Parameters.AddWithValue("@tcloginid", logid);
        sqlCmd.Parameters.AddWithValue("@tclogaction", logaction);
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteDB(sqlCmd);
    }

    /// <summary>
    /// Returns whatever rows dev_spChkTransaction selects for one asset code and one customer; what
    /// the rows mean is decided by the procedure.
    /// </summary>
    public DataTable ChkTransaction(string assetcode,string custid)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spChkTransaction";
        sqlCmd.Parameters.AddWithValue("@tcassetcode", assetcode);
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.GetTable(sqlCmd);
    }

    public SqlDataReader GetTxnId(string custid)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetAutoTxnId";
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteReader(sqlCmd);
    }

    /// <summary>
    /// Matches GetTxnId in everything except the procedure it calls, and likewise leaves the
    /// returned reader for the caller to close.
    /// </summary>
    public SqlDataReader GetITTxnId(string custid)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetAutoITDeprTxnId";
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        return conn.ExecuteReader(sqlCmd);
    }

    public DataTable GetApprovalUsers(string custid)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetApprovalUser";
        sqlCmd.Parameters.AddWithValue("@tncustid", custid);

        return conn.GetTable(sqlCmd);
    }

    public SqlDataReader GetTxnSlno(string custid,int refno, int id)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetAutoSlnoInTxn";
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        sqlCmd.Parameters.AddWithValue("@tnrefno", refno);
        sqlCmd.Parameters.AddWithValue("@tnid", id);
        return conn.ExecuteReader(sqlCmd);
    }

    public SqlDataReader GetTransferSlno(string custid,string refno, int id)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spGetAutoSlnoInTrnsfr";
        sqlCmd.Parameters.AddWithValue("@tccustid", custid);
        sqlCmd.Parameters.AddWithValue("@tnrefno", refno);
        sqlCmd.Parameters.AddWithValue("@tnid", id);
        return conn.ExecuteReader(sqlCmd);
    }

    public string InsertTxnHistory(string txntype,int txnid,int slno,string sendby,string sendto,int status,string remarks, string custid)
    {
        SqlCommand sqlCmd = new SqlCommand();
        //Passing Values To Stored Procedure
        sqlCmd.CommandType = CommandType.StoredProcedure;
        sqlCmd.CommandText = "dev_spInsertTxnHistory";
        sqlCmd.Parameters.AddWithValue("@tctxntype", txntype);
        sqlCmd.Parameters.AddWithValue("@tntrnsid", txnid);
        sqlCmd.Parameters.AddWithValue("@tnslno", slno);
        sqlCmd.Parameters.AddWithValue("@tcsendby", sendby);
        sqlCmd.Parameters.AddWithValue("@tcsendto", sendto);
        sqlCmd.Parameters.AddWithValue("@tcapprovalstatus", status);
        sqlCmd.Parameters.AddWithValue("@tcremarks", remarks);
        sqlCmd.Parameters.AddWithValue("@tccustid",custid);
        return conn.ExecuteDB(sqlCmd);
    }

    /// <summary>
    /// Runs the caller's SQL text exactly as given, with no parameters, so any values have to be
    /// inside the string already; the rows come back through the same GetTable path as the stored
    /// procedure reads.
    /// </summary>
    public DataTable GetValues(string sql)
    {
        SqlCommand sqlCmd = new SqlCommand();
        sqlCmd.CommandType = CommandType.Text ;
        sqlCmd.CommandText = sql;
        return conn.GetTable(sqlCmd);
    }
}
