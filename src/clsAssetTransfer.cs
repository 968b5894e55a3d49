/*
 * Wraps the asset-transfer database calls. Each public method builds a new SqlCommand, names a
 * stored procedure (or takes SQL text from the caller) and binds its arguments as parameters. It
 * then hands the command to the one DataCon instance. Queries come back as a DataTable from
 * GetTable or a SqlDataReader from ExecuteReader, and writes return the string from ExecuteDB. No
 * command here is given a connection, so DataCon has to supply one before anything runs. The class
 * keeps no state besides that DataCon, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using easyTrack;

public class ClsAssetTransfer
{
    /// <summary>
    /// One DataCon is shared by every method of this instance. Each method builds its own command
    /// instead of reusing one, so parameters never carry over from one call to the next.
    /// </summary>
    private DataCon conn = new DataCon();

    public ClsAssetTransfer()
	{
    }

    public DataTable GetAssetTransferCount(string custid)
    {
        SqlCommand cmd = new SqlCommand();

        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetAssetTransferCount";

        // The customer id is always bound as @tccustid, here and in every other method that takes
        // one.
        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.GetTable(cmd);
    }
    public DataTable GetTransferData(string custid, int compid)
    {
        SqlCommand cmd = new SqlCommand();

        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetViewTransfer";

        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tccomp", compid);

        return conn.GetTable(cmd);
    }

    /// <summary>
    /// Returns a reader rather than a table. Nothing in this class reads or closes it, so the
    /// caller must consume it and dispose of it.
    /// </summary>
    public SqlDataReader GetAutoAssetTransferNo(string custid)
    {
        SqlCommand cmd = new SqlCommand();

        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetAutoAssetTransferNo";

        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.ExecuteReader(cmd);
    }

    // LOG DETAILS
    public string LogEvent(DateTime logdate, string logid, string logaction, string custid)
    {
        // Writes one log entry through dev_spLogevent using four parameters: the date, login id,
        // action text and customer id. The string from ExecuteDB is returned unchanged.
        SqlCommand cmd = new SqlCommand();

        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spLogevent";

        cmd.Parameters.AddWithValue("@tdlogdate", logdate);
        cmd.Parameters.AddWithValue("@tcloginid", logid);
        cmd.Parameters.AddWithValue("@tclogaction", logaction);
        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.ExecuteDB(cmd);
    }

    public DataTable ChkTransaction(string assetcode,string custid)
    {
        SqlCommand cmd = new SqlCommand();

        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spChkTransfer";

        cmd.Parameters.AddWithValue("@tcassetcode", assetcode);
        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.GetTable(cmd);
    }

    public string InsertAssetTransfer(string txnrefno, string assetcode, DateTime txndate, int dividfr, int deptidfr,
                int buildidfr, int roomidfr, int custidfr, int dividto, int deptidto, int buildidto, int roomidto,
                    int custodianidto, string rmks, string returnd, string usrid,DateTime updatedate, string custid,
                        string authby, int branchidfr, int branchidto,int ID,string currentlyat,int slno,int approvedstatus)
    {
        SqlCommand cmd = new SqlCommand();

        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spInsertAssetTransfer";

        cmd.Parameters.AddWithValue("@tctxnrefno", txnrefno);
        cmd.Parameters.AddWithValue("@tcassetcode", assetcode);
        cmd.Parameters.AddWithValue("@tdtxndate", txndate);
        cmd.Parameters.AddWithValue("@tndividfr", dividfr);
        cmd.Parameters.AddWithValue("@tndeptidfr", deptidfr);
        cmd.Parameters.AddWithValue("@tnbuildidfr", buildidfr);
        cmd.Parameters.AddWithValue("@tnroomidfr", roomidfr);
        cmd.Parameters.AddWithValue("@tncustodianfr", custidfr);
        cmd.Parameters.AddWithValue("@tndividto", dividto);
        cmd.Parameters.AddWithValue("@tndeptidto", deptidto);
        cmd.Parameters.AddWithValue("@tnbuildidto", buildidto);
        cmd.Parameters.AddWithValue("@tnroomidto", roomidto);
        cmd.Parameters.AddWithValue("@tncustodianto", custodianidto);
        cmd.Parameters.AddWithValue("@tcremarks", rmks);
        cmd.Parameters.AddWithValue("@tcreturned", returnd);
        cmd.Parameters.AddWithValue("@tcuserid", usrid);
        cmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tcauthorizedby", authby);
        cmd.Parameters.AddWithValue("@tnbranchidfr", branchidfr);
        cmd.Parameters.AddWithValue("@tnbranchidto", branchidto);
        cmd.Parameters.AddWithValue("@tnid", ID);
        cmd.Parameters.AddWithValue("@tccurrentlyat", currentlyat);
        // slno is bound under the name @tncurrentlyslno, not under its own name.
        cmd.Parameters.AddWithValue("@tncurrentlyslno", slno);
        cmd.Parameters.AddWithValue("@tnApprovalStatus", approvedstatus);

        return conn.ExecuteDB(cmd);   
    }

    /// <summary>
    /// Takes the same 25 arguments in the same order and binds them to the same parameter names as
    /// InsertAssetTransfer. Any change to one of these parameter lists must be made in both
    /// methods.
    /// </summary>
    public string UpdateAssetTransfer(string txnrefno, string assetcode, DateTime txndate, int dividfr, int deptidfr,
               int buildidfr, int roomidfr, int custidfr, int dividto, int deptidto, int buildidto, int roomidto,
                   int custodianidto, string rmks, string returnd, string usrid, DateTime updatedate, string custid,
                       string authby, int branchidfr, int branchidto, int ID,string currentlyat,int slno,int approvedstatus)
    {
        SqlCommand cmd = new SqlCommand();

        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spUpdateAssetTransfer ";

        cmd.Parameters.AddWithValue("@tctxnrefno", txnrefno);
        cmd.Parameters.AddWithValue("@tcassetcode", assetcode);
        cmd.Parameters.AddWithValue("@tdtxndate", txndate);
        cmd.Parameters.AddWithValue("@tndividfr", dividfr);
        cmd.Parameters.AddWithValue("@tndeptidfr", deptidfr);
        cmd.Parameters.AddWithValue("@tnbuildidfr", buildidfr);
        cmd.Parameters.AddWithValue("@tnroomidfr", roomidfr);
        cmd.Parameters.AddWithValue("@tncustodianfr", custidfr);
        cmd.Parameters.AddWithValue("@tndividto", dividto);
        cmd.Parameters.AddWithValue("@tndeptidto", deptidto);
        cmd.Parameters.AddWithValue("@tnbuildidto", buildidto);
        cmd.Parameters.AddWithValue("@tnroomidto", roomidto);
        cmd.Parameters.AddWithValue("@tncustodianto", custodianidto);
        cmd.Parameters.AddWithValue("@tcremarks", rmks);
        cmd.Parameters.AddWithValue("@tcreturned", returnd);
        cmd.Parameters.AddWithValue("@tcuserid", usrid);
        cmd.Parameters.AddWithValue("@tdupdatedate", updatedate);
        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tcauthorizedby", authby);
        cmd.Parameters.AddWithValue("@tnbranchidfr", branchidfr);
        cmd.Parameters.AddWithValue("@tnbranchidto", branchidto);
        cmd.Parameters.AddWithValue("@tnid", ID);
        cmd.Parameters.AddWithValue("@tccurrentlyat", currentlyat);
        cmd.Parameters.AddWithValue("@tncurrentlyslno", slno);
        cmd.Parameters.AddWithValue("@tnApprovalStatus", approvedstatus);

        return conn.ExecuteDB(cmd);
    }

    public DataTable ShowTransferDetails(string custid,string txnref)
    {
        SqlCommand cmd = new SqlCommand();

        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spShowTransferDetails";

        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tctxnref", txnref);

        return conn.GetTable(cmd);
    }

    /// <summary>
    /// Passes a customer id and an asset code to dev_spShowMismatchDetails and returns its rows as
    /// a table.
    /// </summary>
    public DataTable ShowMismatchDetails(string custid,string assetcode)
    {
        SqlCommand cmd = new SqlCommand();

        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spShowMismatchDetails";

        cmd.Parameters.AddWithValue("@tccustid", custid);
        cmd.Parameters.AddWithValue("@tcassetcode", assetcode);

        return conn.GetTable(cmd);
    }
    /// <summary>
    /// This lookup and GetstocktakeMatching take only the asset code. Unlike the other queries in
    /// this class, they pass no customer id.
    /// </summary>
    public DataTable GetAssetforMatching(string assetcode)
    {
        SqlCommand cmd = new SqlCommand();

        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetAssetFormatching";

        cmd.Parameters.AddWithValue("@tcassetcode", assetcode);     

        return conn.GetTable(cmd);
    }

    public DataTable GetstocktakeMatching(string assetcode)
    {
        SqlCommand cmd = new SqlCommand();

        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetstocktakeFormatching";

        cmd.Parameters.AddWithValue("@tcassetcode", assetcode);

        return conn.GetTable(cmd);
    }

    /// <summary>
    /// Runs the caller's SQL text exactly as given, with no parameters, so every value in the
    /// statement must already be in that string.
    /// </summary>
    public string updatestoketake(string sql)
    {
        SqlCommand cmd = new SqlCommand();

        cmd.CommandType = CommandType.Text;
        cmd.CommandText = sql;

        return conn.ExecuteDB(cmd);
    }

    /// <summary>
    /// Like updatestoketake, this runs caller-supplied text, but it returns the result rows as a
    /// table instead of the ExecuteDB string.
    /// </summary>
    public DataTable GetDetails(string sql)
    {
        SqlCommand cmd = new SqlCommand();

        cmd.CommandType = CommandType.Text;
        cmd.CommandText = sql;

        return conn.GetTable(cmd);
    }

    /// <summary>
    /// Works like GetAutoAssetTransferNo but calls dev_spGetAutoTrnsId. The reader it returns is
    /// also left for the caller to read and dispose.
    /// </summary>
    public SqlDataReader GetTransId(string custid)
    {
        SqlCommand cmd = new SqlCommand();

        cmd.CommandType = CommandType.StoredProcedure;
        cmd.CommandText = "dev_spGetAutoTrnsId";

        cmd.Parameters.AddWithValue("@tccustid", custid);

        return conn.ExecuteReader(cmd);
    }
}
